/*
 * Loads the user's Facebook friends through the API and exposes them as battle player view models,
 * with localized header texts. The load command wraps ExecuteLoadFacebookFriendAsync, which
 * reports progress through the base class's IsBusy, IsReady and ErrorMessage and sends any
 * failure, including a missing Facebook link, to HandleException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using App.Core.Comm;
using App.Core.Model;

namespace App.Core.ViewModel
{
    public class BattleFacebookViewModel:BattleViewModelBase
    {

	    private List<BattlePlayerViewModel> _battlePlayerViewModel;

		public  string BattleFacebookViewTitle
		{
			get
			{
				return ElectionStrings.Localize ("BattleFacebookViewTitle").ToUpperInvariant ();
			}
		}

        public string HeaderButtonLabel {
            get {
                return ElectionStrings.Localize("BattleFacebookViewInviteFriendsButton").ToUpper();
            }
        }

        public string HeaderSubtitle
        {
            get {
                return ElectionStrings.Localize("BattleFacebookLabelChallenge").ToUpper();
            }
        }
        
        public List<BattlePlayerViewModel> BattlePlayerViewModelList
		{
			get
			{
				return _battlePlayerViewModel;
			}
			set
			{

				_battlePlayerViewModel = value;

				RaisePropertyChanged (() => BattlePlayerViewModelList);
			}
		}

		public BattleFacebookViewModel()
		{

		}

		public override GalaSoft.MvvmLight.Command.RelayCommand LoadDataCommand
		{
			get
			{
                // The command is created on the first read and reused on later reads.
                return _loadDataCommand ?? (_loadDataCommand = new GalaSoft.MvvmLight.Command.RelayCommand(async () => {
                    await this.ExecuteLoadFacebookFriendAsync();
                }));
			}
		}

		async Task ExecuteLoadFacebookFriendAsync()
		{
			if (IsBusy) {
				return;
			}

			try
			{

                if (!this.CurrentUser.IsFacebookEnabled) {
                    // Thrown inside the try so that it reaches HandleException; IsBusy has not
                    // been set at this point.
                    throw new FacebookRequiredException();
                }
				ErrorMessage = null;

				IsBusy = true;

				IsReady = false;

			
				var result = await Api.Instance.GetFacebookFriends();

				var playerList = new List<BattlePlayerViewModel> ();

				foreach (var player in result) {
					// Every friend is wrapped with the second argument set to true.
					playerList.Add(new BattlePlayerViewModel(player,true));
				}

				this.BattlePlayerViewModelList = playerList;


				IsReady = true;
			} catch (Exception e) {

				this.HandleException(e);


			}


			// Reset after both success and failure, since the catch does not rethrow.
			IsBusy = false;

		}



	}
}
