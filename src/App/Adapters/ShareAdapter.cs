/*
 * Backs a share list: each ShareItem pairs a ready-to-launch Intent with the icon and label to
 * show, and ShareAdapter renders one row per item. The caller keeps the same list and reads the
 * Intent back by position on click; GetItem returns only the boxed position, not the item.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Views;
using App.Core.Model;
using App.Core;
using System.Linq;
using Android.Graphics.Drawables;

namespace App.Adapters
{
	public class ShareItem
	{
		public ShareItem(Intent intent, Drawable icon, string label)
		{
			Intent = intent;
			Icon = icon;
			Label = label;
		}

		public Intent Intent { get; set; }
		public Drawable Icon { get; set; }
		public string Label { get; set; }
	}

	public class ShareAdapter : BaseAdapter
	{
		List<ShareItem> _intents;
		Activity _context;

		public ShareAdapter (Activity context, List<ShareItem> intents)
		{
			_context = context;
			_intents = intents;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			if(position < 0)
				return null;

			// A recycled row is reused as is; its icon and label are overwritten below, so no
			// stale content stays visible.
			View view = convertView 
				?? _context.LayoutInflater.Inflate (Resource.Layout.list_row_share_item, parent, false);

			if (view == null)
				return null;

			ShareItem shareItem = _intents.ElementAt (position);

			ImageView imageView = view.FindViewById<ImageView>(Resource.Id.drawer_item_icon);
			imageView.SetImageDrawable (shareItem.Icon);

			TextView name = view.FindViewById<TextView> (Resource.Id.share_item_name);
			name.Text = shareItem.Label;

			return view;
		}

		public override int Count
		{
			// A null list gives zero rows instead of throwing.
			get { return _intents != null ? _intents.Count : 0;}
		}

		public override Java.Lang.Object GetItem (int position) =>
			new Java.Lang.Integer (position);

		public override long GetItemId (int position) =>
			position;
	}
}
