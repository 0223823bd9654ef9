/*
 * Shows a static About screen: the fragment only inflates its layout without attaching it to the
 * container, and holds no state or behaviour.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

namespace App.Fragments
{
	public class AboutFragment : Android.Support.V4.App.Fragment
	{
		public AboutFragment ()
		{
		}

		public override Android.Views.View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate (Resource.Layout.fragment_about, container, false);
		}
	}
}
