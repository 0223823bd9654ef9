/*
 * Binds BattlePlayerViewModel search results to rows of the same layout used for open challenges.
 * Each row keeps a view holder in its Tag. Colours, icons and button drawables are set once, when
 * a row is inflated. Texts, the action button and the waiting comment are rebound on every
 * GetView. The action button either plays an existing battle or opens a new challenge against that
 * player. Both handlers read the row's model from the button, copy this adapter's Styles into the
 * shared BaseStyles.CurrentBattleSchema, set a navigation field and execute a command.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using App.Core;
using App.Core.Styles;
using App.Core.ViewModel;
using App.Views;

namespace App.Adapters
{
    public class BattlePlayerAdapter : BaseAdapter
    {
        /// <summary>
        /// Activity whose layout inflater and resources build the rows and button drawables.
        /// </summary>
        private readonly Activity _context;

        public BattlePlayerAdapter(Activity context)
        {
            _context = context;
            // Starts as an empty list, so the list can be shown before any results arrive.
            BattlePlayerList = new List<BattlePlayerViewModel>();
            // Defaults to the globally current battle schema; owners may replace it, but only rows
            // inflated afterwards get its text and button colours.
            Styles = BaseStyles.CurrentBattleSchema;
        }

        public List<BattlePlayerViewModel> BattlePlayerList { get; set; }

        public BaseStyles Styles { get; set; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            BattlePlayerViewHolder battlePlayerViewHolder = null;
            var view = convertView;
            if (view != null)
            {
                // A recycled view whose Tag holds no BattlePlayerViewHolder is not reused; a new
                // row is inflated instead.
                battlePlayerViewHolder = view.Tag as BattlePlayerViewHolder;   
            }
            if (battlePlayerViewHolder == null)
            {
                // Same row layout as the open-challenge list; this adapter also uses its
                // textView_comment.
                view = _context.LayoutInflater.Inflate(Resource.Layout.BattleOpenChallengeListItem, parent, false);
                battlePlayerViewHolder = new BattlePlayerViewHolder();
                battlePlayerViewHolder.Username = view.FindViewById<BaseTextView>(Resource.Id.textView_username);
                battlePlayerViewHolder.Subtitle = view.FindViewById<BaseTextView>(Resource.Id.textView_subtitle);
                battlePlayerViewHolder.FightWonTextView = view.FindViewById<BaseTextView>(Resource.Id.textView_fight_won);
                battlePlayerViewHolder.FightLostTextView = view.FindViewById<BaseTextView>(Resource.Id.textView_fight_lost);
                battlePlayerViewHolder.FightWonImageView = view.FindViewById<ImageView>(Resource.Id.imageView_fight_won);
                battlePlayerViewHolder.FightLostImageView = view.FindViewById<ImageView>(Resource.Id.imageView_fight_lost);
                battlePlayerViewHolder.Button = view.FindViewById<NormalButton>(Resource.Id.normalButton_battle);
                battlePlayerViewHolder.Comment = view.FindViewById<BaseTextView>(Resource.Id.textView_comment);

                // Set only here, once per inflated row, so a later change of Styles reaches
                // existing rows only through the background colour.
                battlePlayerViewHolder.Username.SetTextColor(Styles.ColorText.GetValue());
                battlePlayerViewHolder.Subtitle.SetTextColor(Styles.ColorText.GetValue());
                battlePlayerViewHolder.FightWonTextView.SetTextColor(Styles.ColorText.GetValue());
                battlePlayerViewHolder.FightWonImageView.SetImageResource(Resource.Drawable.IconBattleFightWonSearch);
                battlePlayerViewHolder.FightLostTextView.SetTextColor(Styles.ColorText.GetValue());
                battlePlayerViewHolder.FightLostImageView.SetImageResource(Resource.Drawable.IconBattleFightLostSearch);
                battlePlayerViewHolder.Button.SetTextColor(Styles.ColorButtonText.GetValue());

                // Normal.
                var drawableNormal = (LayerDrawable)_context.Resources.GetDrawable(Resource.Drawable.ButtonRoundCorners);
                var gradientDrawableNormal = (GradientDrawable)drawableNormal.FindDrawableByLayerId(Resource.Id.drawableButtonRoundCornersLayerSolid);
                gradientDrawableNormal.SetColor(Styles.ColorButtonBackground.GetValue().ToArgb());

                // Highlighted.
                var drawableHighlighted = (LayerDrawable)_context.Resources.GetDrawable(Resource.Drawable.ButtonRoundCornersSmallActive);
                var gradientDrawableHighlighted = (GradientDrawable)drawableHighlighted.FindDrawableByLayerId(Resource.Id.drawableButtonRoundCornersSmallActiveLayerSolid);
                gradientDrawableHighlighted.SetColor(Styles.ColorButtonBackgroundActive.GetValue().ToArgb());
                var gradientDrawableHighlightedInset = (GradientDrawable)drawableHighlighted.FindDrawableByLayerId(Resource.Id.drawableButtonRoundCornersSmallActiveLayerInset);
                gradientDrawableHighlightedInset.SetColor(Styles.ColorButtonBackgroundActive.GetValue().ToArgb());

                battlePlayerViewHolder.Button.Background = battlePlayerViewHolder.Button.NormalBackground = drawableNormal;
                battlePlayerViewHolder.Button.HighlightedBackground = drawableHighlighted;

                battlePlayerViewHolder.Comment.SetTextColor(Styles.ColorText.GetValue());

                // Storing the holder in Tag lets later binds of this view skip the FindViewById
                // lookups.
                view.Tag = battlePlayerViewHolder;
            }

            var battlePlayer = BattlePlayerList[position];

            // Parity is the reverse of BattleOpenChallengeAdapter: position 0 gets
            // ColorBackgroundLayer, position 1 ColorBackground.
            view.SetBackgroundColor(position % 2 == 0 ? Styles.ColorBackgroundLayer.GetValue() : Styles.ColorBackground.GetValue());

            battlePlayerViewHolder.Username.Text = battlePlayer.Username;
            battlePlayerViewHolder.Subtitle.Text = battlePlayer.Text;
            battlePlayerViewHolder.FightWonTextView.Text = battlePlayer.FightWon;
            battlePlayerViewHolder.FightLostTextView.Text = battlePlayer.FightLost;
            battlePlayerViewHolder.Button.Text = battlePlayer.ButtonTitle;

            // Both handlers are method groups, so removing them works even when they were never
            // added; this keeps a recycled button from stacking handlers or firing the earlier
            // row's action.
            battlePlayerViewHolder.Button.Click -= HandleDisplayChallengeButtonEvent;
            battlePlayerViewHolder.Button.Click -= HandleDisplayPlayButtonEvent;

            // When both flags are set, play wins; with neither, the button is Gone and has no
            // handler.
            if (battlePlayer.DisplayPlayButton)
            {
                // The button carries the row's model so the shared handlers know which player was
                // tapped.
                battlePlayerViewHolder.Button.BattlePlayerEventParam = battlePlayer;
                battlePlayerViewHolder.Button.Click += HandleDisplayPlayButtonEvent;
                battlePlayerViewHolder.Button.Visibility = ViewStates.Visible;
            }
            else if (battlePlayer.DisplayChallengeButton)
            {
                battlePlayerViewHolder.Button.BattlePlayerEventParam = battlePlayer;
                battlePlayerViewHolder.Button.Click += HandleDisplayChallengeButtonEvent;
                battlePlayerViewHolder.Button.Visibility = ViewStates.Visible;
            }
            else
            {
                battlePlayerViewHolder.Button.Visibility = ViewStates.Gone;
            }

            // The comment text is written only when shown; a hidden comment keeps its earlier
            // text.
            if (battlePlayer.DisplayFacebookWaitingComment)
            {
                battlePlayerViewHolder.Comment.Visibility = ViewStates.Visible;
                battlePlayerViewHolder.Comment.Text = battlePlayer.FacebookWaitingComment;
            }
            else
            {
                battlePlayerViewHolder.Comment.Visibility = ViewStates.Gone;
            }

            return view;
        }

        private void HandleDisplayPlayButtonEvent(object sender, System.EventArgs e)
        {
            // Publishes this adapter's styles as the global battle schema before navigating, so
            // code that reads BaseStyles.CurrentBattleSchema afterwards, this constructor
            // included, gets the same colours.
            BaseStyles.CurrentBattleSchema = Styles;
            var button = (NormalButton)sender;
            var battlePlayer = button.BattlePlayerEventParam;
            // The play path opens the existing battle by its id.
            battlePlayer.NavigateToBattleId = battlePlayer.BattleId;
            battlePlayer.NavigateToBattleCommand.Execute(null);
        }

        private void HandleDisplayChallengeButtonEvent(object sender, System.EventArgs e)
        {
            BaseStyles.CurrentBattleSchema = Styles;
            var button = (NormalButton)sender;
            var battlePlayer = button.BattlePlayerEventParam;
            // The challenge path targets the player by username rather than by a battle id.
            battlePlayer.NavigateToNewChallengeUser = battlePlayer.Username;
            battlePlayer.NavigateToBattleNewChallengeCommand.Execute(null);
        }

        public override int Count
        {
            // A null list counts as zero rows.
            get { return BattlePlayerList != null ? BattlePlayerList.Count : 0; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position, not the view model.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Derives from Java.Lang.Object because View.Tag holds only Java objects; one holder per
        /// inflated row caches its child views.
        /// </summary>
        private class BattlePlayerViewHolder : Java.Lang.Object
        {
            public BattlePlayerViewHolder()
            {
                
            }

            public BaseTextView Username { get; set; }

            public BaseTextView Subtitle { get; set; }

            public BaseTextView FightWonTextView { get; set; }

            public BaseTextView FightLostTextView { get; set; }

            public ImageView FightWonImageView { get; set; }

            public ImageView FightLostImageView { get; set; }

            public NormalButton Button { get; set; }

            public BaseTextView Comment { get; set; }
        }
    }
}
