using Android.App;
using Android.Content;
using Android.Database;
using Android.Views;
using Android.Widget;
using App.Views;
using App.Core.Model;
using App.Core;
using System;
using Android.Util;
using Android.Graphics;

namespace App.Adapters
{
	/// <summary>
	/// Drawer menu adapter: position 3 is a stretching spacer that also carries the profile entry,
	/// position 4 is settings, every other position is a plain item.
	/// </summary>
	class MenuAdapter : BaseAdapter
	{
		readonly Activity _context;
		readonly string[] _items;
		TextView _profileTextView;

		public MenuAdapter (Activity context, string[] items)
		{
			_context = context;
			_items = items;
		}

		/// <summary>
		/// The profile label follows sign-in and sign-out through the static user event while a
		/// list shows this adapter; the list lets go of it when it leaves the window, so the static
		/// event does not keep this adapter and its activity alive.
		/// </summary>
		public override void RegisterDataSetObserver (DataSetObserver observer)
		{
			base.RegisterDataSetObserver (observer);
			User.UserChanged += User_UserChanged;
		}

		public override void UnregisterDataSetObserver (DataSetObserver observer)
		{
			base.UnregisterDataSetObserver (observer);
			User.UserChanged -= User_UserChanged;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			if(position < 0)
				return null;
			
			View view = null;

			if (position == 4) { // Settings
				
				view = convertView 
					?? _context.LayoutInflater.Inflate (Resource.Layout.list_row_drawer_menu_settings, parent, false);
				
				BaseTextView textView = view.FindViewById<BaseTextView> (Resource.Id.drawer_item_name);
				textView.Text = _items [position];
			} else if (position == 3) { // Spacer
				view = convertView 
					?? _context.LayoutInflater.Inflate (Resource.Layout.list_row_drawer_menu_spacer, parent, false);

				// Set the height of the spacer to make the settings to be on the bottom of the drawer
				Rect rectangle = new Rect();
				_context.Window.DecorView.GetWindowVisibleDisplayFrame(rectangle);
				int spacer = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 3, _context.Resources.DisplayMetrics);
				int buttonHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 60, _context.Resources.DisplayMetrics);
				// Pushes settings to the bottom: the visible height minus four rows of 60dp plus a
				// 3dp gap each. At density 2.0 and an 1800px frame, 1800 - 4 * (120 + 6) = 1296px.
				int height = rectangle.Height() - 4 * (buttonHeight + spacer);
				view.LayoutParameters.Height = height;

				BaseTextView textView = view.FindViewById<BaseTextView> (Resource.Id.drawer_item_name);
				LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)textView.LayoutParameters;
				// Places the profile label one button height above the spacer's bottom edge, so it
				// sits directly over settings.
				layoutParams.TopMargin = height - buttonHeight;
				textView.LayoutParameters = layoutParams;

				// Keeps the spacer's text view so user changes can update the label without a
				// rebind.
				_profileTextView = textView;
				UpdateProfileItem ();
			} else { // Normal items
				view = convertView 
					?? _context.LayoutInflater.Inflate (Resource.Layout.list_row_drawer_menu_item, parent, false);

				BaseTextView textView = view.FindViewById<BaseTextView> (Resource.Id.drawer_item_name);
				textView.Text = _items [position];
			}

			return view;
		}

		void User_UserChanged (object sender, User e)
		{
			UpdateProfileItem ();
		}

		void UpdateProfileItem ()
		{
			// User events can arrive before the spacer row has been created; there is nothing to
			// update yet.
			if (_profileTextView == null)
				return;

			if (User.CurrentUser != null && User.CurrentUser.IsValidMember) {
				_profileTextView.Text = User.CurrentUser.Username;	
			} else {
				_profileTextView.Text = ElectionStrings.Localize("LoginButtonSignin");
			}
		}

		public override int Count
		{
			get { return _items != null ? _items.Length : 0;}
		}

		public override Java.Lang.Object GetItem (int position) =>
			new Java.Lang.Integer (position);

		public override long GetItemId (int position) =>
			position;
	}
}
