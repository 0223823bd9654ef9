/*
 * Backs the home screen with commands that move the user to topics, battles, challenges, a battle
 * result, rankings or the profile. Each command is built on the first read of its property and
 * cached in a private field, so bindings get the same RelayCommand every time. A command runs an
 * async lambda that awaits a private Execute method, which looks up INavigationService from
 * SimpleIoc.Default on every call and navigates by page key, sometimes passing a newly built
 * BattleHomeViewModel as the parameter. Failures inside Execute methods are reported through
 * App.Core.Debug.Log.Report, and the lambda's own catch discards anything that still escapes.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

namespace App.Core.ViewModel
{
    public class HomeViewModel 
        : ViewModelBase
    {
        #region declaration

        /// <summary>
        /// Command cache fields, null until the matching property is first read; the Int32 command
        /// carries a battle result id.
        /// </summary>
        private RelayCommand _navigateToTopicsCommand;
        private RelayCommand _navigateToMultiPlayerCommand;
        private RelayCommand _navigateToChallengesCommand;
        private RelayCommand<Int32> _navigateToBattleResultCommand;
        private RelayCommand _navigateToRankingCommand;
        private RelayCommand _navigateToProfileCommand;

        #endregion

        #region constructor

        public HomeViewModel ()
            : base ()
        {
            // Marks the view model ready as soon as it is constructed, since the constructor loads
            // nothing before the commands can run.
            IsReady = true;
        }

        #endregion

        #region properties

        public RelayCommand NavigateToTopicsCommand
        {
            get
            {
                return _navigateToTopicsCommand 
                    ?? ( _navigateToTopicsCommand = new RelayCommand (
                        async () =>
                        {
                            // RelayCommand takes an Action here, so this lambda is async void;
                            // catching inside it keeps an exception from surfacing where no caller
                            // can observe it.
                            try
                            {
                                await ExecuteNavigateToTopicsAsync ();
                            }
                            catch
                            {
                            }
                        }));
            }
        }

        private async Task ExecuteNavigateToTopicsAsync ()
        {
            try
            {
                // Resolved on each call, so INavigationService must be registered in SimpleIoc
                // before the command runs; if it is not, GetInstance throws and the catch below
                // reports the error instead of navigating.
                var navigationService = SimpleIoc.Default.GetInstance <INavigationService>();

                navigationService.NavigateTo ("PageTopics");
            }
            catch (Exception ex)
            {
                App.Core.Debug.Log.Report (ex);
            }
        }

        public RelayCommand NavigateToMultiPlayerCommand
        {
            get
            {
                return _navigateToMultiPlayerCommand 
                    ?? ( _navigateToMultiPlayerCommand = new RelayCommand (
                        async () =>
                        {
                            try
                            {
                                await ExecuteNavigateToMultiPlayerAsync (false);
                            }
                            catch
                            {
                            }
                        }));
            }
        }

        public RelayCommand NavigateToChallengesCommand
        {
            get
            {
                return _navigateToChallengesCommand 
                    ?? ( _navigateToChallengesCommand = new RelayCommand (
                        async () =>
                        {
                            try
                            {
                                await ExecuteNavigateToMultiPlayerAsync (true);
                            }
                            catch
                            {
                            }
                        }));
            }
        }

        /// <summary>
        /// Shared by the multiplayer and challenges commands: false leaves both flags false, while
        /// true, as NavigateToChallengesCommand passes, sets both ScrollToChallenges and
        /// IsChallengeView on the page parameter.
        /// </summary>
        private async Task ExecuteNavigateToMultiPlayerAsync (Boolean isChallengeView)
        {
            try
            {
                var navigationService = SimpleIoc.Default.GetInstance <INavigationService>();

                navigationService.NavigateTo ("BattleHomePage", new BattleHomeViewModel ()
                    { ScrollToChallenges = isChallengeView, IsChallengeView = isChallengeView });
            }
            catch (Exception ex)
            {
                App.Core.Debug.Log.Report (ex);
            }
        }

        public RelayCommand<Int32> NavigateToBattleResultCommand
        {
            get
            {
                return _navigateToBattleResultCommand 
                    ?? ( _navigateToBattleResultCommand = new RelayCommand <Int32> (
                        async id =>
                        {
                            try
                            {
                                await ExecuteNavigateToBattleResultAsync (id);
                            }
                            catch
                            {
                            }
                        }));
            }
        }

        /// <summary>
        /// Opens the same BattleHomePage, but the parameter sets only JumpToResult, so for id 42
        /// the page receives JumpToResult = 42 while ScrollToChallenges and IsChallengeView keep
        /// their defaults.
        /// </summary>
        private async Task ExecuteNavigateToBattleResultAsync (Int32 id)
        {
            try
            {
                var navigationService = SimpleIoc.Default.GetInstance <INavigationService>();

                navigationService.NavigateTo ("BattleHomePage", new BattleHomeViewModel ()
                    { JumpToResult = id });
            }
            catch (Exception ex)
            {
                App.Core.Debug.Log.Report (ex);
            }
        }

        public RelayCommand NavigateToRankingCommand
        {
            get
            {
                return _navigateToRankingCommand 
                    ?? ( _navigateToRankingCommand = new RelayCommand (
                        async () =>
                        {
                            try
                            {
                                await ExecuteNavigateToRankingAsync ();
                            }
                            catch
                            {
                            }
                        }));
            }
        }

        private async Task ExecuteNavigateToRankingAsync ()
        {
            try
            {
                var navigationService = SimpleIoc.Default.GetInstance <INavigationService>();

                navigationService.NavigateTo ("RankingTopicsPage");
            }
            catch (Exception ex)
            {
                App.Core.Debug.Log.Report (ex);
            }
        }

        public RelayCommand NavigateToProfileCommand
        {
            get
            {
                return _navigateToProfileCommand 
                    ?? ( _navigateToProfileCommand = new RelayCommand (
                        async () =>
                        {
                            try
                            {
                                await ExecuteNavigateToProfileAsync ();
                            }
                            catch
                            {
                            }
                        }));
            }
        }

        private async Task ExecuteNavigateToProfileAsync ()
        {
            try
            {
                // A valid member goes to ProfilePage; when CurrentUser.IsValidMember is false, the
                // user is sent to PageLogin instead.
                if (CurrentUser.IsValidMember)
                {
                    SimpleIoc.Default.GetInstance <INavigationService>().NavigateTo ("ProfilePage");
                }
                else
                {
                    SimpleIoc.Default.GetInstance <INavigationService>().NavigateTo ("PageLogin");
                }
            }
            catch (Exception ex)
            {
                App.Core.Debug.Log.Report (ex);
            }
        }

        #endregion
    }
}
