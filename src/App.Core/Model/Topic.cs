/*
 * Holds a topic's data and fetches its levels, per-level states, ranking and the full topic list
 * through the shared Api instance. FetchLevels stores the fetched levels on the object.
 * FetchLevelStates then walks those stored Levels, so FetchLevels, or an assignment to Levels, has
 * to come first.
 */
using System.Collections.Generic;
using App.Core.Comm;
using System.Threading.Tasks;
using App.Core.Styles;
using System;

namespace App.Core.Model {
    public class Topic {
        public Topic ()
        {
        }
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Scheme { get; set; }

        public string Image { get; set; }

        public bool IsNew { get; set; }

        public List<Level> Levels { get; set; }

		public string DisplayName
		{
			get
			{
				return Name == null ? string.Empty : Name;
			}
		}

        public BaseStyles GetSchema()
        {
            return BaseStyles.GetSchema(Scheme);
        }

        public async Task<List<Level>> FetchLevels()
        {
            // Replaces any previously held level list with the one from the fetched topic.
            Levels = (await Api.Instance.GetTopic(Id)).Levels;
            return Levels;
        }

        public async Task<List<LevelAchievement>> FetchLevelStates()
        {
            var achievements = new List<LevelAchievement>();
            var levelStates = await Api.Instance.GetLevelStates(Id);
            // The first level is kept so that it is playable whatever its stored state says.
            var firstLevel = Levels.Count > 0 ? Levels[0] : null;
            LevelAchievement prev = null;
            foreach (var level in Levels)
            {
                // States are matched to levels by level id, not by position, and a level with no
                // stored state gets a fresh achievement. The result therefore has one entry per
                // level, in level order.
                var levelAchievement = levelStates.Find(a => a.Level == level.Id) ?? new LevelAchievement();
                levelAchievement.Level = level.Id;
                // A later level is playable only when the level before it is Achieved. For
                // example, if only level 1 is Achieved, levels 1 and 2 are playable and level 3 is
                // not.
                levelAchievement.CanPlay = level == firstLevel || (prev != null && prev.Achieved);
                prev = levelAchievement;
                achievements.Add(levelAchievement);
            }
            return achievements;
        }

        public async Task<Ranking> FetchRanking(string filterName = "", string filterValue = "")
        {
            return await Api.Instance.GetRanking(Id, filterName, filterValue);
        }

        public static async Task<List<Topic>> FetchAll()
        {
            return await Api.Instance.GetTopics();
        }
    }
}
