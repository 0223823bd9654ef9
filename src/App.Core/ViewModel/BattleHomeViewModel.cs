/*
 * Loads the player's battle challenges and records whether any of them are new. Local fights are
 * pushed to the server first, then the challenge list is fetched and each battle is wrapped in a
 * BattleOpenChallengeViewModel, newest first. A "has new challenges" flag is kept in local
 * storage. SetLastChallengeViewTime stores the time that the next load passes to every challenge
 * view model, and clears that flag. A nonzero JumpToResult set before a load makes the load finish
 * by navigating to that battle's result.
 */
using App.Core.Comm;
using App.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using App.Core.Styles;

namespace App.Core.ViewModel
{
    public class BattleHomeViewModel : BattleViewModelBase
	{
        private List<BattleOpenChallengeViewModel> _battlePlayerChallengeViewModels;
		bool _isLoading;

		public BattleHomeViewModel()
		{
			// The same schema is assigned to the shared BaseStyles.CurrentBattleSchema as well as
			// to this view model's Styles.
			Styles = BaseStyles.CurrentBattleSchema = BaseStyles.GetSchema ("green", "red");
		}

        public bool ScrollToChallenges { get; set; }
        public int JumpToResult { get; set; }
        public bool IsChallengeView { get; set; }

		public List<BattleOpenChallengeViewModel> BattleChallengeViewModels
		{
			get { return _battlePlayerChallengeViewModels; }
			set
			{
				_battlePlayerChallengeViewModels = value;
				RaisePropertyChanged(() => BattleChallengeViewModels);
			}
		}

		public int ChallengesCount
		{
			// Counts only entries where the current player is not the challenger; the list stays
			// null until LoadBattleMode has assigned it.
			get { return BattleChallengeViewModels.Where(x => x.IsCurrentPlayerChallenger == false).Count(); }
		}

        public override RelayCommand LoadDataCommand
        {
            get
            {
                // The command is created on first access and cached in _loadDataCommand, so every
                // binding gets the same instance.
                return _loadDataCommand ?? (_loadDataCommand =
                    new RelayCommand(async () => await LoadBattleMode()));
            }
        }

		private async System.Threading.Tasks.Task LoadBattleMode()
		{
			// A load already in progress is not started again; IsBusy is set only on the first.
			if (IsBusy || _isLoading)
			{
				return;
			}
			_isLoading = true;

			ErrorMessage = null;
			IsReady = false;

            if (IsFirstLoad)
            {
                IsBusy = true;
            }

			try
			{
				// Non-members end up in the catch block below through
				// RegistrationRequiredException, so nothing is synced or fetched for them.
				if (!User.CurrentUser.IsValidMember)
				{
					throw new RegistrationRequiredException();
				}

				// The challenge list is requested only after this upload of local fights has
				// completed.
				await Fight.SyncAllToServer();

				// This stored time is read before the list is built and handed unchanged to every
				// challenge view model.
				var updateTime = LocalStorageHelper.GetChallengesUpdateDateTime();
				var battles = await Api.Instance.GetBattleChallenges();
				var battlePlayerChallengeViewModels = new List<BattleOpenChallengeViewModel>();
				var hasNewChallenges = false;

				// add data to view model
				foreach (Battle battle in battles.OrderByDescending(x => x.Created))
				{
					BattleOpenChallengeViewModel challengeViewModel = new BattleOpenChallengeViewModel(battle, updateTime);

					if (challengeViewModel.IsNewChallenged)
						hasNewChallenges = true;

					battlePlayerChallengeViewModels.Add(challengeViewModel);
				}

				// Stored as true if at least one challenge was new, and false otherwise, including
				// when the server returns no battles.
				LocalStorageHelper.AddHasNewChallengesFlag(hasNewChallenges);
				BattleChallengeViewModels = battlePlayerChallengeViewModels;

				// we are coming from a battle screen and want navigate to results
				if (JumpToResult > 0)
				{
					NavigateBattleResultId = JumpToResult;
					NavigateToBattleResultByIdCommand.Execute(null);
					JumpToResult = 0;
				}

				IsReady = true;
				IsBusy = false;
				IsFirstLoad = false;
			}
			catch (Exception ex)
			{
				// IsReady stays false and IsFirstLoad stays true on failure, so the next attempt
				// sets IsBusy again.
				IsBusy = false;
				RetryCommand = null;
				HandleException (ex);
			}
			// Cleared after both the success and the failure path, so a failed load never blocks
			// the next one.
			_isLoading = false;
		}

		public void SetLastChallengeViewTime()
		{
			LocalStorageHelper.AddChallengeUpdateDateTime (DateTime.Now);
			LocalStorageHelper.AddHasNewChallengesFlag (false);
		}
	}
}
