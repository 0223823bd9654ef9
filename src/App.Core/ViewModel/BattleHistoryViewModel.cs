/*
 * Loads the user's past battles and shows them newest first as result view models. The constructor
 * builds a red/green style schema and stores it as the current battle schema as well. Loading
 * follows the base class's IsBusy, IsReady and ErrorMessage flow, and failures go to
 * HandleException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Comm;
using App.Core.Model;
using GalaSoft.MvvmLight.Command;
using App.Core.Styles;

namespace App.Core.ViewModel
{
    public class BattleHistoryViewModel: BattleViewModelBase
    {
        public BattleHistoryViewModel()
        {
          
            this._battlePlayers = new List<BattleResultViewModel>();
            this.Styles = BaseStyles.CurrentBattleSchema = BaseStyles.GetSchema("red","green");
        }


        public List<BattleResultViewModel> Battles
        {
            get
            {
                return _battlePlayers;
            }
            set
            {
                if ( _battlePlayers != value) {
                    _battlePlayers = value;
                    RaisePropertyChanged(() => Battles);

                }

            }
        }

        public override GalaSoft.MvvmLight.Command.RelayCommand LoadDataCommand
        {
            get
            {
                // Builds a new command on every read; repeat loads are stopped by the IsReady
                // check instead.
                return _loadDataCommand = new RelayCommand(async () => await ExecuteLoadHistoryAsync());
            }
        }

        private async Task ExecuteLoadHistoryAsync()
        {
            // After a successful load IsReady stays true, so later calls do nothing and the
            // history is fetched once while IsReady holds.
            if (IsBusy || IsReady) {
                return;
            }

            ErrorMessage = null;
            IsBusy = true;
            IsReady = false;

            try
            {

                List<Battle> battles = await Api.Instance.GetBattleHistory();
               
                var battlePlayers = new List<BattleResultViewModel>();

                if (battles.Count > 0) {
                    // Sorted by Created descending, so a battle from today comes before one from
                    // yesterday.
                    foreach (var battle in battles.OrderByDescending(x =>x.Created)) {
                        battlePlayers.Add(new BattleResultViewModel(battle));
                    }
                }

                this.Battles = battlePlayers;


                IsReady = true;
            } catch (Exception e) {

                this.HandleException(e);


            }


            // Runs after success or a handled failure; after a failure IsReady stays false, so the
            // next run of the command tries again.
            IsBusy = false;

        }


        private List<BattleResultViewModel> _battlePlayers;

    }
}
