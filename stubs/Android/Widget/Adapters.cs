// Stand-in for the Android.Widget adapters (Mono.Android): the rows a list asks for, and their change notifications.
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Views;

namespace Android.Widget
{
	public partial interface IAdapter
	{
		int Count { get; }
		int ViewTypeCount { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		int GetItemViewType (int position);
		View GetView (int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver (DataSetObserver observer);
		void UnregisterDataSetObserver (DataSetObserver observer);
	}

	public partial interface IListAdapter : IAdapter
	{
		bool AreAllItemsEnabled ();
		bool IsEnabled (int position);
	}

	public partial interface ISpinnerAdapter : IAdapter
	{
	}

	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver> ();

		public BaseAdapter ()
		{
		}

		public abstract int Count { get; }
		public virtual int ViewTypeCount { get { return 1; } }
		public virtual bool HasStableIds { get { return false; } }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual int GetItemViewType (int position)
		{
			return 0;
		}

		public virtual bool AreAllItemsEnabled ()
		{
			return true;
		}

		public virtual bool IsEnabled (int position)
		{
			return true;
		}

		public virtual void RegisterDataSetObserver (DataSetObserver observer)
		{
			// The same observer can be added twice here; Android throws IllegalStateException for
			// one already registered.
			observers.Add (observer);
		}

		public virtual void UnregisterDataSetObserver (DataSetObserver observer)
		{
			observers.Remove (observer);
		}

		public virtual void NotifyDataSetChanged ()
		{
			foreach (var observer in observers.ToArray ())
				observer.OnChanged ();
		}
	}

	public partial class ArrayAdapter<T> : BaseAdapter
	{
		readonly Context context;
		readonly int resource;
		readonly IList<T> objects;

		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects)
		{
			this.context = context;
			resource = textViewResourceId;
			this.objects = objects;
		}

		public override int Count { get { return objects.Count; } }

		public override Java.Lang.Object GetItem (int position)
		{
			return objects [position] as Java.Lang.Object;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = convertView ?? LayoutInflater.From (context).Inflate (resource, parent, false);
			// A view that is not a TextView is returned untouched here; Android's ArrayAdapter
			// throws IllegalStateException for it.
			var text = view as TextView;
			if (text != null)
				text.Text = objects [position]?.ToString ();
			return view;
		}
	}
}
