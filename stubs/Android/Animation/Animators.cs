// Stand-in for Android.Animation (Mono.Android): animators jump to their end values on the next turn of the main thread and then raise AnimationEnd.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;

namespace Android.Animation
{
	public partial interface ITimeInterpolator
	{
		float GetInterpolation (float input);
	}

	public abstract partial class Animator : Java.Lang.Object
	{
		public event EventHandler AnimationEnd;

		public abstract Animator SetDuration (long duration);

		public virtual void Start ()
		{
			new Handler (Looper.MainLooper).Post (End);
		}

		internal virtual void End ()
		{
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}
	}

	public partial class ValueAnimator : Animator
	{
		/// <summary>
		/// The duration is ignored here. Android's ValueAnimator stores it and throws on a negative
		/// value.
		/// </summary>
		public override Animator SetDuration (long duration)
		{
			return this;
		}
	}

	public sealed partial class ObjectAnimator : ValueAnimator
	{
		Java.Lang.Object target;
		string propertyName;
		float[] values;

		ObjectAnimator ()
		{
		}

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float[] values)
		{
			return new ObjectAnimator { target = target, propertyName = propertyName, values = values };
		}

		internal override void End ()
		{
			var view = target as View;
			if (view != null && values.Length > 0) {
				float value = values [values.Length - 1];
				// Only x, alpha and translationY are applied. Any other property name changes
				// nothing here, unlike Android, which looks up the setter by name.
				switch (propertyName) {
				case "x":
					view.SetX (value);
					break;
				case "alpha":
					view.Alpha = value;
					break;
				case "translationY":
					view.TranslationY = value;
					break;
				}
			}
			base.End ();
		}
	}

	public sealed partial class AnimatorSet : Animator
	{
		readonly List<Animator> animators = new List<Animator> ();

		public AnimatorSet ()
		{
		}

		public void PlayTogether (params Animator[] items)
		{
			animators.AddRange (items);
		}

		public override Animator SetDuration (long duration)
		{
			return this;
		}

		internal override void End ()
		{
			foreach (var animator in animators)
				animator.End ();
			base.End ();
		}
	}
}
