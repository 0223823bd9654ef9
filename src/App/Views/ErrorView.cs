/*
 * A layout that serves as the error overlay: after inflation it finds its title, text, three
 * buttons and a Facebook login button among its children, and a StatusMessage assigned to
 * ErrorMessage fills them in. The lookups happen in OnFinishInflate, so these properties stay null
 * when the view is built in code without those children. BaseFragment wires clicks and styles onto
 * these properties.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.OS;
using App.Core.Model;
using App.Core;

namespace App.Views
{
	public class ErrorView : LinearLayout
	{
		Context _context;

		public ErrorView (Context context) :base(context)
		{
			_context = context;

			Initialize ();
		}

		public ErrorView (Context context, IAttributeSet attrs) : base(context, attrs)
		{
			_context = context;

			Initialize ();
		}

		public ErrorView (Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			_context = context;

			Initialize ();
		}

		public BaseTextView Title { get; set;}

		public BaseTextView Text { get; set;}

		public NormalButton ContinueButton { get; set;}

		public NormalButton CancelButton { get; set;}

		public NormalButton ActionButton { get; set;}

		public Xamarin.Facebook.Login.Widget.LoginButton LoginButton { get; set;}

		void Initialize()
		{
			
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate ();
			// Each of these children must exist in the inflated layout; the ErrorMessage setter
			// uses them without null checks.
			Title = FindViewById<BaseTextView>(Resource.Id.error_title);
			Text = FindViewById<BaseTextView>(Resource.Id.error_text);
			ActionButton = FindViewById<NormalButton>(Resource.Id.error_button_retry);
			ContinueButton = FindViewById<NormalButton>(Resource.Id.error_button_continue);
			CancelButton = FindViewById<NormalButton>(Resource.Id.error_button_cancel);

			LoginButton = FindViewById<Xamarin.Facebook.Login.Widget.LoginButton>(Resource.Id.error_button_login_facebook);
		}

		/// <summary>
		/// Write-only; a null message is ignored and the previous content stays shown. Only the
		/// action button takes its label from the message; cancel and continue use fixed localized
		/// strings.
		/// </summary>
		public StatusMessage ErrorMessage{ set
				{
					if (value == null)
						return;

					Title.Text = value.Title;

					Text.Text = value.Text;

					ActionButton.Text = value.ActionLabel;
					ActionButton.Visibility = value.ShowAction ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

					CancelButton.Text = ElectionStrings.Localize ("ExceptionButtonCancel");
					CancelButton.Visibility = value.ShowCancel ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

					ContinueButton.Text = ElectionStrings.Localize ("ExceptionButtonContinue");
					ContinueButton.Visibility = value.ShowContinue ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
					
					if (value.ShowFacebook) 
					{
						LoginButton.Visibility = Android.Views.ViewStates.Visible;
						// Showing the login button also ends any current Facebook session, so the
						// user logs in afresh.
						Xamarin.Facebook.Login.LoginManager.Instance.LogOut ();
					} 
					else 
					{
						LoginButton.Visibility = Android.Views.ViewStates.Gone;
					}
				}
		}
	}
}
