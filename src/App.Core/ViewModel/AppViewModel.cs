/*
 * Loads the logged-in player and counts how many of their open battle challenges have already
 * started, exposing that count as a bindable property. The load command runs the work
 * asynchronously: it clears the old error, initialises the user, fetches the challenges and sets
 * IsReady on success. Any exception is passed to HandleException instead.
 */
using System;
using App.Core.Comm;
using App.Core.Model;

namespace App.Core.ViewModel
{
    public class AppViewModel : ViewModelBase
    {
        #region Data items
        int currentChallengeCount;
        #endregion
        public AppViewModel()
        {
        }

        public int CurrentChallengedCount {
            get { return currentChallengeCount;}
            // Every set raises a change notification, including each increment during loading.
            set { currentChallengeCount = value;
                RaisePropertyChanged(() => CurrentChallengedCount);}
        }

        public override GalaSoft.MvvmLight.Command.RelayCommand LoadDataCommand {
            get {
                // The command is built on first access and cached in _loadDataCommand, so every
                // later read returns the same instance.
                return _loadDataCommand ?? (_loadDataCommand = new GalaSoft.MvvmLight.Command.RelayCommand(async () => await ExecuteLoadUser()));
            }
        }

        protected async System.Threading.Tasks.Task ExecuteLoadUser()
        {
            // Clearing first keeps an error from an earlier failed load from showing after a
            // retry.
            ErrorMessage = null;
            try
            {
                await LoadBattleModeAsync ();
                // Only reached when loading did not throw, so a failed load leaves IsReady as it
                // was.
                IsReady = true;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        async System.Threading.Tasks.Task LoadBattleModeAsync()
        {
            // Counts battles that have started among those open for the logged-in player, who is
            // loaded (or created) first.
            await User.InitUser();

            System.Collections.Generic.List<Model.Battle> openedBattles = await Api.Instance.GetBattleChallenges();

            // The count starts again from zero on each load.
            CurrentChallengedCount = 0;
            foreach (var openedBattle in openedBattles) {
                if (openedBattle.IsBattleStarted) {
                    CurrentChallengedCount++;
                }
            }
        }


    }
}
