/*
 * Button that swaps its background on touch. A press shows HighlightedBackground. Lifting,
 * cancelling or touching outside queues a switch back to NormalBackground through the main-thread
 * dispatcher's TimedInvoke with a delay of 100. While Disabled is true, touches go straight to the
 * base handler and the background is left alone.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Core.ViewModel;
using Android.Graphics.Drawables;
using Ixsavik.Threading;
namespace App.Views
{
	public class NormalButton : BaseButton
	{
		public NormalButton(Context context) : base(context)
		{
			Initialize();
		}

		public NormalButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public NormalButton(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
			Initialize();
		}

		public NormalButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		public LayerDrawable NormalBackground
		{
			get;
			set;
		}

		public LayerDrawable HighlightedBackground
		{
			get;
			set;
		}

		public bool Disabled
		{
			get;
			set;
		}

		public BattlePlayerViewModel BattlePlayerEventParam
		{
			get;
			set;
		}

		void Initialize()
		{
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);

			// Update these drawable bounds
			if (Background != null)
				Background.SetBounds(0, 0, w, h);
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			// Returning early means the background showing at the moment of disabling stays until
			// the button is enabled and touched again.
			if (Disabled)
			{
				return base.OnTouchEvent(e);
			}
			switch (e.Action)
			{
				case MotionEventActions.Down:
					{
						Background = HighlightedBackground;
						break;
					}

				// Move changes nothing, so sliding off the button keeps the highlight until Up,
				// Cancel or Outside arrives.
				case MotionEventActions.Move:
					break;

				case MotionEventActions.Up:
				case MotionEventActions.Cancel:
				case MotionEventActions.Outside:
					MainThreadHelper.Dispatcher.TimedInvoke(100, () =>
                    {
						// Disabled is checked again when the delayed callback runs, so disabling
						// the button during the delay leaves the highlight in place.
						if (!Disabled)
						{
                        	Background = NormalBackground;
						}
                    });
					break;
			}
			return base.OnTouchEvent(e);
		}
	}
}
