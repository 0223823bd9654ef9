/*
 * Carries a single boolean, NeedScroll, as a plain settable data holder.
 */
namespace App.Fragments
{
	public class ScrollInfo
	{
		public bool NeedScroll { get; set; }
	}
}
