/*
 * Builds an alert dialog listing apps that accept a send intent for the given text or image, and
 * launches the chosen one. The constructor stores its inputs and immediately builds the view, so
 * every value must be passed in. FillSharingIntents queries the package manager, keeps only
 * packages whose names contain one of a fixed set of substrings, and builds a send Intent aimed at
 * each. Clicking a row starts that Intent, unhooks the handler and dismisses the dialog.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.Generic;
using Android.Content.PM;
using App.Core.Model;
using App.Core;
using Android.Provider;
using Java.Lang;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using App.Adapters;
using System.Linq;
using Console = System.Console;

namespace App
{
	public class ShareDialog : AlertDialog
	{
		ListView _listView;
		List<ShareItem> _intentList;
		Activity _context;

		Bitmap _image;
		Java.IO.File _imageFile;
		string _text;
		string _link;
		string _title;

		public ShareDialog(Activity context, string title, string text, string link, Bitmap image, Java.IO.File imageFile) : base(context)
		{
			_context = context;
			_image = image;
			_text = text;
			_link = link;
			_imageFile = imageFile;
			_title = title;

			Initialize ();
		}

		void Initialize ()
		{			
			SetTitle (_title);

			View fragmentView = _context.LayoutInflater.Inflate (Resource.Layout.fragment_list, null);
			_listView = fragmentView.FindViewById<ListView> (Resource.Id.sidebar_list);
			SetView (fragmentView);

			FillSharingIntents ();

			_listView.ItemClick += _listView_ItemClick;
		}

		void FillSharingIntents ()
		{
			Intent queryIntent = new Intent (Intent.ActionSend);
			// The bitmap only chooses the query type and widens the filter below; what is actually
			// sent is _imageFile and _text.
			if (_image != null) {
				queryIntent.SetType ("image/png");
			} else {
				queryIntent.SetType ("text/plain");
			}

			var pm = _context.PackageManager;
			IList<ResolveInfo> list = pm.QueryIntentActivities (queryIntent, 0);

			_intentList = new List<ShareItem> ();

			for (int i = 0; i < list.Count; i++) {

				ResolveInfo info = list [i];

				string packageName = info.ActivityInfo.PackageName;
				string label = info.ActivityInfo.LoadLabel(pm);

				Drawable icon = pm.GetApplicationIcon (packageName);

				// Matching is by substring of the package name, so one entry such as "mms" admits
				// every package containing it; an image adds further substrings.
				bool show = packageName.Contains("facebook") || packageName.Contains("twitter") || 
					packageName.Contains("whatsapp") || packageName.Contains("com.google.android.apps.messaging") || packageName.Contains("mms") || packageName.Contains("email") || packageName.Contains ("android.gm") || packageName.Contains("inbox");

				if (_image != null) {
					show |= packageName.Contains("drive") || packageName.Contains("dropbox") || packageName.Contains("evernote") || packageName.Contains ("Pic") ||
						packageName.Contains("camera") || packageName.Contains("gallery3d") || packageName.Contains("gallery") || packageName.Contains("album") || 
						packageName.Contains("media") || packageName.Contains("instagram");
				}

				if (show) {

					Intent targetIntent = new Intent (Intent.ActionSend);
					targetIntent.SetPackage (packageName);
					// Lets the receiving app read the attached file URI.
					targetIntent.AddFlags (ActivityFlags.GrantReadUriPermission);
					if (_imageFile != null) {
						targetIntent.SetType ("image/png");
						targetIntent.PutExtra (Intent.ExtraStream, Android.Net.Uri.FromFile(_imageFile));

					} else {
						targetIntent.SetType ("text/plain");
					}

					// The text is attached in both cases, so an image share also carries the
					// caption.
					targetIntent.PutExtra (Intent.ExtraText, _text);

					_intentList.Add(new ShareItem(targetIntent, icon, label));
				}
			}

			_listView.Adapter = new ShareAdapter (_context, _intentList);
		}

		void _listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			// The click position indexes _intentList directly, which matches because ShareAdapter
			// shows the same list in order.
			Intent shareIntent = _intentList [e.Position].Intent;
			_context.StartActivity (shareIntent);

			_listView.ItemClick -= _listView_ItemClick;
			this.Dismiss ();
		}

		void OnPostLink()
		{
			
		}

		void OnPostPicture()
		{
			
		}
	}
}
