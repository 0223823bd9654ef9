/*
 * Adapts a BattlePlayer for display in a player list. It exposes the player's battle id, name and
 * win and loss counts, the counts as strings. Localized subtitle and button text are chosen from
 * the player's PlayerMustWait, PlayerCanPlay and PlayerCanChallenge flags. The isFacebook flag
 * given at construction replaces the subtitle with the display name. It also turns on the waiting
 * comment when neither button applies.
 */
using App.Core.Model;

namespace App.Core.ViewModel
{
    public class BattlePlayerViewModel : BattleViewModelBase
    {
        private BattlePlayer _battlePlayer;
        private bool _isFacebook;

		public BattlePlayerViewModel(BattlePlayer battlePlayer, bool isFacebook = false)
        {
            _battlePlayer = battlePlayer;
            _isFacebook = isFacebook;
        }

        public int BattleId
        {
            get { return _battlePlayer.BattleId; }
        }

        public string Username
        {
            get { return _battlePlayer.Username; }
        }

        public string FightWon
        {
            get { return _battlePlayer.FightsWon.ToString(); }
        }

        public string FightLost
        {
            get { return _battlePlayer.FightsLost.ToString(); }
        }

        public string Text
        {
            get
            {
                // For Facebook entries the display name is used. Otherwise the order is: must-wait
                // (the same string as FacebookWaitingComment), then can-play, then the default
                // subtitle.
                if (_isFacebook)
                    return _battlePlayer.Displayname;

                if (_battlePlayer.PlayerMustWait)
                    return ElectionStrings.Localize("BattleFacebookWaitingCommentText");
                else if (_battlePlayer.PlayerCanPlay)
					return ElectionStrings.Localize("BattleChallengeLabelChallenged");
                else
					return ElectionStrings.Localize("BattleSearchViewPlayerSubtitle");
		    }
        }

        public bool DisplayPlayButton
        {
            get { return _battlePlayer.PlayerCanPlay; }
	    }

        public bool DisplayChallengeButton
        {
            get { return _battlePlayer.PlayerCanChallenge; }
        }

        public bool DisplayFacebookWaitingComment
        {
            // True only for Facebook entries that offer neither a challenge nor a play action.
            get { return _isFacebook && !DisplayChallengeButton && !DisplayPlayButton; }
        }

		public string ButtonTitle
		{
			get
			{
				// Challenge wins over play when both flags are set; with neither flag set the
				// button title is empty.
				if (DisplayChallengeButton)
					return ElectionStrings.Localize("BattleButtonChallenge").ToUpperInvariant();
				else if (DisplayPlayButton)
					return ElectionStrings.Localize("BattleButtonPlay").ToUpperInvariant();
                else
                    return string.Empty;
			}
		}

        public string FacebookWaitingComment
        {
            get { return ElectionStrings.Localize("BattleFacebookWaitingCommentText"); }
        }
    }
}
