/*
 * Fills a list with finished battles, reusing the open challenge row layout. GetView inflates or
 * recycles a row and colours it by position. It then hides the parts that only open challenges use
 * and writes the opponent's name, the result line and the win and loss counts. Battles and
 * BaseStyles must both be set before rows are drawn, and Count reports zero while Battles is null.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using App.Core;
using App.Core.Styles;
using App.Core.ViewModel;
using App.Views;

namespace App.Adapters
{
	/// <summary>
	/// Adapter for finished battles: the opponent with their fights won and lost, and the
	/// outcome with both scores. It uses the open challenge row without its button.
	/// </summary>
	public class BattleHistoryAdapter : BaseAdapter
	{
		private readonly Activity _context;

		public BattleHistoryAdapter (Activity context)
		{
			_context = context;
		}

		/// <summary>
		/// Only settable from outside, and the adapter never refreshes itself, so whoever assigns a
		/// new list must also call NotifyDataSetChanged.
		/// </summary>
		public List<BattleResultViewModel> Battles { private get; set; }

		public BaseStyles BaseStyles { get; set; }

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// A recycled row is reused as is. Every element below is set again on each call, so
			// nothing from the row's previous battle stays on screen.
			var view = convertView ?? _context.LayoutInflater.Inflate (Resource.Layout.BattleOpenChallengeListItem, parent, false);

			// Rows alternate like the open challenges list.
			view.SetBackgroundColor (position % 2 == 0 ? BaseStyles.ColorBackground.GetValue () : BaseStyles.ColorBackgroundLayer.GetValue ());

			var battle = Battles [position];
			var opponent = battle.Opponent;

			view.FindViewById<ImageView> (Resource.Id.imageView_newChallenge).Visibility = ViewStates.Gone;
			view.FindViewById<NormalButton> (Resource.Id.normalButton_battle).Visibility = ViewStates.Gone;
			view.FindViewById<BaseTextView> (Resource.Id.textView_comment).Visibility = ViewStates.Gone;

			var usernameTextView = view.FindViewById<BaseTextView> (Resource.Id.textView_username);
			// A battle with no opponent shows the waiting-player label, and its win and loss
			// counts below show "?".
			usernameTextView.Text = opponent != null ? opponent.Displayname : ElectionStrings.Localize ("BattleChallengeLabelWaitingPlayer");

			var subtitleTextView = view.FindViewById<BaseTextView> (Resource.Id.textView_subtitle);
			// The result title and the score text share one line, joined by a single space.
			subtitleTextView.Text = battle.PlayerBattleResultTitle + " " + battle.PlayerBattleHistoryScoreText;

			view.FindViewById<ImageView> (Resource.Id.imageView_fight_won).SetImageResource (Resource.Drawable.IconBattleFightWon);
			var fightWonTextView = view.FindViewById<BaseTextView> (Resource.Id.textView_fight_won);
			fightWonTextView.Text = opponent != null ? opponent.FightsWon.ToString () : "?";

			view.FindViewById<ImageView> (Resource.Id.imageView_fight_lost).SetImageResource (Resource.Drawable.IconBattleFightLost);
			var fightLostTextView = view.FindViewById<BaseTextView> (Resource.Id.textView_fight_lost);
			fightLostTextView.Text = opponent != null ? opponent.FightsLost.ToString () : "?";

			foreach (var textView in new [] { usernameTextView, subtitleTextView, fightWonTextView, fightLostTextView })
				textView.SetTextColor (BaseStyles.ColorText.GetValue ());

			return view;
		}

		public override int Count {
			// A null list gives zero rows rather than an exception, so the list can be attached
			// before any data arrives.
			get { return Battles != null ? Battles.Count : 0; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			// Returns the position itself rather than the battle, so BattleHistoryFragment looks
			// the battle up by position in its view model instead.
			return position;
		}

		public override long GetItemId (int position)
		{
			return position;
		}
	}
}
