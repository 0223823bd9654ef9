/*
 * Draws a disc in StrokeColor and fills it from the bottom up in FillColor, to a height set by a
 * value clamped to 0–100. OnSizeChanged fixes the center, radius and bounding square, SetPaths
 * turns the value into a closed arc path, and OnDraw paints the disc and then the path. SetValue
 * either jumps to the value or animates upward from 0, one step per timer tick, posting each step
 * through MainThreadHelper.Dispatcher.
 */
using System;
using System.Linq;

using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using System.Timers;

using Ixsavik.Threading;

namespace App.Views
{
	public class CircleFillView : View
	{
		public static int MAX_VALUE = 100;
		public static int MIN_VALUE = 0;

		private int radius;
		private PointF center = new PointF();
		private RectF circleRect = new RectF();
		private Path segment = new Path();
		private Paint strokePaint = new Paint();
		private Paint fillPaint = new Paint();

		private Color _fillColor;
		private Color _strokeColor;
		private Single _strokeWidth;
		private int _value;

		private int framesPerSecond = 60;
		private Timer _timer;

		public CircleFillView(Context context) : base(context)
		{
			
		}

		public CircleFillView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.strokePaint.SetStyle(Paint.Style.Fill);
		}

		public Color FillColor
		{
			get {
				return this._fillColor;
			}
			set {
				this._fillColor = value;
				this.fillPaint.Color = this._fillColor;
				this.Invalidate();
			}
		}

		public Color StrokeColor
		{
			get {
				return this._strokeColor;
			}
			set {
				this._strokeColor = value;
				this.strokePaint.Color = this._strokeColor;
				this.Invalidate();
			}
		}

		public Single StrokeWidth
		{
			get {
				return this._strokeWidth;
			}
			set {
				this._strokeWidth = value;
				this.strokePaint.StrokeWidth = this._strokeWidth;
				this.Invalidate();
			}
		}

		public void SetValue(int value, bool animate)
		{
			// A running animation stops, so only the latest value is shown and animated.
			if (this._timer != null)
				this._timer.Stop();

			// Setting the value it already holds does nothing more, and no timer is created.
			if (this._value == value)
				return;

			// The interval is 1000 / 60 = 16 ms in integer division, so animating to 50 runs 51
			// frames, about 0.8 s.
			var timer = this._timer = new Timer(1000 / framesPerSecond);
			var currentValue = 0;

			if (!animate)
			{
				this.AdjustValue(value);
				this.SetPaths();
				this.Invalidate();
				return;
			}

			timer.Elapsed += (object sender, ElapsedEventArgs e) =>
			{
				if (currentValue > value)
					timer.Stop();

				MainThreadHelper.Dispatcher.BeginInvoke(() =>
				{
					// A frame still queued from an animation that a later value stopped is dropped.
					if (this._timer != timer)
						return;
					this.AdjustValue(currentValue);
					this.SetPaths();
					this.Invalidate();
					currentValue++;
				});
			};

			timer.Start();
		}

		private void AdjustValue(int value)
		{
			// Clamps into MIN_VALUE..MAX_VALUE: 130 becomes 100 and -5 becomes 0.
			this._value = Math.Min(MAX_VALUE, Math.Max(MIN_VALUE, value));
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			this.center.X = this.Width / 2;
			this.center.Y = this.Height / 2;
			// The stroke width is taken off the half-size: a 200 by 160 view with StrokeWidth 4
			// gets radius 76.
			this.radius = Math.Min(this.Width, this.Height) / 2 - (int)this._strokeWidth;

			this.circleRect.Set(
				this.center.X - this.radius,
				this.center.Y - this.radius,
				this.center.X + this.radius,
				this.center.Y + this.radius);

			this.SetPaths();
		}

		private void SetPaths()
		{
			// Worked case, in integer arithmetic: radius 40 and value 50 give 2*40*50/100 - 1 =
			// 39, so newY lies one pixel below center and newX on the circle's left edge. The
			// angle comes out near 1.4 degrees, so the arc starts near 178.6 degrees and sweeps
			// about -177.1 degrees back through the bottom, filling roughly the lower half.
			float newY = this.center.Y + this.radius - (2 * this.radius * this._value / 100 - 1);
			float newX = this.center.X - (float)Math.Sqrt(Math.Pow(this.radius, 2) - Math.Pow(newY - this.center.Y, 2));
			float dirX = newX - this.center.X;
			float dirY = this.center.Y - newY;

			float angleToAdd = (float)RadianToDegree(Math.Atan(dirY / dirX));
			float sweepAngle = 180f - angleToAdd;
			float sweepAngleToRemove = 2f * angleToAdd - 180f;

			this.segment.Rewind();
			this.segment.AddArc(circleRect, sweepAngle, sweepAngleToRemove);
			this.segment.Close();
		}

		private double RadianToDegree(double angle)
		{
			return angle * (180.0 / Math.PI);
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);

			// The disc uses strokePaint, which the XML constructor sets to Fill, and the segment
			// is painted over it.
			canvas.DrawCircle(this.center.X, this.center.Y, this.radius, this.strokePaint);
			canvas.DrawPath(this.segment, this.fillPaint);
		}
	}
}
