using Android.App;

namespace App
{
	/// <summary>
	/// Builds the modal spinner that screens show while a sign-in runs.
	/// </summary>
	public static class ProgressDialogFactory
	{
		/// <summary>
		/// Not shown yet; it cannot be cancelled by the user, so the caller must dismiss it.
		/// </summary>
		public static ProgressDialog CreateProgressDialog (Activity activity)
		{
			var progressDialog = new ProgressDialog (activity);
			progressDialog.Indeterminate = true;
			progressDialog.SetCancelable (false);
			return progressDialog;
		}
	}
}
