using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Comm;
using Ixsavik.Storage;
using RestSharp;
using SQLite;

namespace App.Core.Model
{
	/// <summary>
	/// One attempt at a level, stored as a row in the local database; the answer lists are kept in
	/// the Answer table and filled from it.
	/// </summary>
	public class LevelAttempt
	{
		public LevelAttempt ()
		{
			datetime = DateTime.Now;
			answers = new List<Answer> ();
			opinion_answers = new List<Answer> ();
		}

		[AutoIncrement, PrimaryKey]
		public int Id { get; set; }

		public DateTime datetime { get; set; }

		public int level { get; set; }

		public int score { get; set; }

		[Ignore]
		public List<Answer> answers { get; set; }

		[Ignore]
		public List<Answer> opinion_answers { get; set; }

		public void LoadAnswers()
		{
			// An Id of 0 means the attempt was never inserted, so there are no rows to load and
			// the in-memory list is kept as it is.
			if (this.Id == 0)
				return;

			this.answers =
				SQLiteManager.SyncConnection.Table<Answer>().
					Where(
						a => a.LevelAttemptId == this.Id && a.IsOpinion == false).ToList();
		}

		public void LoadOpinions()
		{
			if (this.Id == 0)
				return;

			this.opinion_answers =
				SQLiteManager.SyncConnection.Table<Answer>().
					Where(
						a => a.LevelAttemptId == this.Id && a.IsOpinion == true).ToList();
		}

		public static List<LevelAttempt> LoadLevelAttempts()
		{
			List<LevelAttempt> attempts = SQLiteManager.SyncConnection.Table<LevelAttempt>().ToList();
			foreach (LevelAttempt attempt in attempts) {
				attempt.LoadAnswers();
				attempt.LoadOpinions();
			}

			return attempts;
		}

		/// <summary>
		/// Insert the level attempt into the local DB
		/// This method should be used within an async function
		/// The returned task must be await before returning to wait for the attempt to be saved.
		/// </summary>
		public async Task Save ()
		{
			// Insert first so the auto-increment Id is set; answers are linked to the attempt by
			// LevelAttemptId.
			await SQLiteManager.AsyncConnection.InsertAsync (this);

			if (answers != null)
				foreach (Answer answer in answers) {
					answer.LevelAttemptId = Id;
					await answer.Save ();
				}

			if (opinion_answers != null)
				foreach (Answer opinion in opinion_answers) {
					opinion.LevelAttemptId = Id;
					await opinion.Save ();
				}
		}

		/// <summary>
		/// Delete the specified instance from local storage.
		/// This method should be used within an async function.
		/// The returned task must be await before returning to delete this before continuing with the program.
		/// </summary>
		public async Task Delete ()
		{
			// The answer rows are removed before the attempt row so that no answers are left
			// without their attempt.
			foreach (Answer answer in this.answers)
				await answer.Delete ();

			foreach (Answer answer in this.opinion_answers)
				await answer.Delete ();

			await SQLiteManager.AsyncConnection.DeleteAsync (this);
		}

		public static async Task SyncToServer ()
		{
			// Each attempt is loaded with both answer lists so that the serialized body carries
			// them.
			List<LevelAttempt> attempts = LoadLevelAttempts ();

			//Sync attempt by attempt since the log of answser could get big
			foreach (LevelAttempt attempt in attempts) {
				// An attempt the server took or refused is deleted, so a refused one does not hold
				// back the ones after it; any other failure throws, which stops the loop: the
				// current attempt and the ones after it stay stored, to be sent again on the next
				// sync.
				try {
					await Api.Instance.SaveLevelAttempt (attempt);
				} catch (ApiValidationException) {
				}

				//Mark the attempt as synced.
				await attempt.Delete ();
			}
		}
	}
}
