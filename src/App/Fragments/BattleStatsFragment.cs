using System.Collections.Generic;
using System.Threading;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Core;
using App.Core.Model;
using App.Core.ViewModel;
using App.Views;
using Ixsavik.Toolkit;

namespace App.Fragments
{
	/// <summary>
	/// Second screen before a battle: the two players face to face with the fights each has won
	/// and lost. It fades in, stays for a moment and then raises AnimationDone.
	/// </summary>
	public class BattleStatsFragment : BaseFragment
	{
		private const string BATTLE_VIEW_MODEL_KEY = "BattleStatsViewModel";
		private const double FADE_DURATION = 0.3;
		private const int ANIMATION_BREAK = 2000;

		private LinearLayout _statsLayout;
		private readonly List<BaseTextView> _textViews = new List<BaseTextView> ();

		public BattleStatsFragment ()
		{
			_viewModelBase = FragmentCache.Instance.GetFragmentParameter (BATTLE_VIEW_MODEL_KEY) as BattleViewModel;
			_baseStyles = BattleViewModel != null ? BattleViewModel.Styles : null;
		}

		public event System.EventHandler AnimationDone;

		private BattleViewModel BattleViewModel {
			get { return _viewModelBase as BattleViewModel; }
		}

		public static BattleStatsFragment NewInstance (BattleViewModel viewModel)
		{
			FragmentCache.Instance.SaveFragmentParameter (BATTLE_VIEW_MODEL_KEY, viewModel);

			return new BattleStatsFragment { Arguments = new Bundle () };
		}

		protected override int LayoutResource {
			get { return Resource.Layout.BattleStatsFragment; }
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView (inflater, container, savedInstanceState);

			_statsLayout = view.FindViewById<LinearLayout> (Resource.Id.battleStatsLayout);

			ShowPlayer (view, BattleViewModel.Model.Player, Resource.Id.battleStatsPlayerName,
				Resource.Id.battleStatsPlayerFightsWon, Resource.Id.battleStatsPlayerFightsWonIcon, Resource.Id.battleStatsPlayerFightsLost, Resource.Id.battleStatsPlayerFightsLostIcon);
			ShowPlayer (view, BattleViewModel.Model.Opponent, Resource.Id.battleStatsOpponentName,
				Resource.Id.battleStatsOpponentFightsWon, Resource.Id.battleStatsOpponentFightsWonIcon, Resource.Id.battleStatsOpponentFightsLost, Resource.Id.battleStatsOpponentFightsLostIcon);

			InitBaseStyles ();
			PerformAnimation ();

			return view;
		}

		/// <summary>
		/// A battle without an opponent yet shows the waiting label and "?" for the counts, as the
		/// open challenges list does.
		/// </summary>
		private void ShowPlayer (View view, BattlePlayer player, int nameId, int fightsWonId, int fightsWonIconId, int fightsLostId, int fightsLostIconId)
		{
			var name = view.FindViewById<BaseTextView> (nameId);
			name.Text = player != null ? player.Displayname : ElectionStrings.Localize ("BattleChallengeLabelWaitingPlayer");
			var fightsWon = view.FindViewById<BaseTextView> (fightsWonId);
			fightsWon.Text = player != null ? player.FightsWon.ToString () : "?";
			var fightsLost = view.FindViewById<BaseTextView> (fightsLostId);
			fightsLost.Text = player != null ? player.FightsLost.ToString () : "?";
			view.FindViewById<ImageView> (fightsWonIconId).SetImageResource (Resource.Drawable.IconBattleFightWon);
			view.FindViewById<ImageView> (fightsLostIconId).SetImageResource (Resource.Drawable.IconBattleFightLost);

			_textViews.AddRange (new [] { name, fightsWon, fightsLost });
		}

		public override void InitBaseStyles ()
		{
			base.InitBaseStyles ();

			_statsLayout.SetBackgroundColor (_baseStyles.ColorBackground.GetValue ());
			foreach (var textView in _textViews)
				textView.SetTextColor (_baseStyles.ColorText.GetValue ());
		}

		private void PerformAnimation ()
		{
			_statsLayout.Alpha = 0f;
			new AnimationHelper ().FadeIn (_statsLayout, null, 1, FADE_DURATION);

			// The break runs off the UI thread and the event is raised back on it, as in
			// BattleLaunchFragment; a fragment detached meanwhile raises nothing.
			ThreadPool.QueueUserWorkItem (o => {
				Thread.Sleep (ANIMATION_BREAK);

				if (Activity == null)
					return;

				Activity.RunOnUiThread (() => {
					if (AnimationDone != null)
						AnimationDone (this, System.EventArgs.Empty);
				});
			});
		}
	}
}
