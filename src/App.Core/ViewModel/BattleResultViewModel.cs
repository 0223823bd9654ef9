/*
 * Presents one battle's outcome for the player and the opponent. A view model built from a Battle
 * is ready at once. One built from a result id fetches the battle through LoadDataCommand and
 * Api.Instance.GetBattle. Scores are score plus both bonuses, and percentages are correct answers
 * over n_questions. The Won, Lost or Waiting state decides which localized, upper-cased title,
 * history and share text is returned. Most getters read Model without a null check, so they need
 * Model to be set.
 */
using App.Core.Comm;
using App.Core.Model;
using App.Core.ViewModel;
using System;
using GalaSoft.MvvmLight.Command;

namespace App.Core.ViewModel
{
	public class BattleResultViewModel : BattleViewModelBase
	{
	    private Battle _model;
        /// <summary>
        /// Waiting means the opponent's results are not present yet, whatever the player's own
        /// results say.
        /// </summary>
        public enum BattleResult {Won, Lost, Waiting};

        public BattleResultViewModel (Battle model)
		{
			Model = model;
            IsReady = true;
		}

		/// <summary>
		/// Model stays null and IsReady false until LoadBattleResultAsync succeeds.
		/// </summary>
		public BattleResultViewModel (int resultId)
		{
			BattleResultId = resultId;
		}

		public int BattleResultId { get; set; }

		public Battle Model
		{
			get { return _model; }
			set
			{
				// Change notification is raised only when a different reference is assigned.
				if (_model != value) 
				{
					_model = value;
					RaisePropertyChanged("Model");
				}
			}
		}

        public override RelayCommand LoadDataCommand
        {
            get
            {
                return _loadDataCommand ?? (_loadDataCommand =
                    new RelayCommand(async () => await LoadBattleResultAsync()));
            }
        }

		private async System.Threading.Tasks.Task LoadBattleResultAsync()
		{
			// A BattleResultId of 0 means nothing to fetch; this is always the case for the
			// constructor that takes a Battle, so there the command does nothing.
			if (BattleResultId != 0) 
			{
				try 
				{
					IsBusy = true;

					Model = await Api.Instance.GetBattle (BattleResultId, string.Empty);
                    IsReady = true;
                }
				catch (Exception ex) 
				{
                    // On failure the retry action is this same load command, so retrying repeats
                    // the fetch. IsBusy is cleared afterwards on both paths.
                    RetryCommand = LoadDataCommand;
					HandleException (ex);
				}

				IsBusy = false;	
			}
		}

		// BattleResultHistoryViewModel
		public int TotalNumberOfQuestions 
		{
			get { return Model.n_questions; }
		}

		public int PlayerCorrectQuestions 
		{
			get 
            {
                if (Model.PlayerResults == null)
                    return 0;

                return Model.PlayerResults.correct_answers; 
            }
		}

		public int PlayerScore {
			get 
			{
                if (Model.PlayerResults == null)
                    return 0;

				// Example: score 80 + answer_bonus 10 + speed_bonus 5 gives 95.
				return Model.PlayerResults.score + Model.PlayerResults.answer_bonus + Model.PlayerResults.speed_bonus; 
			}
		}

		public int PlayerSucceedPercentage {
			get {
                if (Model.PlayerResults == null)
                    return 0;

				// The float result is truncated toward zero by the int cast: 7 of 10 gives 70, and
				// 2 of 3 gives 66.666… which becomes 66.
				return (int)(((float)PlayerCorrectQuestions / (float)TotalNumberOfQuestions) * 100f); 
			}
		}

		public BattlePlayer Player {
			get { return Model.Player; }
		}

		// BattleInfoViewModel
		public bool PlayerHasSpeedBonus {
			get { return Model.PlayerResults != null && Model.PlayerResults.speed_bonus > 0; }
		}

		public bool PlayerHasAnswerBonus {
			get { return Model.PlayerResults != null && Model.PlayerResults.answer_bonus > 0; }
		}

		public bool PlayerHasBonus {
			get { return PlayerHasAnswerBonus || PlayerHasSpeedBonus; }
		}

        public BattleResult PlayerBattleResult {
            get { 
                // waiting
                if (!HasOpponentResult)
                    return BattleResult.Waiting;

                // player won
                if (Model.PlayerResults != null && Model.PlayerResults.won)
                    return BattleResult.Won;

                // player lost
                return BattleResult.Lost;
            }
        }
		
		public bool PlayerCanExecuteAction
		{
			get
            {
				// True only when an opponent exists and has BattleActionExists set.
				return Opponent != null && Opponent.BattleActionExists;
			}
		}
		
		public string PlayerBattleResultTitle {
			get 
			{
				if (PlayerBattleResult == BattleResult.Won)
					return ElectionStrings.Localize ("BattleResultPlayerTitleWon").ToUpper ();
				else if (PlayerBattleResult == BattleResult.Lost)
					return ElectionStrings.Localize ("BattleResultPlayerTitleLost").ToUpper ();
				else
				return ElectionStrings.Localize("BattleResultPlayerTitleWaiting").ToUpper();
			}
		}

		public string PlayerBattleResultTitlePrefix {
			get {
                if (PlayerBattleResult == BattleResult.Waiting)
					return ElectionStrings.Localize("BattleResultPlayerTitlePrefixWaiting").ToUpper();
				else
					return ElectionStrings.Localize ("BattleResultPlayerTitlePrefix").ToUpper ();
			}
		}

		public string PlayerBattleHistoryScoreText {
			get {
				// The localized format receives PlayerScore as {0} and OpponentScore as {1}; while
				// waiting the text is empty.
				if (PlayerBattleResult == BattleResult.Won)
					return string.Format (ElectionStrings.Localize ("BattleResultHistoryTextWon"), PlayerScore, OpponentScore);
				else if (PlayerBattleResult == BattleResult.Lost)
					return string.Format (ElectionStrings.Localize ("BattleResultHistoryTextLost"), PlayerScore, OpponentScore);
			    return string.Empty;
			}
		}


		public string PlayerBattleShareMessage
		{
			get {
				string retValue = string.Empty;
				// A won message is formatted with the player's score and the opponent's display
				// name, a lost message with the display name only. While waiting the message is
				// empty.
				if(PlayerBattleResult == BattleResult.Won)
				{
				    Console.WriteLine(ElectionStrings.Localize("SocialMessageBattleResultWon"));
					retValue = string.Format(ElectionStrings.Localize("SocialMessageBattleResultWon"), PlayerScore.ToString(), Opponent.Displayname.ToString());
				}
				else if(PlayerBattleResult == BattleResult.Lost)
				{
				    Console.WriteLine(ElectionStrings.Localize("SocialMessageBattleResultLost"));
			        retValue = string.Format(ElectionStrings.Localize("SocialMessageBattleResultLost"), Opponent.Displayname.ToString());
				}

				return retValue;
			}
		}

		public string PlayerBattleResultBonus {
			get {
				// Answer bonus takes precedence, so only one bonus label is shown even when both
				// bonuses are positive.
				if (PlayerHasAnswerBonus)
					return ElectionStrings.Localize ("BattleResultBonusAnswer").ToUpper ();
				else if (PlayerHasSpeedBonus)
					return ElectionStrings.Localize ("BattleResultBonusSpeed").ToUpper ();
                else
                    return string.Empty;
			}
		}

		public string PlayerBattleResultActionPlay {
		    get { return ElectionStrings.Localize ("BattleButtonPlay").ToUpper (); }
		}

		public string PlayerBattleResultActionChallenge {
		    get { return ElectionStrings.Localize ("BattleButtonChallenge").ToUpper (); }
		}

		public string PlayerBattleResultActionForbidden {
            get { return ElectionStrings.Localize ("BattleNoAction").ToUpper (); }
		}

		// BattleResultViewModel
		public bool HasOpponent
		{
			get { return Model.Opponent != null; }
		}

		public bool HasOpponentResult
		{
			get { return Model.OpponentResults != null; }
		}
		
		public int OpponentCorrectQuestions
		{
			get 
            {
                if (Model.OpponentResults == null)
                    return 0;

                return Model.OpponentResults.correct_answers;
            }
		}

		public int OpponentSucceedPercentage
		{
			get 
			{
                if (Model.OpponentResults == null)
                    return 0;

				// Truncated the same way as PlayerSucceedPercentage, so 2 of 3 gives 66.
				return (int)(((float)OpponentCorrectQuestions / (float)TotalNumberOfQuestions) * 100f);
			}
		}
		
		public int OpponentScore
		{
			get 
			{
                if (Model.OpponentResults == null)
                    return 0;

                return Model.OpponentResults.score + Model.OpponentResults.answer_bonus + Model.OpponentResults.speed_bonus; 
			}
		}
		
		public BattlePlayer Opponent
		{
			get { return Model.Opponent; }
		}

		public bool OpponentHasSpeedBonus
		{
			get { return Model.OpponentResults != null && Model.OpponentResults.speed_bonus > 0; }
		}
		
		public bool OpponentHasAnswerBonus
		{
			get { return Model.OpponentResults != null && Model.OpponentResults.answer_bonus > 0; }
		}
		
		public bool OpponentHasBonus
		{
			get { return OpponentHasSpeedBonus || OpponentHasAnswerBonus; }
		}
		
		public BattleResult OpponentBattleResult
		{
			get 
            { 
                // waiting
                if (!HasOpponentResult)
                    return BattleResult.Waiting;

                // opponent won
                if (Model.OpponentResults.won)
                    return BattleResult.Won;

                // opponent lost
                return BattleResult.Lost;
            }
		}

		public string OpponentBattleResultTitle {
			get {
				// Empty while waiting; the waiting text comes from OpponentBattleResultTextWaiting
				// instead.
				if (OpponentBattleResult == BattleResult.Won)
					return ElectionStrings.Localize ("BattleResultOpponentTitleWon").ToUpper ();
				else if (OpponentBattleResult == BattleResult.Lost)
					return ElectionStrings.Localize ("BattleResultOpponentTitleLost").ToUpper ();
                else
                    return string.Empty;
			}
		}

		public string OpponentBattleResultBonus {
			get {
				// As with the player, the answer bonus label wins over the speed bonus label.
				if (OpponentHasAnswerBonus)
					return ElectionStrings.Localize ("BattleResultBonusAnswer").ToUpper ();
				else if (OpponentHasSpeedBonus)
					return ElectionStrings.Localize ("BattleResultBonusSpeed").ToUpper ();
                else
                    return string.Empty;
			}
		}

		public string OpponentBattleResultTextWaiting {
			get { return ElectionStrings.Localize ("BattleResultTextWaiting"); }
		}
	}
}
