// Stand-in for Android.Views.ViewGroup (Mono.Android): keeps its children and their layout parameters, and lays them out by their sizes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
	public abstract partial class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public int ChildCount { get { return children.Count; } }

		public View GetChildAt (int index)
		{
			return index >= 0 && index < children.Count ? children [index] : null;
		}

		public virtual void AddView (View child)
		{
			AddView (child, -1);
		}

		public virtual void AddView (View child, int index)
		{
			AddView (child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams ());
		}

		public virtual void AddView (View child, LayoutParams @params)
		{
			AddView (child, -1, @params);
		}

		public virtual void AddView (View child, int index, LayoutParams @params)
		{
			// This stub throws InvalidOperationException, where Android throws
			// Java.Lang.IllegalStateException for a child that already has a parent.
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent.");
			child.LayoutParameters = @params;
			child.Parent = this;
			if (index < 0)
				children.Add (child);
			else
				children.Insert (index, child);
		}

		public virtual void RemoveView (View view)
		{
			if (children.Remove (view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var child in children)
				child.Parent = null;
			children.Clear ();
		}

		protected virtual LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
		}

		/// <summary>
		/// This group's kind of layout parameters, with the size (and weight) that a child's
		/// layout attributes give.
		/// </summary>
		public virtual LayoutParams GenerateLayoutParams (IAttributeSet attrs)
		{
			var ns = Android.Content.Res.Resources.AndroidNs;
			var @params = GenerateDefaultLayoutParams ();
			// A missing layout_width or layout_height keeps the default here, where Android throws
			// when inflating.
			@params.Width = Dimension (attrs.GetAttributeValue (ns, "layout_width"), @params.Width);
			@params.Height = Dimension (attrs.GetAttributeValue (ns, "layout_height"), @params.Height);
			var weight = attrs.GetAttributeValue (ns, "layout_weight");
			if (weight != null && @params is Android.Widget.LinearLayout.LayoutParams linear)
				linear.Weight = float.Parse (weight, System.Globalization.CultureInfo.InvariantCulture);
			return @params;
		}

		int Dimension (string value, int defaultValue)
		{
			if (value == null)
				return defaultValue;
			if (value == "match_parent" || value == "fill_parent")
				return LayoutParams.MatchParent;
			if (value == "wrap_content")
				return LayoutParams.WrapContent;
			var number = float.Parse (value.TrimEnd ('d', 'i', 'p', 's', 'x'), System.Globalization.CultureInfo.InvariantCulture);
			return (int)(value.EndsWith ("px") ? number : TypedValue.ApplyDimension (ComplexUnitType.Dip, number, Resources.DisplayMetrics));
		}

		protected abstract override void OnLayout (bool changed, int l, int t, int r, int b);

		/// <summary>
		/// Lays each child out over this group, as a phone's layout pass does: match_parent takes
		/// the group's size, a fixed size stays and wrap_content is 0, as nothing is measured here.
		/// </summary>
		internal void LayoutChildren ()
		{
			foreach (var child in children)
				child.Layout (0, 0, Size (child.LayoutParameters.Width, Width), Size (child.LayoutParameters.Height, Height));
		}

		static int Size (int size, int groupSize)
		{
			return size == LayoutParams.MatchParent ? groupSize : Math.Max (size, 0);
		}

		internal override View FindViewTraversal (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public override View FindFocus ()
		{
			if (IsFocused)
				return this;
			foreach (var child in children) {
				var found = child.FindFocus ();
				if (found != null)
					return found;
			}
			return null;
		}

		public override void ClearFocus ()
		{
			base.ClearFocus ();
			foreach (var child in children)
				child.ClearFocus ();
		}

		public override void Draw (Canvas canvas)
		{
			base.Draw (canvas);
			foreach (var child in children)
				if (child.Visibility == ViewStates.Visible)
					child.Draw (canvas);
		}

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}
}
