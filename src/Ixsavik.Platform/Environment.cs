/*
 * Returns the operating system's Personal special folder path through a static property.
 */
using System;

namespace Ixsavik.Platform
{
	public static class Environment
	{
		public static string SpecialFolder {
			get {
				// Fully qualified, because plain Environment here resolves to this class.
				return System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
			}
		}
	}
}
