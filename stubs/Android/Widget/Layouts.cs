// Stand-in for the Android.Widget layouts (Mono.Android): frame, linear, relative, table and scroll layouts that keep their children and layout parameters.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1
	}

	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent);
		}

		/// <summary>
		/// Children are never measured or placed here, unlike Android's FrameLayout, which lays
		/// each one out by its gravity and margins.
		/// </summary>
		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}
		}
	}

	public partial class ScrollView : FrameLayout
	{
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public int ScrollY { get; private set; }

		/// <summary>
		/// Unlike Android, ScrollY jumps at once with no smooth scroll, and focus is not moved to
		/// the topmost or bottommost view.
		/// </summary>
		public bool FullScroll (FocusSearchDirection direction)
		{
			ScrollY = direction == FocusSearchDirection.Up ? 0 : Math.Max (0, (GetChildAt (0) != null ? GetChildAt (0).Height : 0) - Height);
			return true;
		}
	}

	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			if (attrs != null && attrs.GetAttributeValue (Android.Content.Res.Resources.AndroidNs, "orientation") == "vertical")
				Orientation = Orientation.Vertical;
		}

		public Orientation Orientation { get; set; }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return Orientation == Orientation.Horizontal
				? new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent)
				: new LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent);
		}

		/// <summary>
		/// No child is placed, unlike Android's LinearLayout, which stacks its children by
		/// orientation and weight.
		/// </summary>
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
		}

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public float Weight { get; set; }
		}
	}

	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
		}

		public new partial class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int w, int h) : base (w, h)
			{
			}
		}
	}

	public partial class TableLayout : LinearLayout
	{
		public TableLayout (Context context) : base (context)
		{
			Orientation = Orientation.Vertical;
		}

		public TableLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Orientation = Orientation.Vertical;
		}
	}

	public partial class TableRow : LinearLayout
	{
		public TableRow (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return new LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent);
		}

		public new partial class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams (int w, int h) : base (w, h)
			{
			}

			public int Column { get; set; } = -1;
		}
	}
}
