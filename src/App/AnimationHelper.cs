/*
 * Animates Android views through each view's property animator, and counts a text view up through
 * whole numbers with a Handler. Durations and delays arrive in seconds and are multiplied by 1000
 * to get the milliseconds Android expects. Each animation runs its optional completion callback
 * from the animator's end action. AnimateViews instead takes Animator objects and passes its int
 * duration straight to an AnimatorSet.
 */
using System;

using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Lang;

namespace App
{
	public class AnimationHelper 
	{
		public AnimationHelper ()
		{				
		}

		/// <summary>
		/// A cancelled property animation does not end normally, so its end action, and with it the
		/// completion callback, does not run.
		/// </summary>
		public void ClearAnimation (View targetView)
		{
			if (targetView != null)
				targetView.Animate().Cancel();
		}

		public void MoveVertically(View targetView, float translationInY, Action completionBlock = null, double duration = 1, double delay = 0)
		{
			duration = duration * 1000;
			delay = delay * 1000;

			// TranslationY is an absolute offset from the view's laid-out position, not an amount
			// added to its current offset.
			targetView.Animate()
				.SetStartDelay((long) delay)	
				.SetDuration((long) duration)
				.TranslationY(translationInY)
				.SetInterpolator(new AccelerateDecelerateInterpolator())
				.WithEndAction (new Runnable (delegate() {
					if (completionBlock != null)
						completionBlock();
				}))
			;		
		}

		public void Bump(View targetView, Action completionBlock = null, float scale = 1.5F, double duration = 0.8, double delay = 0)
		{
			duration = duration * 1000;
			delay = delay * 1000;

			targetView.Animate()
				.SetStartDelay((long) delay)	
				.SetDuration((long) (duration/2))
				.ScaleX(scale)			
				.ScaleY(scale)			
				.SetInterpolator(new AccelerateDecelerateInterpolator())
				.WithEndAction (new Runnable (delegate() {
					// The return to scale 1 starts from the first half's end action with no extra
					// delay. With the default 0.8 s, each half lasts 400 ms.
					targetView.Animate()
						.SetStartDelay(0)	
						.SetDuration((long) (duration/2))
						.ScaleX(1)			
						.ScaleY(1)			
						.SetInterpolator(new AccelerateDecelerateInterpolator())
						.WithEndAction (new Runnable (delegate() {
							if (completionBlock != null)
								completionBlock();
						}))
					;
				}))
			;		
		}
			
			
		public void FadeIn(View targetView, Action completionBlock = null, float toAlpha = 1, double duration = 1, double delay = 0)
		{
			duration = duration * 1000;
			delay = delay * 1000;

			targetView.Animate()
				.SetStartDelay((long) delay)	
				.SetDuration((long) duration)					
				.Alpha(toAlpha)
				.SetInterpolator(new AccelerateDecelerateInterpolator())
				.WithEndAction (new Runnable (delegate() {
					if (completionBlock != null)
						completionBlock();
				}))
			;
				
		}


		public void IncrementToNumber(TextView targetView, int fromValue, int toValue, Action completionBlock = null, double duration = 0.5, double delay = 0)
		{
			duration = duration * 1000;
			delay = delay * 1000;

			var range = toValue - fromValue;

			// This is the number of milliseconds between steps. For 0 to 4 over 0.5 s, it is 500 /
			// 4 = 125, so the value 2 appears at delay + 250 ms. If toValue is below fromValue,
			// the loop posts nothing and completionBlock never runs.
			var interval = range == 0? duration: duration / range;

			// The Handler is bound to the calling thread's looper, so every text update runs on
			// that thread.
			var handler = new Handler();

			for (var count = fromValue; count <= toValue; count++) {

				var eta = (int) (delay + (count - fromValue)*interval);

				// The loop variable is copied here so that each posted runnable keeps its own
				// value.
				var finalCount = count;

				handler.PostDelayed(new Runnable (delegate() {
					targetView.Text = finalCount.ToString();							
					if (finalCount == toValue && completionBlock != null)
						completionBlock();
				}) , eta);
			}
			
		}

		public static void AnimateViews(EventHandler handler, int duration, params Animator[] animViews){			
			AnimatorSet animSetXY = new AnimatorSet();    

			animSetXY.SetDuration(duration);
			animSetXY.PlayTogether (animViews);
			animSetXY.AnimationEnd += handler;
			animSetXY.Start();
		}
	}
}
