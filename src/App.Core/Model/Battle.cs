/*
 * Holds one battle between two players, an opener and a closer, each with an optional fight
 * result, and works out which side belongs to the signed-in user. Opponent, OpponentResults,
 * Player and PlayerResults all read User.CurrentUser and compare usernames with OpponentOpener
 * first, then OpponentCloser, so the opener slot wins when both slots match.
 */
using App.Core.Debug;
using System;
using System.Collections.Generic;

namespace App.Core.Model
{
    public class Battle
    {
        /// <summary>
        /// Starts with an empty question list, so callers can add questions without a null check.
        /// </summary>
        public Battle()
        {
            this.Questions = new List<Question>();
        }

        public int Id { get; set; }
        public DateTime Created { get; set; }




        public List<Question> Questions { get; set; }

        public int n_questions { get; set; }

        public BattlePlayer OpponentOpener { get; set; }
        public BattlePlayer OpponentCloser { get; set; }

        public Fight FightOpener { get; set; }
        public Fight FightCloser { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Started once the opener has played.
        /// </summary>
        public bool IsBattleStarted
        {
            get { return this.FightOpener != null; }
        }

        /// <summary>
        /// Returns whichever side's username differs from the current user's, or null when neither
        /// does, for example when both slots are empty or both hold the user.
        /// </summary>
        public BattlePlayer Opponent { 
            get {
                var user = User.CurrentUser;
                if (this.OpponentOpener != null && this.OpponentOpener.Username != user.Username) {
                    return this.OpponentOpener;
                }

                if (this.OpponentCloser != null && this.OpponentCloser.Username != user.Username) {
                    return this.OpponentCloser;
                }

                return null;

            }
        }

        /// <summary>
        /// Uses the same order as Opponent, so FightOpener pairs with OpponentOpener and
        /// FightCloser with OpponentCloser.
        /// </summary>
        public Fight OpponentResults
        {
            get
            {
                var user = User.CurrentUser;
                if (this.OpponentOpener != null && this.OpponentOpener.Username != user.Username)
                {
                    return this.FightOpener;
                }

                if (this.OpponentCloser != null && this.OpponentCloser.Username != user.Username)
                {
                    return this.FightCloser;
                }

                return null;

            }
        }

        public BattlePlayer Player { 
            get {
                var user = User.CurrentUser;
                if (this.OpponentOpener != null && this.OpponentOpener.Username == user.Username) {
                    return this.OpponentOpener;
                }

                if (this.OpponentCloser != null && this.OpponentCloser.Username == user.Username) {
                    return this.OpponentCloser;
                }

                // When the user holds neither slot, builds a new player that uses the username for
                // both names, so Player is never null, unlike PlayerResults.
                return new BattlePlayer(){
                    Username = user.Username,
                    Displayname = user.Username
                };
                
            }
        }

        /// <summary>
        /// Returns null when the user holds neither slot or when the fight for the user's slot is
        /// not set yet.
        /// </summary>
        public Fight PlayerResults
        {
            get
            {
                var user = User.CurrentUser;
                if (this.OpponentOpener != null && this.OpponentOpener.Username == user.Username)
                {
                    return this.FightOpener;
                }

                if (this.OpponentCloser != null && this.OpponentCloser.Username == user.Username)
                {
                    return this.FightCloser;
                }

                return null;

            }
        }


    }
}
