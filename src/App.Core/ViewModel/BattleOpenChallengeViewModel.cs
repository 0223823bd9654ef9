using System;

namespace App.Core.ViewModel
{
    /// <summary>
    /// Wraps one open battle for display; the loading timestamp decides whether the challenge
    /// counts as new.
    /// </summary>
    public class BattleOpenChallengeViewModel : BattleViewModelBase
    {
        Model.Battle _battlePlayer;
        DateTime _lastLoadingTimestamp;

        public BattleOpenChallengeViewModel(Model.Battle battle, DateTime lastLoadingTimestamp)
        {
            _battlePlayer = battle;
            _lastLoadingTimestamp = lastLoadingTimestamp;
        }

        public int BattleId { get { return _battlePlayer.Id; } }

        public DateTime ChallengeTime { get { return _battlePlayer.Created; } }

        /// <summary>
        /// With no opponent yet, a waiting-player label is shown and the win and loss counts show
        /// "?".
        /// </summary>
        public string OpponentName { get {
                return _battlePlayer.Opponent != null ? _battlePlayer.Opponent.Displayname : ElectionStrings.Localize ("BattleChallengeLabelWaitingPlayer");
            }
        }

        public string OpponentFightWon { get {
                return _battlePlayer.Opponent != null ? _battlePlayer.Opponent.FightsWon.ToString () : "?";
            }
        }

        public string OpponentFightLost { get {
                return _battlePlayer.Opponent != null ? _battlePlayer.Opponent.FightsLost.ToString () : "?";
            }
        }
        
        public string EllapsedTimeText { get {
                // No closer means the challenge is random, so no elapsed time is shown.
                if (_battlePlayer.OpponentCloser == null) {
                    return ElectionStrings.Localize ("BattleChallengeLabelRandom");
                }

                return formatEllapsedTimeWithOpponentText (_battlePlayer);
            }
        }

        /// <summary>
        /// Compares ids, unlike loggedInPlayerIsChallenger, which compares the objects themselves.
        /// </summary>
        public bool IsCurrentPlayerChallenger { get { return _battlePlayer.OpponentOpener.Id == _battlePlayer.Player.Id;} }

        /// <summary>
        /// New only if created after the last load and made by someone else.
        /// </summary>
        public bool IsNewChallenged { get { return _battlePlayer.Created > _lastLoadingTimestamp && !IsCurrentPlayerChallenger; } }

        private string formatEllapsedTimeWithOpponentText(Model.Battle battle) 
        {
            // Local clock minus Created; e.g. 1 day 3 hours reads as a day label with 1, and 0
            // days 2 hours reads as an hour label with 2.
            TimeSpan time = DateTime.Now - battle.Created;
            bool isChallenger = loggedInPlayerIsChallenger (battle);

            // Under one hour on the same day falls through to the "now" labels.
            if (time.Days == 0) {
                if (time.Hours > 0) {
                    string resourceKey = isChallenger ? "BattleChallengeLabelChallengerHour" : "BattleChallengeLabelChallengedHour";

                    return string.Format (ElectionStrings.Localize (resourceKey), time.Hours);
                }

                return isChallenger ? ElectionStrings.Localize ("BattleChallengeLabelChallengerNow") 
                    : ElectionStrings.Localize ("BattleChallengeLabelChallengedNow");
                
            }

            string resourceKeyDay = isChallenger ? "BattleChallengeLabelChallengerDay" : "BattleChallengeLabelChallengedDay";

            return string.Format (ElectionStrings.Localize (resourceKeyDay), time.Days);
        }

        private bool loggedInPlayerIsChallenger(Model.Battle battle) 
        {
            return battle.OpponentOpener == battle.Player;
        }
    }
}
