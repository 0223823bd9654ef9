// Stand-in for the Android.App dialogs (Mono.Android): a dialog keeps its title, message, view and whether it is showing.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public partial class Dialog : Java.Lang.Object
	{
		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }
		public bool IsShowing { get; private set; }
		public string Title { get; private set; }
		public bool Cancelable { get; private set; } = true;

		public void SetCancelable (bool flag)
		{
			Cancelable = flag;
		}

		public virtual void SetTitle (string title)
		{
			Title = title;
		}

		public virtual void Show ()
		{
			IsShowing = true;
			ActivityThread.Show (this, true);
		}

		public virtual void Dismiss ()
		{
			IsShowing = false;
			ActivityThread.Show (this, false);
		}
	}

	public partial class AlertDialog : Dialog
	{
		readonly Dictionary<int, Button> buttons = new Dictionary<int, Button> ();

		protected AlertDialog (Context context) : base (context)
		{
		}

		public View View { get; private set; }
		public string Message { get; private set; }

		public Button GetButton (int whichButton)
		{
			Button button;
			return buttons.TryGetValue (whichButton, out button) ? button : null;
		}

		void SetButton (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = new Button (Context) { Text = text };
			button.Click += (sender, e) => {
				handler?.Invoke (this, new DialogClickEventArgs ((int)which));
				Dismiss ();
			};
			buttons [(int)which] = button;
		}

		public void SetView (View view)
		{
			View = view;
		}

		public virtual void SetMessage (string message)
		{
			Message = message;
		}
	}

	public partial class AlertDialog
	{
		public partial class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder (Context context)
			{
				dialog = new AlertDialog (context);
			}

			public Builder SetTitle (string title)
			{
				dialog.SetTitle (title);
				return this;
			}

			public Builder SetMessage (string message)
			{
				dialog.SetMessage (message);
				return this;
			}

			public Builder SetCancelable (bool cancelable)
			{
				dialog.SetCancelable (cancelable);
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.SetButton (DialogButtonType.Positive, text, handler);
				return this;
			}

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.SetButton (DialogButtonType.Negative, text, handler);
				return this;
			}

			/// <summary>
			/// Returns the single dialog the builder made in its constructor, so every call gives
			/// the same instance. Android's Builder.create builds a new dialog on each call.
			/// </summary>
			public AlertDialog Create ()
			{
				return dialog;
			}

			public AlertDialog Show ()
			{
				dialog.Show ();
				return dialog;
			}
		}
	}

	public partial class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context)
		{
		}

		public bool Indeterminate { get; set; }
	}

	public partial class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog (Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth) : base (context)
		{
		}

		public partial interface IOnDateSetListener
		{
		}
	}

	public partial class Fragment : Java.Lang.Object
	{
	}

	public partial class DialogFragment : Fragment
	{
		public virtual Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			// Always null here. Android's DialogFragment returns a new Dialog for its activity and
			// theme.
			return null;
		}
	}
}
