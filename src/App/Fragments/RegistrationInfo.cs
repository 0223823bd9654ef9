/*
 * Carries a single boolean, IsRegistered, as a plain settable data holder.
 */
namespace App.Fragments
{
	public class RegistrationInfo
	{
		public bool IsRegistered { get; set; }
	}
}
