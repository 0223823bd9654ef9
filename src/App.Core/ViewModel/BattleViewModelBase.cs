/*
 * Supplies the battle screens' shared navigation commands. Each RelayCommand is built on the first
 * read of its property, cached in a private field, and runs a private async method. Those methods
 * return early while IsBusy is set, resolve INavigationService from SimpleIoc, and move to a page
 * key, sometimes after loading or creating a Battle through Api.Instance. Callers pass values
 * through the settable properties NavigateToBattleId, NavigateBattleResultId and
 * NavigateToNewChallengeUser, which must hold the wanted value before the matching command
 * executes. A missing battle sets ErrorMessage through ShowBattleNotFound, and exceptions go to
 * HandleException.
 */
using System;
using System.Threading.Tasks;

using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

using Ixsavik.Toolkit.Services;

using App.Core.Comm;
using App.Core.Model;

using App.Core.Styles;

using CommonServiceLocator;
using Xamarin;
using App.Core;

namespace App.Core.ViewModel
{
    /// <summary>
    /// Derives from ViewModelBase. Each Execute method uses its IsBusy and HandleException members,
    /// and its ErrorMessage holds the not-found notice.
    /// </summary>
    public class BattleViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Backing fields for the commands. Each stays null until its property is first read; from
        /// then on that same instance is returned.
        /// </summary>
        private RelayCommand _navigateToFacebookCommand;
        private RelayCommand _navigateToSearchCommand;
        private RelayCommand _navigateToHistoryCommand;
        private RelayCommand _navigateToBattleCommand;
        private RelayCommand _navigateToBattleFromResultCommand;
        private RelayCommand _navigateToBattleRandomCommand;
        private RelayCommand _navigateToBattleNewChallengeCommand;
        private RelayCommand _navigateToBattleNewChallengeFromResultCommand;
        /// <summary>
        /// These two fields hold commands that take a BattleResultViewModel as the command
        /// parameter and pass it straight to the target page.
        /// </summary>
        private RelayCommand<BattleResultViewModel> _navigateToHistoryResultCommand;
        private RelayCommand<BattleResultViewModel> _navigateToResultCommand;
        private RelayCommand _navigateToBattleResultByIdCommand;
        
        public BattleViewModelBase()
        {
            // A battle schema left in the static BaseStyles.CurrentBattleSchema by earlier
            // navigation is used; only when it is null does the view model fall back to the home
            // schema. The value is read here once, so later changes to CurrentBattleSchema do not
            // reach Styles unless it is set again.
            Styles = BaseStyles.CurrentBattleSchema ?? BaseStyles.GetHomeSchema();
        }

        public BaseStyles Styles { get; protected set; }

        /// <summary>
        /// Gets the Facebook invitation command.
        /// </summary>
        public RelayCommand NavigateToFacebookCommand
        {
            get
            {
                // The ?? with an assignment builds the command on the first read and stores it, so
                // bindings that read the property repeatedly share one command.
                return _navigateToFacebookCommand
                       ?? (_navigateToFacebookCommand = new RelayCommand(
                        async () =>
                        {
                            // The async lambda becomes an async void Action for RelayCommand, so
                            // the await only orders the work inside it; whoever calls Execute does
                            // not wait for navigation to finish.
                            await ExecuteNavigateToFacebookAsync();
                        }));
            }
        }

        /// <summary>
        /// Gets the search battle command.
        /// </summary>
        public RelayCommand NavigateToSearchCommand
        {
            get
            {
                return _navigateToSearchCommand
                       ?? (_navigateToSearchCommand = new RelayCommand(
                        async () =>
                        {
                            await ExecuteNavigateToSearchAsync();
                        }));
            }
        }

        /// <summary>
        /// Gets the battle history command.
        /// </summary>
        public RelayCommand NavigateToHistoryCommand
        {
            get
            {
                return _navigateToHistoryCommand
                    ?? (_navigateToHistoryCommand = new RelayCommand(
                        async () =>
                        {
                            await ExecuteNavigateToHistoryAsync();
                        }));
            }
        }

        /// <summary>
        /// Navigate to battle
        /// </summary>
        public RelayCommand NavigateToBattleCommand
        {
            get
            {
                return _navigateToBattleCommand
                    ?? (_navigateToBattleCommand = new RelayCommand(
                        async () =>
                        {
                            await ExecuteNavigateToBattleAsync();
                        }));
            }
        }

        /// <summary>
        /// Navigate to battle
        /// </summary>
        public RelayCommand NavigateToBattleFromResultCommand
        {
            get
            {
                return _navigateToBattleFromResultCommand
                    ?? (_navigateToBattleFromResultCommand = new RelayCommand(
                        async () =>
                        {
                            await ExecuteNavigateToBattleFromResultAsync();
                        }));
            }
        }

        /// <summary>
        /// Battle id read by ExecuteNavigateToBattleAsync. The random command overwrites it with
        /// zero, so a caller must set it again before running NavigateToBattleCommand for a
        /// specific battle.
        /// </summary>
        public int NavigateToBattleId { get; set; }

        /// <summary>
        /// Navigate to random battle
        /// </summary>
        public RelayCommand NavigateToBattleRandomCommand
        {
            get
            {
                return _navigateToBattleRandomCommand
                    ?? (_navigateToBattleRandomCommand = new RelayCommand(
                        async () =>
                        {
                            //Empty the battle id for new match
                            //Set to base style
                            BaseStyles.CurrentBattleSchema = BaseStyles.GetSchema("yellow", "red");
                        
                            // Zero means "no existing battle": the server joins an open random
                            // match or opens a new one.
                            NavigateToBattleId = 0;

                            // Starts the shared battle load with the id set just above;
                            // ExecuteNavigateToBattleAsync sets the same yellow and red schema
                            // again before its lookup.
                            ExecuteNavigateToBattleAsync();
                        }));
            }
        }

        /// <summary>
        /// Navigate to battle
        /// </summary>
        public RelayCommand NavigateToBattleNewChallengeCommand
        {
            get
            {
                return _navigateToBattleNewChallengeCommand
                    ?? (_navigateToBattleNewChallengeCommand = new RelayCommand(
                        async () =>
                        {
                            await ExecuteNavigateToNewChallengeAsync();
                        }));
            }
        }

        /// <summary>
        /// Opponent value sent to CreateBattleChallenge by both new-challenge commands; it is
        /// passed as is, with no null or empty check here.
        /// </summary>
        public string NavigateToNewChallengeUser { get; set; }

        /// <summary>
        /// Navigate to battle
        /// </summary>
        public RelayCommand NavigateToBattleNewChallengeFromResultCommand
        {
            get
            {
                return _navigateToBattleNewChallengeFromResultCommand
                    ?? (_navigateToBattleNewChallengeFromResultCommand = new RelayCommand(
                        async () =>
                        {
                            await ExecuteNavigateToNewChallengeFromResultAsync();
                        }));
            }
        }

        /// <summary>
        /// Navigate to battle history result
        /// </summary>
        public RelayCommand<BattleResultViewModel> NavigateToHistoryResultCommand
        {
            get
            {
                return _navigateToHistoryResultCommand
                    ?? (_navigateToHistoryResultCommand = new RelayCommand<BattleResultViewModel>(
                        async (BattleResultViewModel resultViewModel) =>
                        {
                            await ExecuteNavigateToHistoryResultAsync(resultViewModel);
                        }));
            }
        }

        /// <summary>
        /// Unlike the history variant, this opens BattleResultPage through the concrete
        /// NavigationService with a third argument of true.
        /// </summary>
        public RelayCommand<BattleResultViewModel> NavigateToResultCommand
        {
            get
            {
                return _navigateToResultCommand
                    ?? (_navigateToResultCommand = new RelayCommand<BattleResultViewModel>(
                        async (BattleResultViewModel resultViewModel) =>
                        {
                            await ExecuteNavigateToResultAsync(resultViewModel);
                        }));
            }
        }

        /// <summary>
        /// Navigate to battle result by ID
        /// </summary>
        public RelayCommand NavigateToBattleResultByIdCommand
        {
            get
            {
                return _navigateToBattleResultByIdCommand
                    ?? (_navigateToBattleResultByIdCommand = new RelayCommand(
                        async () =>
                        {
                            await ExecuteNavigateToBattleResultByIdAsync();
                        }));
            }
        }

        private async Task ExecuteNavigateToHistoryAsync()
        {
            // Returns without navigating while IsBusy is set, so a tap during other work is
            // ignored; the same guard opens every Execute method here.
            if (IsBusy) return;

            try
            {
                // The service is resolved from SimpleIoc on each call rather than kept in a field,
                // so a failed lookup lands in the catch below.
                var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                navigationService.NavigateTo("BattleHistoryPage");
            }
            catch (Exception ex)
            {
                // Any exception from resolving or navigating is passed to HandleException instead
                // of escaping the async lambda.
                HandleException(ex);
            }
        }

        private async Task ExecuteNavigateToFacebookAsync()
        {
            if (IsBusy) return;

            try
            {               
                    var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                    // Navigates by a literal page key with no parameter; the key must match a page
                    // registered with the navigation service.
                    navigationService.NavigateTo("BattleFacebookFriendsPage");
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Executes the navigate to search command
        /// </summary>
        private async Task ExecuteNavigateToSearchAsync()
        {
            if (IsBusy) return;

            try
            {
                var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                navigationService.NavigateTo("BattleSearchPage");
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Battle id shared by ExecuteNavigateToBattleFromResultAsync, which opens the battle
        /// itself, and ExecuteNavigateToBattleResultByIdAsync, which opens its result page.
        /// </summary>
        public int NavigateBattleResultId { get; set; }

        private async Task ExecuteNavigateToBattleFromResultAsync()
        {
            if (IsBusy) return;

            try
            {
                // Loads by NavigateBattleResultId, not NavigateToBattleId, so the from-result path
                // needs that property set. Unlike the result-by-id path, a zero id is still sent
                // to the server here.
                Battle battleResult = await Api.Instance.GetBattle(NavigateBattleResultId);

                // The server answers an unknown id with an empty battle, whose id is zero.
                if (battleResult != null && battleResult.Id > 0)
                {
                    // Cast to the concrete NavigationService so its three-argument NavigateTo
                    // overload can be called with true.
                    var navigationService = (SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService);
                    
                    // Whoever created the battle, the battle page plays it with a view model of
                    // its own.
                    navigationService.NavigateTo(ViewModelLocator.BattleMatchPageKey, new BattleViewModel(battleResult), true);
                }
                else
                {
                    //Set to base style
                    BaseStyles.CurrentBattleSchema = BaseStyles.GetSchema("yellow", "red");

                    // Only this missing-battle branch resets CurrentBattleSchema, so on the found
                    // path the static schema keeps its earlier value when navigation starts.
                    ShowBattleNotFound("Battle not found. It can have been deleted by its creator or it does not exist anymore.");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Shared by NavigateToBattleCommand and NavigateToBattleRandomCommand. Which battle loads
        /// depends only on NavigateToBattleId at the moment of the call: for example, after a
        /// caller sets it to 42, battle 42 is requested, and after the random command it is 0.
        /// </summary>
        private async Task ExecuteNavigateToBattleAsync()
        {
            if (IsBusy) return;

            try
            {
                // The default schema is set first so that a battle that cannot be loaded still
                // leaves a defined style.
                BaseStyles.CurrentBattleSchema = BaseStyles.GetSchema("yellow", "red");

                // Id zero asks for a random match.
                Battle battleResult = await Api.Instance.GetBattle(NavigateToBattleId);

                // A null result and a result whose Id is zero or below both count as not found and
                // show the notice instead of opening the match page.
                if (battleResult != null && battleResult.Id > 0)
                {
                    var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                    // Uses the two-argument overload, unlike the from-result path, which passes
                    // true as a third argument.
                    navigationService.NavigateTo(ViewModelLocator.BattleMatchPageKey, new BattleViewModel(battleResult));
                }
                else
                {
                    ShowBattleNotFound("Battle not found. It can have been deleted by its creator or it does not exist anymore.");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Differs from ExecuteNavigateToNewChallengeAsync only in calling the three-argument
        /// NavigateTo with true.
        /// </summary>
        private async Task ExecuteNavigateToNewChallengeFromResultAsync()
        {
            if (IsBusy) return;

            try
            {
                // NavigateToNewChallengeUser must be set before the command runs; the server
                // opens a battle against that user, or returns the open one.
                var currentBattle = await Api.Instance.CreateBattleChallenge(NavigateToNewChallengeUser);
                // When no battle comes back, no notice is set either: neither new-challenge path
                // calls ShowBattleNotFound.
                if (currentBattle != null && currentBattle.Id > 0)
                {
                    var navigationService = (SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService);
                    navigationService.NavigateTo(ViewModelLocator.BattleMatchPageKey, new BattleViewModel(currentBattle), true);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private async Task ExecuteNavigateToNewChallengeAsync()
        {
            if (IsBusy) return;

            try
            {
                var currentBattle = await Api.Instance.CreateBattleChallenge(NavigateToNewChallengeUser);
                // A battle the server did not make does nothing.
                if (currentBattle != null && currentBattle.Id > 0)
                {
                        var navigationService = (SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService);
                        navigationService.NavigateTo(ViewModelLocator.BattleMatchPageKey, new BattleViewModel(currentBattle));
                   
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private async Task ExecuteNavigateToHistoryResultAsync(BattleResultViewModel resultViewModel)
        {
            if (IsBusy) return;

            try
            {
                var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
                // The command parameter is handed to the page unchanged, with no null check here.
                navigationService.NavigateTo("BattleHistoryResultPage", resultViewModel);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private async Task ExecuteNavigateToResultAsync(BattleResultViewModel resultViewModel)
        {
            if (IsBusy) return;

            try
            {

                var navigationService = SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService;
                // Opens BattleResultPage by a literal key, while the by-id path uses
                // ViewModelLocator.BattleResultPageKey; both pass a BattleResultViewModel.
                navigationService.NavigateTo("BattleResultPage", resultViewModel, true);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Loads a battle by NavigateBattleResultId and opens its result page, wrapping the battle
        /// in a new BattleResultViewModel.
        /// </summary>
        private async Task ExecuteNavigateToBattleResultByIdAsync()
        {
            if (IsBusy)
                return;

            try
            {
                // An id of zero or below skips the load and shows nothing, so with the property
                // unset the command does nothing.
                if (this.NavigateBattleResultId > 0)
                {
                    Battle battleResult = await Api.Instance.GetBattle(this.NavigateBattleResultId);

                    if (battleResult != null && battleResult.Id > 0)
                    {
                        // Here the result view model is built from the loaded Battle, whereas
                        // NavigateToResultCommand receives one ready made.
                        var resultViewModel = new BattleResultViewModel(battleResult);
                        var navigationService = SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService;
                        navigationService.NavigateTo(ViewModelLocator.BattleResultPageKey, resultViewModel);
                    }
                    else
                        ShowBattleNotFound("Battle not found. Maybe the battle has been deleted by its creator.");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }        

        /// <summary>
        /// Shows the notice on this screen; its button only closes it.
        /// </summary>
        private void ShowBattleNotFound(string text)
        {
            // Each call builds a fresh StatusMessage. The title and button label are localized and
            // then upper-cased, while the caller's text is used as given, without localization.
            ErrorMessage = new StatusMessage()
            {
                Title = ElectionStrings.Localize("Error").ToUpper(),
                Text = text,
                ActionLabel = ElectionStrings.Localize("Ok").ToUpper(),
                ActionType = StatusMessage.Type.None
            };
        }
    }
}
