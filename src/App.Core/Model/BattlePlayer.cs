/*
 * Describes one player in a battle list and turns the BattleAction string into flags for what the
 * user may do with that player.
 */
namespace App.Core.Model
{
    public class BattlePlayer
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Displayname { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int FightsWon { get; set; }
        public int FightsLost { get; set; }
        /// <summary>
        /// Compared exactly with "new", "existing" and "forbidden"; any other value, including
        /// null, makes all three flags false.
        /// </summary>
        public string BattleAction { get; set; }
        public int BattleId { get; set; } 


        public bool PlayerCanChallenge
        {
            get
            {
                return BattleAction == "new";
            }
        }

        public bool PlayerCanPlay
        {
            get
            {
                return BattleAction == "existing";
            }
        }

        public bool PlayerMustWait
        {
            get
            {
                return BattleAction == "forbidden";
            }
        }

        /// <summary>
        /// True when the user can act now, by challenging or playing; a "forbidden" player counts
        /// as having no action.
        /// </summary>
        public bool BattleActionExists
        {
            get
            {
                return this.PlayerCanPlay || this.PlayerCanChallenge;
            }
        }



    }
}
