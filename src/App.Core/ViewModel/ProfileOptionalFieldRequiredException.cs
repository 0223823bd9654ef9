using System;

namespace App.Core.ViewModel
{
	/// <summary>
	/// Thrown when a ranking filter needs a profile field that the user left empty.
	/// </summary>
	public class ProfileOptionalFieldRequiredException : Exception
	{
		public ProfileOptionalFieldRequiredException ()
		{
		}
	}
}
