// Stand-in for Android.Views.LayoutInflater (Mono.Android): turns a layout id into a view tree.
using Android.Content;
using Android.Widget;

namespace Android.Views
{
	public partial class LayoutInflater : Java.Lang.Object
	{
		protected LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public static LayoutInflater From (Context context)
		{
			return new LayoutInflater (context);
		}

		public virtual View Inflate (int resource, ViewGroup root)
		{
			return Inflate (resource, root, root != null);
		}

		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			View view = new FrameLayout (Context);
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}
	}
}
