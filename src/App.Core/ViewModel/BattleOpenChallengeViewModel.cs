/*
 * Wraps one battle for display among open challenges, turning its opponent, creation time and
 * player roles into localized text and flags. When there is no opponent, the text falls back to a
 * waiting label or "?". The timestamp passed in marks which challenges count as new since the
 * previous load.
 */
using System;

namespace App.Core.ViewModel
{
    public class BattleOpenChallengeViewModel : BattleViewModelBase
    {
        Model.Battle _battle;
        DateTime _lastLoadingTimestamp;

        public BattleOpenChallengeViewModel(Model.Battle battle, DateTime lastLoadingTimestamp)
        {
            _battle = battle;
            _lastLoadingTimestamp = lastLoadingTimestamp;
        }

        public int BattleId { get { return _battle.Id; } }

        public DateTime ChallengeTime { get { return _battle.Created; } }

        public string OpponentName { get {
                return _battle.Opponent != null ? _battle.Opponent.Displayname : ElectionStrings.Localize ("BattleChallengeLabelWaitingPlayer");
            }
        }

        public string OpponentFightWon { get {
                return _battle.Opponent != null ? _battle.Opponent.FightsWon.ToString () : "?";
            }
        }

        public string OpponentFightLost { get {
                return _battle.Opponent != null ? _battle.Opponent.FightsLost.ToString () : "?";
            }
        }
        
        /// <summary>
        /// With no OpponentCloser the BattleChallengeLabelRandom text is shown; otherwise the text
        /// depends on the battle's age and the player's role.
        /// </summary>
        public string EllapsedTimeText { get {
                if (_battle.OpponentCloser == null) {
                    return ElectionStrings.Localize ("BattleChallengeLabelRandom");
                }

                return formatEllapsedTimeWithOpponentText (_battle);
            }
        }

        public bool IsCurrentPlayerChallenger { get { return _battle.OpponentOpener.Id == _battle.Player.Id;} }

        /// <summary>
        /// A challenge is new only if it was created after the last load and was not opened by the
        /// current player.
        /// </summary>
        public bool IsNewChallenged { get { return _battle.Created > _lastLoadingTimestamp && !IsCurrentPlayerChallenger; } }

        private string formatEllapsedTimeWithOpponentText(Model.Battle battle) 
        {
            // Measured against local time. For example, an age of 3h20m gives Hours 3, 40 minutes
            // gives the "now" label, and 26 hours gives Days 1.
            TimeSpan time = DateTime.Now - battle.Created;
            bool isChallenger = loggedInPlayerIsChallenger (battle);

            // The hour label is used for ages from one hour up to just under a day; anything
            // shorter falls through to the "now" label.
            if (time.Days == 0) {
                if (time.Hours > 0) {
                    string resourceKey = isChallenger ? "BattleChallengeLabelChallengerHour" : "BattleChallengeLabelChallengedHour";

                    return string.Format (ElectionStrings.Localize (resourceKey), time.Hours);
                }

                return isChallenger ? ElectionStrings.Localize ("BattleChallengeLabelChallengerNow") 
                    : ElectionStrings.Localize ("BattleChallengeLabelChallengedNow");
                
            }

            // Only whole days are counted, so 1 day 23 hours still formats as 1.
            string resourceKeyDay = isChallenger ? "BattleChallengeLabelChallengerDay" : "BattleChallengeLabelChallengedDay";

            return string.Format (ElectionStrings.Localize (resourceKeyDay), time.Days);
        }

        private bool loggedInPlayerIsChallenger(Model.Battle battle) 
        {
            return battle.OpponentOpener == battle.Player;
        }
    }
}
