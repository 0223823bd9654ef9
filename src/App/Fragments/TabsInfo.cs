/*
 * Carries a single boolean, Enabled, as a plain settable data holder.
 */
namespace App.Fragments
{
	public class TabsInfo
	{
		public bool Enabled { get; set; }
	}
}
