// Stand-in for Android.Views.MotionEvent (Mono.Android): one touch action at a point.
namespace Android.Views
{
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
		Outside = 4
	}

	public enum MetaKeyStates
	{
		None = 0
	}

	public sealed partial class MotionEvent : Java.Lang.Object
	{
		MotionEvent ()
		{
		}

		public MotionEventActions Action { get; private set; }
		float x, y;

		/// <summary>
		/// Times and meta state are dropped here; Android keeps them.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
		{
			return new MotionEvent { Action = action, x = x, y = y };
		}

		public float GetX ()
		{
			return x;
		}

		public float GetY ()
		{
			return y;
		}
	}
}
