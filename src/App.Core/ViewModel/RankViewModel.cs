/*
 * Wraps one ranking entry, flags whether it is the current user's own row, and formats it as
 * position, username and score.
 */
namespace App.Core.ViewModel
{
	public class RankViewModel
	{
		public RankViewModel (Model.UserRank model, bool isCurrentUser)
		{
			Model = model;
			IsCurrentUser = isCurrentUser;
		}

		public Model.UserRank Model { get; set; }
		public bool IsCurrentUser { get; set; }

		public override string ToString ()
		{
			return string.Format ("{0} {1} {2}", Model.Position, Model.User.Username, Model.Score);
		}
	}
}
