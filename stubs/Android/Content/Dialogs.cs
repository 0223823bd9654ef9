// Stand-in for Android.Content's dialog interface (Mono.Android): which dialog button was pressed.
using System;

namespace Android.Content
{
	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2
	}

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; private set; }
	}
}
