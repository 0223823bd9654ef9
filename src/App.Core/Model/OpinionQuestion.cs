/*
 * Keeps a static cache of opinion questions and hides those already answered or past their stop
 * date. Fetch replaces the cache from the API, and every read of List prunes it against the
 * AnsweredOpinion rows stored in SQLite. So SetAnswered only needs to save a row and read List
 * again.
 */
using App.Core.Comm;
using Ixsavik.Storage;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace App.Core.Model
{
    public class OpinionQuestion : Question
    {
        private static List<OpinionQuestion> _list;

        public OpinionQuestion() {}

        public DateTime? StopDate { get; set; }

        public static List<OpinionQuestion> List
        {
            get
            {
                Filter();
                return _list;
            }
            protected set
            {
                _list = value;
            }
        }

        private static void Filter()
        {
            // Removal changes the cached list itself, so removed questions stay gone until the
            // next Fetch.
            if (_list == null) _list = new List<OpinionQuestion>();
            // An empty cache returns early and skips the database read.
            if (_list.Count == 0) return;

            var answeredOpinions = AnsweredOpinion.GetList();

            foreach (var answered in answeredOpinions)
            {
                _list.RemoveAll(opinion => opinion.Id == answered.OpinionId);
            }

            // Questions without a StopDate never expire; a question whose StopDate is earlier than
            // the current local time is dropped.
            _list.RemoveAll(opinion => (opinion.StopDate != null) && (opinion.StopDate < DateTime.Now));
        }

        public async static Task<List<OpinionQuestion>> Fetch()
        {
            var opinions = await Api.Instance.GetOpinionQuestions();

            foreach (var opinion in opinions) opinion.Augment();

            // The field is assigned directly and List is then read, so the filter runs before the
            // list is returned.
            _list = opinions;

            return List;
        }

        public static List<OpinionQuestion> SetAnswered(Int32 opinionId)
        {
            var answeredOpinion = new AnsweredOpinion { OpinionId = opinionId };
            answeredOpinion.Save();

            return List;  
        }
    }

    public class AnsweredOpinion
    {
        public AnsweredOpinion() {}

        [AutoIncrement]
        [PrimaryKey]
        public Int32 Id { get; set; }

        public Int32 OpinionId { get; set; }

        public void Save()
        {
            SQLiteManager.SyncConnection.Insert(this);
        }

        public void Delete()
        {
            SQLiteManager.SyncConnection.Delete(this);
        }

        public static List<AnsweredOpinion> GetList()
        {
            return SQLiteManager.SyncConnection.Table<AnsweredOpinion>().ToList();
        }
    }
}
