/*
 * Implements MVVM Light's IDialogService by sending every overload into the private Show. Show
 * builds one non-cancelable alert with a confirm button, which reads OK when no text is given, and
 * adds a cancel button only when cancel text is given. The error overloads reuse the plain message
 * path. Only the two-button form hands the pressed button out, as a Task<bool>.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using GalaSoft.MvvmLight.Views;

namespace Ixsavik.Toolkit.Services
{
	/// <summary>
	/// Shows view-model messages as alert dialogs over the activity in front, the one
	/// NavigationService last saw resumed. A dialog closes only through its buttons, so the
	/// callback always runs; the returned task ends when it closes.
	/// </summary>
	public class DialogService : IDialogService
	{
		const string DefaultButtonText = "OK";

		public Task ShowError (string message, string title, string buttonText, Action afterHideCallback)
		{
			return ShowMessage (message, title, buttonText, afterHideCallback);
		}

		public Task ShowError (Exception error, string title, string buttonText, Action afterHideCallback)
		{
			// Only the exception's Message is shown. A null error throws here, before any dialog
			// is built.
			return ShowMessage (error.Message, title, buttonText, afterHideCallback);
		}

		public Task ShowMessage (string message, string title)
		{
			return ShowMessage (message, title, DefaultButtonText, null);
		}

		public Task ShowMessage (string message, string title, string buttonText, Action afterHideCallback)
		{
			// With a single button, confirmed is always true, so it is dropped. A null callback
			// means nothing runs.
			return Show (message, title, buttonText, null, confirmed => {
				if (afterHideCallback != null)
					afterHideCallback ();
			});
		}

		public Task<bool> ShowMessage (string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback)
		{
			return Show (message, title, buttonConfirmText, buttonCancelText, afterHideCallback);
		}

		public Task ShowMessageBox (string message, string title)
		{
			return ShowMessage (message, title);
		}

		Task<bool> Show (string message, string title, string confirmText, string cancelText, Action<bool> afterHideCallback)
		{
			var closed = new TaskCompletionSource<bool> ();
			Action<bool> close = confirmed => {
				if (afterHideCallback != null)
					afterHideCallback (confirmed);
				// The callback runs before the task completes, so code awaiting the task already
				// sees its effects. TrySetResult keeps a repeated close from throwing.
				closed.TrySetResult (confirmed);
			};

			var builder = new AlertDialog.Builder (NavigationService.CurrentActivity);
			builder.SetTitle (title);
			builder.SetMessage (message);
			builder.SetCancelable (false);
			builder.SetPositiveButton (confirmText ?? DefaultButtonText, (sender, e) => close (true));
			if (cancelText != null)
				builder.SetNegativeButton (cancelText, (sender, e) => close (false));
			builder.Show ();

			// builder.Show returns at once; this task completes only when a button is pressed.
			return closed.Task;
		}
	}
}
