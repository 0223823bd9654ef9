// Stand-in for Android.Views.Animations (Mono.Android): the interpolator the app hands to its animations.
using System;
using Android.Animation;

namespace Android.Views.Animations
{
	public partial interface IInterpolator : ITimeInterpolator
	{
	}

	public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public AccelerateDecelerateInterpolator ()
		{
		}

		public float GetInterpolation (float input)
		{
			return (float)(Math.Cos ((input + 1) * Math.PI) / 2.0) + 0.5f;
		}
	}
}
