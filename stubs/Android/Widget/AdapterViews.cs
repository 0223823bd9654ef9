// Stand-in for the Android.Widget adapter views (Mono.Android): list, grid, spinner and gallery hold the rows their adapter makes, keep their selection, headers and footers, and raise item-click, item-selected and scroll events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum ScrollState
	{
		Idle = 0,
		TouchScroll = 1,
		Fling = 2
	}

	public abstract partial class AdapterView : ViewGroup
	{
		public const int InvalidPosition = -1;

		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public int SelectedItemPosition { get; private set; } = InvalidPosition;

		public virtual bool PerformItemClick (View view, int position, long id)
		{
			if (ItemClick == null)
				return false;
			ItemClick (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		public virtual void SetSelection (int position)
		{
			if (position == SelectedItemPosition)
				return;
			SelectedItemPosition = position;
			// The event carries no view and the position as its id here; Android passes the
			// selected row's view and the adapter's item id.
			ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, null, position, position));
		}

		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; private set; }
			public View View { get; private set; }
			public int Position { get; private set; }
			public long Id { get; private set; }
		}

		public partial class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; private set; }
			public View View { get; private set; }
			public int Position { get; private set; }
			public long Id { get; private set; }
		}
	}

	public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		T adapter;
		Rows rows;

		/// <summary>
		/// The rows are the adapter's views, asked for again whenever its data changes.
		/// </summary>
		public virtual T Adapter {
			get { return adapter; }
			set {
				rows = rows ?? new Rows (this);
				if (adapter != null)
					adapter.UnregisterDataSetObserver (rows);
				adapter = value;
				if (adapter != null)
					adapter.RegisterDataSetObserver (rows);
				rows.OnChanged ();
			}
		}

		internal virtual void Fill ()
		{
			// Each row is made with a null convertView, so none is reused; Android recycles rows
			// and makes only those that show.
			for (int i = 0; adapter != null && i < adapter.Count; i++)
				AddView (adapter.GetView (i, null, this));
		}

		class Rows : Android.Database.DataSetObserver
		{
			readonly AdapterView<T> view;

			public Rows (AdapterView<T> view)
			{
				this.view = view;
			}

			public override void OnChanged ()
			{
				view.RemoveAllViews ();
				view.Fill ();
			}
		}
	}

	public abstract partial class AbsListView : AdapterView<IListAdapter>
	{
		IOnScrollListener scrollListener;

		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public void SetOnScrollListener (IOnScrollListener l)
		{
			scrollListener = l;
		}

		// After laying out its rows the list tells its scroll listener which rows show: every one, as the device shows them all.
		internal override void Fill ()
		{
			base.Fill ();
			new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => scrollListener?.OnScroll (this, 0, ChildCount, ChildCount));
		}

		public partial interface IOnScrollListener
		{
			void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged (AbsListView view, ScrollState scrollState);
		}
	}

	public partial class ListView : AbsListView
	{
		readonly List<View> headers = new List<View> ();
		readonly List<View> footers = new List<View> ();

		public ListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public Drawable Divider { get; set; }
		public int HeaderViewsCount { get { return headers.Count; } }
		public int FooterViewsCount { get { return footers.Count; } }

		public void AddHeaderView (View v)
		{
			headers.Add (v);
		}

		public void AddFooterView (View v)
		{
			footers.Add (v);
		}

		// Headers and footers are rows too, and count in the positions of the rows after them.
		internal override void Fill ()
		{
			// Adapter still gives the caller's adapter here; Android, once headers or footers are
			// added, gives a HeaderViewListAdapter around it.
			headers.ForEach (AddView);
			base.Fill ();
			footers.ForEach (AddView);
		}
	}

	public partial class GridView : AbsListView
	{
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public abstract partial class AbsSpinner : AdapterView<ISpinnerAdapter>
	{
		protected AbsSpinner (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public override void SetSelection (int position)
		{
			base.SetSelection (position);
			RemoveAllViews ();
			Fill ();
		}
	}

	public partial class Spinner : AbsSpinner
	{
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		// A spinner shows its selected row only.
		internal override void Fill ()
		{
			// SelectedItemPosition stays InvalidPosition while row 0 shows, and ItemSelected is
			// not raised; Android selects 0 and raises it.
			if (Adapter != null && Adapter.Count > 0)
				AddView (Adapter.GetView (Math.Max (0, SelectedItemPosition), null, this));
		}
	}

	public partial class Gallery : AbsSpinner
	{
		public Gallery (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		int spacing;
		float unselectedAlpha = 1;

		public void SetSpacing (int spacing)
		{
			this.spacing = spacing;
		}

		public void SetUnselectedAlpha (float unselectedAlpha)
		{
			this.unselectedAlpha = unselectedAlpha;
		}
	}
}
