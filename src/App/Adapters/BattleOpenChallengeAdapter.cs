/*
 * Fills each row of a list of open battle challenges from BattleOpenChallengeViewModel items
 * supplied by the owner, coloured from BaseStyles. GetView reuses or inflates a row, colours it by
 * position parity, and shows a new-challenge badge, the opponent's name, elapsed time and win and
 * loss counts. A play button appears only when the current player is not the challenger. A tap
 * runs the row's NavigateToBattleCommand only if CanPerformBattle is true when the tap happens.
 * BattleOpenChallenges and BaseStyles must be set before any row is drawn.
 */
#region Usings

using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using App.Core;
using App.Core.Styles;
using App.Core.ViewModel;
using App.Views;

#endregion

namespace App.Adapters
{
    public class BattleOpenChallengeAdapter : BaseAdapter
    {
        private readonly Activity _context;
        /// <summary>
        /// Click handler now attached to each play button, keyed by the button, so a recycled row
        /// can detach the handler it got for its earlier position.
        /// </summary>
        private readonly Dictionary<NormalButton, EventHandler> _playHandlers = new Dictionary<NormalButton, EventHandler>();

        public BattleOpenChallengeAdapter(Activity context)
        {
            _context = context;
        }

        /// <summary>
        /// Write-only from outside; Count treats null as an empty list, while GetView indexes it
        /// directly.
        /// </summary>
        public List<BattleOpenChallengeViewModel> BattleOpenChallenges { private get; set; }

        public BaseStyles BaseStyles { get; set; }

        /// <summary>
        /// Read inside the click handler at tap time, not at bind time, so a change also applies to
        /// rows already on screen.
        /// </summary>
        public bool CanPerformBattle { get; set; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses the recycled row when one is passed; otherwise inflates the row with parent's
            // layout params but without adding it (attachToRoot false).
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.BattleOpenChallengeListItem, parent, false);

            if (view == null)
            {
                return null;
            }

            // Even positions get ColorBackground and odd ones ColorBackgroundLayer, so rows 0, 1,
            // 2 show base, layer, base.
            view.SetBackgroundColor(position % 2 == 0 ? BaseStyles.ColorBackground.GetValue() : BaseStyles.ColorBackgroundLayer.GetValue());

            var battleChallenge = BattleOpenChallenges[position];

            var newChallengeImageView = view.FindViewById<ImageView>(Resource.Id.imageView_newChallenge);
            // The badge image is set on every bind, then hidden with Gone, which takes no space,
            // unless the challenge is new.
            newChallengeImageView.SetImageResource(LocalizationHelper.GetNewTopicImageResourceId());
            if (battleChallenge.IsNewChallenged)
            {
                newChallengeImageView.Visibility = ViewStates.Visible;
            }
            else
            {
                newChallengeImageView.Visibility = ViewStates.Gone;
            }

            var usernameTextView = view.FindViewById<BaseTextView>(Resource.Id.textView_username);
            usernameTextView.Text = battleChallenge.OpponentName;

            var subtitleTextView = view.FindViewById<BaseTextView>(Resource.Id.textView_subtitle);
            subtitleTextView.Text = battleChallenge.EllapsedTimeText;

            var fightWonImageView = view.FindViewById<ImageView>(Resource.Id.imageView_fight_won);
            fightWonImageView.SetImageResource(Resource.Drawable.IconBattleFightWon);
            var fightWonTextView = view.FindViewById<BaseTextView>(Resource.Id.textView_fight_won);
            fightWonTextView.Text = battleChallenge.OpponentFightWon;

            var fightLostImageView = view.FindViewById<ImageView>(Resource.Id.imageView_fight_lost);
            fightLostImageView.SetImageResource(Resource.Drawable.IconBattleFightLost);
            var fightLostTextView = view.FindViewById<BaseTextView>(Resource.Id.textView_fight_lost);
            fightLostTextView.Text = battleChallenge.OpponentFightLost;

            var button = view.FindViewById<NormalButton>(Resource.Id.normalButton_battle);
            // Default text colour; rows with a visible button override it just below with
            // ColorButtonText.
            button.SetTextColor(BaseStyles.ColorText.GetValue());
            if (!battleChallenge.IsCurrentPlayerChallenger)
            {
                button.Text = ElectionStrings.Localize("BattleButtonPlay");
                button.SetTextColor(BaseStyles.ColorButtonText.GetValue());

                // Normal.
                var drawableNormal = (LayerDrawable) _context.Resources.GetDrawable(Resource.Drawable.ButtonRoundCorners);
                // Tints the solid layer of the round-corner drawable; ToArgb turns the colour into
                // the packed int that GradientDrawable.SetColor takes.
                var gradientDrawableNormal = (GradientDrawable) drawableNormal.FindDrawableByLayerId(Resource.Id.drawableButtonRoundCornersLayerSolid);
                gradientDrawableNormal.SetColor(BaseStyles.ColorButtonBackground.GetValue().ToArgb());

                // Highlighted.
                var drawableHighlighted = (LayerDrawable) _context.Resources.GetDrawable(Resource.Drawable.ButtonRoundCornersSmallActive);
                var gradientDrawableHighlighted = (GradientDrawable) drawableHighlighted.FindDrawableByLayerId(Resource.Id.drawableButtonRoundCornersSmallActiveLayerSolid);
                gradientDrawableHighlighted.SetColor(BaseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());
                // The pressed drawable has a solid and an inset layer; both get the active colour
                // so the pressed shape shows a single colour.
                var gradientDrawableHighlightedInset = (GradientDrawable) drawableHighlighted.FindDrawableByLayerId(Resource.Id.drawableButtonRoundCornersSmallActiveLayerInset);
                gradientDrawableHighlightedInset.SetColor(BaseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());

                // NormalBackground and HighlightedBackground are the button's two states;
                // Background starts as the normal one.
                button.Background = button.NormalBackground = drawableNormal;
                button.HighlightedBackground = drawableHighlighted;

                // A recycled button drops the handler of its earlier row, so a tap plays only
                // this row's challenge.
                EventHandler playHandler;
                if (_playHandlers.TryGetValue(button, out playHandler))
                {
                    button.Click -= playHandler;
                }
                // The lambda captures this row's battleChallenge, so NavigateToBattleId gets this
                // row's BattleId just before the command runs with a null parameter.
                _playHandlers[button] = playHandler = (sender, e) => 
                {
                    if (CanPerformBattle) 
                    {
                        battleChallenge.NavigateToBattleId = battleChallenge.BattleId;
                        battleChallenge.NavigateToBattleCommand.Execute(null);
                    }
                };
                button.Click += playHandler;
                button.Visibility = ViewStates.Visible;
            }
            else
            {
                // Challenger rows hide the button; a Gone view receives no taps, so any handler
                // left on it cannot fire.
                button.Visibility = ViewStates.Gone;
            }

            return view;
        }

        public override int Count
        {
            // A null list counts as zero rows, so the adapter can be attached before data arrives.
            get { return BattleOpenChallenges != null ? BattleOpenChallenges.Count : 0; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position itself, converted to a Java object, not the view model; callers
            // get an index.
            return position;
        }

        public override long GetItemId(int position)
        {
            // The row id equals the position, so ids do not follow an item when the list changes.
            return position;
        }
    }
}
