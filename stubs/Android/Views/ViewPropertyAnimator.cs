// Stand-in for Android.Views.ViewPropertyAnimator (Mono.Android): when the animation would end (after its start delay and duration) the view jumps to its end values and the end action runs.
using System;
using System.Collections.Generic;
using Android.Animation;
using Android.OS;

namespace Android.Views
{
	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		readonly List<Action> changes = new List<Action> ();
		Java.Lang.IRunnable endAction;
		bool scheduled;
		long startDelay, duration;

		internal ViewPropertyAnimator (View view)
		{
			this.view = view;
		}

		public ViewPropertyAnimator Alpha (float value)
		{
			return Change (() => view.Alpha = value);
		}

		public ViewPropertyAnimator ScaleX (float value)
		{
			return Change (() => view.ScaleX = value);
		}

		public ViewPropertyAnimator ScaleY (float value)
		{
			return Change (() => view.ScaleY = value);
		}

		public ViewPropertyAnimator TranslationY (float value)
		{
			return Change (() => view.TranslationY = value);
		}

		public ViewPropertyAnimator SetDuration (long duration)
		{
			this.duration = duration;
			return Change (null);
		}

		public ViewPropertyAnimator SetStartDelay (long startDelay)
		{
			this.startDelay = startDelay;
			return Change (null);
		}

		public ViewPropertyAnimator SetInterpolator (ITimeInterpolator interpolator)
		{
			return Change (null);
		}

		public ViewPropertyAnimator WithEndAction (Java.Lang.IRunnable runnable)
		{
			endAction = runnable;
			return Change (null);
		}

		public void Cancel ()
		{
			changes.Clear ();
			endAction = null;
		}

		ViewPropertyAnimator Change (Action change)
		{
			if (change != null)
				changes.Add (change);
			// It starts on the next turn of the main thread, once the calls that set it up are made.
			if (!scheduled) {
				scheduled = true;
				new Handler (Looper.MainLooper).Post (() => new Handler (Looper.MainLooper).PostDelayed (End, startDelay + duration));
			}
			return this;
		}

		void End ()
		{
			scheduled = false;
			var ending = changes.ToArray ();
			var action = endAction;
			changes.Clear ();
			endAction = null;
			foreach (var change in ending)
				change ();
			if (action != null)
				action.Run ();
		}
	}
}
