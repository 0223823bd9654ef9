// Stand-in for Android.Widget ImageView, ProgressBar and SeekBar (Mono.Android): they keep their drawable and progress, and the seek bar raises its events.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial class ImageView : View
	{
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public Drawable Drawable { get; private set; }

		public void SetImageDrawable (Drawable drawable)
		{
			Drawable = drawable;
		}

		public void SetImageResource (int resId)
		{
			Drawable = Resources.GetDrawable (resId);
		}

		public void SetImageBitmap (Android.Graphics.Bitmap bm)
		{
			Drawable = new BitmapDrawable (Resources, bm);
		}
	}

	public partial class ProgressBar : View
	{
		int progress;

		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		/// <summary>
		/// Lowering Max leaves a larger progress as it is in this stub, while Android cuts progress
		/// down to the new maximum.
		/// </summary>
		public virtual int Max { get; set; } = 100;
		public Drawable ProgressDrawable { get; set; }

		public virtual int Progress {
			get { return progress; }
			set { progress = Math.Max (0, Math.Min (Max, value)); }
		}
	}

	public abstract partial class AbsSeekBar : ProgressBar
	{
		protected AbsSeekBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			var ns = Android.Content.Res.Resources.AndroidNs;
			var thumb = attrs == null ? null : attrs.GetAttributeValue (ns, "thumb");
			if (thumb != null)
				Thumb = Resources.GetDrawable (Resources.Resolve (thumb));
			var progress = attrs == null ? null : attrs.GetAttributeValue (ns, "progressDrawable");
			if (progress != null)
				ProgressDrawable = Resources.GetDrawable (Resources.Resolve (progress));
		}

		public Drawable Thumb { get; set; }
		public int ThumbOffset { get; set; }
	}

	public partial class SeekBar : AbsSeekBar
	{
		bool fromUser;

		public SeekBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

		public override int Progress {
			get { return base.Progress; }
			set {
				int old = base.Progress;
				base.Progress = value;
				if (base.Progress != old)
					ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (this, base.Progress, fromUser));
			}
		}

		/// <summary>
		/// Unlike Android, touches count even when the bar is disabled, padding and thumb offset
		/// are not taken from x, and no start-tracking event is raised.
		/// </summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			if (Width > 0 && e.Action != MotionEventActions.Cancel) {
				fromUser = true;
				Progress = (int)(e.GetX () * Max / Width);
				fromUser = false;
			}
			if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
				StopTrackingTouch?.Invoke (this, new StopTrackingTouchEventArgs (this));
			return true;
		}

		public partial class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser)
			{
				SeekBar = seekBar;
				Progress = progress;
				FromUser = fromUser;
			}

			public SeekBar SeekBar { get; private set; }
			public int Progress { get; private set; }
			public bool FromUser { get; private set; }
		}

		public partial class StopTrackingTouchEventArgs : EventArgs
		{
			public StopTrackingTouchEventArgs (SeekBar seekBar)
			{
				SeekBar = seekBar;
			}

			public SeekBar SeekBar { get; private set; }
		}
	}
}
