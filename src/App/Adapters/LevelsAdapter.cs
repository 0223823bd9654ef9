/*
 * Turns a list of quiz view models into grid tiles, one per level, numbered from 1 by position and
 * showing each level's answer ratio. GetView reuses a recycled tile when one is passed in and
 * otherwise inflates a new one, then styles it from the shared styles: playable levels get the
 * colored frame and the ratio, and locked levels get the locked frame with the ratio hidden. The
 * last tile is drawn wider than the rest.
 */
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

using Java.Lang;

using App.Core.ViewModel;
using App.Core.Styles;

using App.Views;


namespace App.Adapters
{
	internal class LevelsAdapter : BaseAdapter
	{
		#region Fields
		private readonly Activity _context;
		private readonly List<QuizViewModel> _levels;
		private BaseStyles _styles;
		/// <summary>
		/// Width of a tile as inflated from the layout, taken before any widening, so that recycled
		/// tiles, including a former last tile, can be reset to it.
		/// </summary>
		private int _tileWidth;
		#endregion

		#region Constructor
		public LevelsAdapter(Activity context, List<QuizViewModel> levels, BaseStyles styles)
			: base()
		{
			_context = context;
			_levels = levels;
			_styles = styles;
		}
		#endregion

		#region Overrides
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// A negative position gives no view.
			if (position < 0)
				return null;
			// A recycled convertView keeps whatever the previous item changed, so both branches
			// set the token visibility and top margin, and every tile gets its width again.
			var view = convertView ?? this._context.LayoutInflater.Inflate(Resource.Layout.ViewLevelTile, parent, false);
			if (view == null)
				return null;

			// Positions past the end of the list throw here.
			var item = _levels.ElementAt (position);
			var imageTextView = view.FindViewById<BaseTextView> (Resource.Id.itemTitle);
			var tokenTextView = view.FindViewById<BaseTextView> (Resource.Id.itemTokens);

			// The label is one-based, so position 0 shows "1".
			imageTextView.Text = (position + 1).ToString ();
			tokenTextView.Text = item.CurrentAnswerRatio;

			view.SetBackgroundColor (_styles.ColorBackgroundLayer.GetValue ());

			LinearLayout layoutView = view.FindViewById<LinearLayout> (Resource.Id.levelFrame);
			// The frame drawable is loaded and recolored with the current button background on
			// each call.
			LayerDrawable buttonNormal = (LayerDrawable)_context.Resources.GetDrawable (Resource.Drawable.levelFrameNormal);
			GradientDrawable normalInnerDrawable = (GradientDrawable)buttonNormal.FindDrawableByLayerId(Resource.Id.levelFrame);
			normalInnerDrawable.SetColor(_styles.ColorButtonBackground.GetValue().ToArgb());
			GradientDrawable buttonLocked = (GradientDrawable)_context.Resources.GetDrawable (Resource.Drawable.levelFrameLocked);


			if (item.State.CanPlay)
			{

				layoutView.Background = buttonNormal;
				imageTextView.SetTextColor (_styles.ColorButtonText.GetValue ());
				tokenTextView.SetTextColor (_styles.ColorButtonText.GetValue ());
				tokenTextView.Visibility = ViewStates.Visible;
				((LinearLayout.LayoutParams) imageTextView.LayoutParameters).TopMargin = 0;
			}
			else
			{
				layoutView.Background = buttonLocked;
				imageTextView.SetTextColor (_context.Resources.GetColor (Resource.Color.LightGray));
				tokenTextView.Visibility = ViewStates.Gone;
				LinearLayout.LayoutParams imageTextLayoutParams = (LinearLayout.LayoutParams) imageTextView.LayoutParameters;
				// 15 dp is converted to pixels for the screen density; at density 2.0 this is a 30
				// px top margin, which lowers the number on a tile that shows no ratio line.
				int margin = (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, 15, _context.Resources.DisplayMetrics);
				imageTextLayoutParams.TopMargin = margin;
			}

			// Only the last tile is widened, by 10 dp, from the width a new tile has.
			RelativeLayout.LayoutParams lps = (RelativeLayout.LayoutParams) layoutView.LayoutParameters;
			// The width is only read from a tile inflated in this call, because a recycled tile
			// may still carry the extra width of the last tile.
			if (convertView == null)
				_tileWidth = lps.Width;
			lps.Width = _tileWidth;
			if (position == _levels.Count - 1)
			{
				int widthIncrease = (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, 10, _context.Resources.DisplayMetrics);
				lps.Width += widthIncrease; 
			}

			return view;
		}
		#region Inherit Getter and Setter
		/// <summary>
		/// A null list gives zero tiles instead of throwing.
		/// </summary>
		public override int Count { get { return _levels != null ? _levels.Count : 0; } }
		/// <summary>
		/// The item is the position itself, converted to a Java object, not the view model.
		/// </summary>
		public override Java.Lang.Object GetItem(int position) { return position; }
		public override long GetItemId(int position) { return position; }
		#endregion
		#endregion
	}
}
