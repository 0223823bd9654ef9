/*
 * Signals that an action needs a linked Facebook account.
 */
using System;

namespace App.Core.ViewModel
{
	public class FacebookRequiredException:Exception
	{
		public FacebookRequiredException ()
		{
		}
	}
}
