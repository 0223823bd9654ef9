/*
 * Plain data holders for a ranking result: a top list, the current user's entry, and the entries
 * above and below it, each pairing position and score with user details.
 */
using System.Collections.Generic;

namespace App.Core.Model
{
	public class Ranking
	{
		public Ranking()
		{

		}

		public List<UserRank> Below { get; set; }
		public List<UserRank> Top { get; set; }
		/// <summary>
		/// May be null; RankingViewModel then flags no row and leaves its neighbour list empty.
		/// </summary>
		public UserRank User { get; set; }
		public List<UserRank> Above { get; set; }
	}

	public class UserRank
	{
		public UserRank()
		{

		}
		public int Position { get; set; }
		public double Score { get; set; }
		public UserInfo User { get; set; }

	}

	public class UserInfo
	{
		public UserInfo()
		{

		}
		public string Id { get; set; }
		public string Username { get; set; }
		public string Displayname { get; set; }

	}
}
