/*
 * Feeds an Android list with ranking rows: the top entries come first, then, when the second list
 * is non-empty, one separator header row followed by the remaining entries. GetView maps each list
 * position onto one of the two lists or the header. It then inflates or reuses a row view, fills
 * in the position, display name and score, and colours the row from the shared styles. Count and
 * HasHeader define the position layout that GetView relies on, and every row is reported as
 * disabled, so the list is display-only.
 */
using System;
using System.Collections.Generic;
using App.Core.ViewModel;
using Android.App;
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using App.Core.Styles;
using System.Linq;
using App.Views;
using GalaSoft.MvvmLight.Messaging;

namespace App.Adapters
{
    internal class RanksAdapter: BaseAdapter
    {
        private readonly Activity _context;
        /// <summary>
        /// Entries shown below the header; when null or empty there is no header and Count ignores
        /// them.
        /// </summary>
        private readonly List<RankViewModel> _ranks;
        private readonly List<RankViewModel> _topRanks;
        private BaseStyles _styles;

        public RanksAdapter (Activity context, List<RankViewModel> topRanks, List<RankViewModel> ranks, BaseStyles styles)
        {
            _context = context;
            _styles = styles;
            _ranks = ranks;
            _topRanks = topRanks;
        }

        /// <summary>
        /// True only when there are entries for below the header; Count adds the extra header row
        /// only in that case, and GetView uses it to decide whether positions past the top list
        /// exist.
        /// </summary>
        public bool HasHeader
        {
            get{ return _ranks != null && _ranks.Count != 0; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (position < 0)
            {return null;}

            RankViewModel rank = null;
            int index = 0;
            // Position layout, e.g. with 3 top ranks and 5 ranks: positions 0-2 are top ranks, 3
            // is the header, and 4-8 map to _ranks indices 0-4.
            if (position < _topRanks.Count)
            {
                index = position;
                rank = _topRanks.ElementAt(index);
            }
            else
            {
                if (HasHeader)
                {
                    if (position == _topRanks.Count)
                    {
                        var headerView = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.RankingListHeader, parent, false);

                        // One dot drawable, tinted with the text colour, is set as the background
                        // of all three separator views in the header.
                        var drawable = (GradientDrawable)_context.Resources.GetDrawable(Resource.Drawable.dashboard_separator_dot);
                        drawable.SetColor(_styles.ColorText.GetValue().ToArgb());

                        var topHeader = headerView.FindViewById<View>(Resource.Id.headerTop);
                        topHeader.SetBackgroundDrawable(drawable);

                        var bottomHeader = headerView.FindViewById<View>(Resource.Id.headerBottom);
                        bottomHeader.SetBackgroundDrawable(drawable);

                        var topHeaderOuter = headerView.FindViewById<View>(Resource.Id.headerTopOuter);
                        topHeaderOuter.SetBackgroundDrawable(drawable);

                        headerView.SetBackgroundColor(_styles.ColorBackgroundLine.GetValue());

                        return headerView;
                    }

                    // The minus one skips the header row: with 3 top ranks, position 4 gives index
                    // 0.
                    index = position - _topRanks.Count - 1;
                    rank = _ranks.ElementAt(index);
                }
            }

            // Reached when there is no header and the position lies past the top list.
            if (rank == null)
            { return null; }

            var view = convertView ?? _context.LayoutInflater.Inflate (Resource.Layout.RankingListItem, parent, false);
            TextView txtRank = view.FindViewById<BaseTextView>(Resource.Id.Rank);
            TextView txtName = view.FindViewById<BaseTextView>(Resource.Id.Username);
            TextView txtPoints = view.FindViewById<BaseTextView>(Resource.Id.Points);

            txtRank.Text = rank.Model.Position.ToString();
            txtName.Text = rank.Model.User.Displayname;
            txtPoints.Text = rank.Model.Score.ToString();
            txtRank.SetTextColor(_styles.ColorText.GetValue());
            txtName.SetTextColor(_styles.ColorText.GetValue());
            txtPoints.SetTextColor(_styles.ColorText.GetValue());

            // The current user's row uses the header's line colour; other rows alternate colours
            // by their index within their own list, so the stripe pattern restarts after the
            // header.
            if (rank.IsCurrentUser)
            {
                view.SetBackgroundColor(_styles.ColorBackgroundLine.GetValue());
            }
            else
            {
                if (index % 2 == 0)
                {
                    view.SetBackgroundColor(_styles.ColorBackground.GetValue());
                }
                else
                {
                    view.SetBackgroundColor(_styles.ColorBackgroundLayer.GetValue());
                }
            }
            
            return view;
        }

        public override int Count
        {
            get
            {
                // Either list missing yields an empty list.
                if (_ranks == null || _topRanks == null)
                {
                    return 0;
                }
                return HasHeader ? _ranks.Count + _topRanks.Count + 1 : _topRanks.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        /// <summary>
        /// Together with AreAllItemsEnabled, this makes every row, including the header,
        /// unclickable and unselectable.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            return false;
        }

        public override int ViewTypeCount
        {
            get
            {
                if (_ranks == null || _topRanks == null){return 1;}
                // Reports one more type than the top ranks plus ranks: 3 top ranks and 5 ranks
                // give 9, and 3 top ranks with no ranks give 4.
                return _ranks.Count == 0 ? _topRanks.Count + 1 : _topRanks.Count + _ranks.Count + 1;
            }
        }
    }
}
