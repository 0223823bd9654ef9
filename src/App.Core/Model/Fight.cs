/*
 * Records a played fight with its scores and bonuses and keeps it in a local SQLite table through
 * the shared synchronous connection until the server takes it. The answer lists are kept in memory
 * only and are not written with the fight row. Syncing posts fights through the Api singleton and
 * deletes each local row once the server accepts it, so a fight that has not been accepted stays
 * stored for a later try.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using Ixsavik.Storage;
using RestSharp;
using App.Core.Comm;

namespace App.Core.Model
{
	public class Fight
	{

        public Fight ()
        {
            // Stamps the fight with the local time at which it is created.
            datetime = DateTime.Now;
            answers = new List<FightAnswer>();
            opinion_answers = new List<FightAnswer>();
        }

        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }
        public DateTime datetime { get; set; }
        public int battle { get; set; }
        public int score { get; set; }
        public int correct_answers { get; set; }
        public int time { get; set; }
        public bool won { get; set; }
        public int answer_bonus { get; set; }
        public int speed_bonus { get; set; }
        /// <summary>
        /// Ignored by SQLite, so these lists are not saved or loaded with the fight row.
        /// </summary>
        [Ignore]
        public List<FightAnswer> answers { get; set; }
        [Ignore]
        public List<FightAnswer> opinion_answers { get; set; }

        public static List<Fight> LoadFights()
        {
            return SQLiteManager.SyncConnection.Table<Fight>().ToList();
        }
      
        /// <summary>
        /// Insert adds a new row every time, so saving the same fight twice stores two rows.
        /// </summary>
        public void Save()
        {
            SQLiteManager.SyncConnection.Insert(this);
        }

        public void Delete()
        {
            SQLiteManager.SyncConnection.Delete(this);
        }

        public async Task SyncToServer()
        {
            try
            {
                // Only a Created status counts as success. Any other status, and any exception
                // other than ApiValidationException, leaves the row in place so it can be sent
                // again.
                var result = await Api.Instance.SaveFight(this);
                if (result.StatusCode == System.Net.HttpStatusCode.Created)
                {
                    Delete();
                }
            }
            catch (Exception e)
            {             
                // A validation failure is treated as final, so the fight is deleted rather than
                // kept for another try.
                if (e is ApiValidationException)
                {
                    Delete();
                }
            }
        }

        public static async Task SyncAllToServer()
        {
            var fightList = LoadFights();
            // Fights are sent one at a time, each awaited before the next, and only those answered
            // with Created are deleted.
            foreach (var fight in fightList)
            {
                var result = await Api.Instance.SaveFight(fight);
                if (result.StatusCode == System.Net.HttpStatusCode.Created)
                {
                    fight.Delete();
                }
            }
        }

	}

    public class FightAnswer
    {
        public FightAnswer()
        {
            IsOpinion = false;
        }
        [AutoIncrement, PrimaryKey]
        public int FightAnswerId { get; set; }
        public int FightId { get; set; }
        public bool IsOpinion { get; set; }

        /// <summary>
        /// Another name for the correct property, so setting either one changes both.
        /// </summary>
        public bool IsCorrect
        {
            set { correct = value; }
            get { return correct;  }
        }

        public int question { get; set; }
        public int score { get; set; }
        public int delay_ms { get; set; }
        public bool correct { get; set; }
        /// <summary>
        /// The four nullable answer fields cover different question types, and each is null when it
        /// does not apply.
        /// </summary>
        public int? answer_multiple { get; set; } //used for multiplechoice
        public bool? answer_boolean { get; set; } //used for boolean
        public float? answer_range { get; set; } //Used for slider
        public int? answer_opinion { get; set; } //Used for opinion

        public void Save()
        {
            SQLiteManager.SyncConnection.Insert(this);
        }

        public void Delete()
        {
            SQLiteManager.SyncConnection.Delete(this);
        }
    }
}
