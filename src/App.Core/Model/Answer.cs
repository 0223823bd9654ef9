/*
 * Holds one stored response of a level attempt and inserts or deletes it in the local SQLite
 * database through the shared async connection; LevelAttemptId links it to its attempt, and
 * IsOpinion keeps opinion answers apart from the others.
 */
using System;
using System.Linq.Expressions;
using SQLite;
using Ixsavik.Storage;
using System.Threading.Tasks;

namespace App.Core.Model
{
	public class Answer
	{
		public Answer()
		{
			IsOpinion = false;
		}

		[AutoIncrement, PrimaryKey]
		public int LevelAttemptAnswerId { get; set; }

		public int LevelAttemptId { get; set; }

		public bool IsOpinion { get; set; }

		public int question { get; set; }

		public int score { get; set; }

		public int delay_ms { get; set; }

		public int? answer_multiple { get; set; }

		public bool? answer_boolean { get; set; }

		public float? answer_range { get; set; }

		public int? answer_opinion { get; set; }

		public async Task Save()
		{
			// This always inserts, so saving the same answer twice stores two rows.
			await SQLiteManager.AsyncConnection.InsertAsync(this);
		}

		/// <summary>
		/// Deletes the answer.
		/// </summary>
		public async Task Delete()
		{
			await SQLiteManager.AsyncConnection.DeleteAsync(this);
		}
	}
}
