/*
 * Extends the quiz score bar with the opponent's score. It inflates its own layout, finds the
 * opponent field there and shows a dash until the first update. UpdateColors recolours that field
 * along with the base bar. UpdateOpponentScore hands the change to the base UpdateNumber and then
 * stores the new score.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using App.Core.Styles;

namespace App.Views
{
	/// <summary>
	/// The score bar of a battle: the quiz bar with the opponent's score beside the player's.
	/// </summary>
	public class BattleScoreToolbar : ScoreToolbar
	{
		int _opponentScore;

		public BattleScoreToolbar (Context context) : base (context)
		{
		}

		public BattleScoreToolbar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public BattleScoreToolbar (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
		}

		public BaseTextView OpponentScoreValue { get; private set; }

		protected override int LayoutResource {
			get { return Resource.Layout.BattleScoreToolbarLayout; }
		}

		protected override void OnViewInflated (View view)
		{
			OpponentScoreValue = view.FindViewById<BaseTextView> (Resource.Id.toolbarOpponentScoreValue);
			OpponentScoreValue.Text = "-";
		}

		public override void UpdateColors (BaseStyles styles)
		{
			base.UpdateColors (styles);
			OpponentScoreValue.SetTextColor (styles.ColorText.GetValue ());
		}

		public void UpdateOpponentScore (int score, BaseStyles styles, bool animated)
		{
			// The stored value goes in before it is overwritten, so UpdateNumber gets the last
			// score shown as its start. On the first call that start is 0, the field's default,
			// even though the view shows a dash.
			UpdateNumber (OpponentScoreValue, _opponentScore, score, styles, animated);
			_opponentScore = score;
		}
	}
}
