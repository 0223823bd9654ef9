// Stand-in for Android.Views.View (Mono.Android): a view that keeps its state and raises its events.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum FocusSearchDirection
	{
		Up = 33,
		Down = 130
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648
	}

	public interface IViewParent
	{
		IViewParent Parent { get; }
	}

	public partial class View : Java.Lang.Object
	{
		static readonly IBinder windowToken = new Binder ();
		ViewPropertyAnimator animator;
		float z;

		public View (Context context)
		{
			Context = context;
		}

		public View (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		/// <summary>
		/// A view from a layout file takes its id, visibility and background from its attributes.
		/// </summary>
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context)
		{
			if (attrs == null)
				return;
			Id = Resources.Resolve (attrs.GetAttributeValue (Android.Content.Res.Resources.AndroidNs, "id"));
			var visibility = attrs.GetAttributeValue (Android.Content.Res.Resources.AndroidNs, "visibility");
			if (visibility != null)
				Visibility = (ViewStates)Enum.Parse (typeof (ViewStates), visibility, true);
			var background = attrs.GetAttributeValue (Android.Content.Res.Resources.AndroidNs, "background");
			if (background != null)
				Background = Resources.GetDrawable (Resources.Resolve (background));
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler Click;
		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public Context Context { get; private set; }
		public Resources Resources { get { return Context != null ? Context.Resources : Resources.System; } }
		public virtual int Id { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool Selected { get; set; }
		public bool IsFocused { get; private set; }
		public float Alpha { get; set; } = 1;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public float ScaleX { get; set; } = 1;
		public float ScaleY { get; set; } = 1;
		public Drawable Background { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width { get { return Right - Left; } }
		public int Height { get { return Bottom - Top; } }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		/// <summary>
		/// Every view, attached or not, shares one token here; Android gives null until the view is
		/// attached to a window.
		/// </summary>
		public IBinder WindowToken { get { return windowToken; } }

		public View RootView {
			get {
				var view = this;
				while (view.Parent is View parent)
					view = parent;
				return view;
			}
		}

		public float GetX ()
		{
			return Left + TranslationX;
		}

		public void SetX (float x)
		{
			TranslationX = x - Left;
		}

		public float GetZ ()
		{
			return z;
		}

		public void SetZ (float z)
		{
			this.z = z;
		}

		public virtual bool PerformClick ()
		{
			if (Click == null)
				return false;
			Click (this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// A view with a click listener is clickable and takes the touch; others leave it to their
		/// parent.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			// An Up alone clicks here; Android clicks only after a Down has pressed the view.
			if (Enabled && e.Action == MotionEventActions.Up)
				PerformClick ();
			return Click != null;
		}

		public virtual bool RequestFocus ()
		{
			var focused = RootView.FindFocus ();
			if (focused != this) {
				if (focused != null)
					focused.SetFocused (false);
				SetFocused (true);
			}
			// This stub always takes focus and returns true; Android returns false for a view that
			// is hidden or not focusable.
			return true;
		}

		public virtual void ClearFocus ()
		{
			if (IsFocused)
				SetFocused (false);
		}

		public virtual View FindFocus ()
		{
			return IsFocused ? this : null;
		}

		void SetFocused (bool hasFocus)
		{
			IsFocused = hasFocus;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (hasFocus));
		}

		public View FindViewById (int id)
		{
			return FindViewTraversal (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewTraversal (id);
		}

		internal virtual View FindViewTraversal (int id)
		{
			return Id == id ? this : null;
		}

		public static View Inflate (Context context, int resource, ViewGroup root)
		{
			return LayoutInflater.From (context).Inflate (resource, root);
		}

		public ViewPropertyAnimator Animate ()
		{
			return animator ?? (animator = new ViewPropertyAnimator (this));
		}

		public void SetBackgroundColor (Color color)
		{
			Background = new ColorDrawable (color);
		}

		public void SetBackgroundDrawable (Drawable background)
		{
			Background = background;
		}

		public void SetBackgroundResource (int resid)
		{
			Background = Resources.GetDrawable (resid);
		}

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public void GetWindowVisibleDisplayFrame (Rect outRect)
		{
			var metrics = Resources.DisplayMetrics;
			// The whole screen is given here; Android leaves out what the system bars cover.
			outRect.Set (0, 0, metrics.WidthPixels, metrics.HeightPixels);
		}

		/// <summary>
		/// Nothing is redrawn here; Android schedules a new draw.
		/// </summary>
		public void Invalidate ()
		{
		}

		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}

		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			// Every mode gives the spec's size here; for Unspecified, Android gives the suggested
			// minimum size instead.
			SetMeasuredDimension (MeasureSpec.GetSize (widthMeasureSpec), MeasureSpec.GetSize (heightMeasureSpec));
		}

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		public void Layout (int l, int t, int r, int b)
		{
			int oldWidth = Width, oldHeight = Height;
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			if (oldWidth != Width || oldHeight != Height)
				OnSizeChanged (Width, Height, oldWidth, oldHeight);
			// After OnLayout this stub places a group's children itself, where on Android only the
			// group's OnLayout places them.
			OnLayout (changed, l, t, r, b);
			(this as ViewGroup)?.LayoutChildren ();
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
		}

		protected virtual void OnFinishInflate ()
		{
		}

		internal void FinishInflate ()
		{
			OnFinishInflate ();
		}

		public virtual void Draw (Canvas canvas)
		{
			OnDraw (canvas);
		}

		protected virtual void OnDraw (Canvas canvas)
		{
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus)
			{
				HasFocus = hasFocus;
			}

			public bool HasFocus { get; private set; }
		}

		public sealed class MeasureSpec
		{
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode)
			{
				return (size & 0x3fffffff) | (int)mode;
			}

			public static int GetSize (int measureSpec)
			{
				return measureSpec & 0x3fffffff;
			}

			public static MeasureSpecMode GetMode (int measureSpec)
			{
				return (MeasureSpecMode)(measureSpec & ~0x3fffffff);
			}
		}
	}
}
