// Stand-in for Android.Support.V7.App (support library): the compat activity and its action bar, which keeps its title and up-button state.
namespace Android.Support.V7.App
{
	public partial class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
		ActionBar supportActionBar;

		public AppCompatActivity ()
		{
		}

		public ActionBar SupportActionBar { get { return supportActionBar ?? (supportActionBar = new ActionBar ()); } }
	}

	public partial class ActionBar : Java.Lang.Object
	{
		internal ActionBar ()
		{
		}

		bool displayHomeAsUp;
		bool homeButtonEnabled;

		public string Title { get; set; }

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp)
		{
			displayHomeAsUp = showHomeAsUp;
		}

		public void SetHomeButtonEnabled (bool enabled)
		{
			homeButtonEnabled = enabled;
		}
	}
}
