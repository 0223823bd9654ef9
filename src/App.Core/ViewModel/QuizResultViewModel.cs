/*
 * Backs the quiz result screen, holding the score figures and offering three navigation commands.
 * Each command is created once, on first read, and its can-execute check reads the current Success
 * and topic state: next level only after a successful round when the topic has another level,
 * retry only after a failed round, and ranking always. Navigation goes through the
 * INavigationService taken from the MVVM Light SimpleIoc container.
 */
using App.Core.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Ixsavik.Toolkit.Services;
using System;
using System.Threading.Tasks;

namespace App.Core.ViewModel
{
    public class QuizResultViewModel : ViewModelBase
    {
        RelayCommand _loadNextQuizCommand;
        RelayCommand _loadSameQuizCommand;
        RelayCommand _loadRankingCommand;
        
        public TopicViewModel TopicViewModel { get; set; }
        public QuizViewModel QuizViewModel { get; set; }
        public int TotalNumberOfQuestion { get; set; }
        public int TotalQuizQuestions { get; set; }
        public int TotalCorrectAnswers { get; set; }
        public int Score { get; set; }
        public int FinalScore { get; set; }
        public int ScoreMultiplier { get; set; }
        public int SucceedPercentage { get; set; }
        public Boolean Success { get; set; }
        public Boolean SuccessCurrentRound { get; set; }
        public int SucceedPercentageBound { get; set; }
        public Boolean IsHighScore { get; set; }

        /// <summary>
        /// TopicViewModel is taken from the quiz so that the commands can reach the topic's levels
        /// and model.
        /// </summary>
        public QuizResultViewModel (QuizViewModel quiz)
        {
            TopicViewModel = quiz.TopicViewModel;
            QuizViewModel = quiz;
        }

        public RelayCommand LoadNextQuizCommand
        {
            get
            {
                // The command is created on first read and kept in the field, so callers get the
                // same instance every time.
                return _loadNextQuizCommand ?? (_loadNextQuizCommand = new RelayCommand(
                    async () => await ExecuteLoadNextQuizAsync (),
                    () => CanLoadNextQuiz
                ));
            }
        }

        private async Task ExecuteLoadNextQuizAsync ()
        {
            // The cast to NavigationService gives access to the NavigateTo overload that takes a
            // third argument.
            var navigationService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService;
            
            // The next level is loaded before navigating, so the quiz page receives the next level's quiz
            // rather than the current one.
            QuizViewModel nextLevel = TopicViewModel.LoadNextLevel();
            navigationService.NavigateTo ("PageQuiz", nextLevel, true);
        }

        /// <summary>
        /// Example: Success true with HasNextLevel false disables this command, and Success false
        /// disables it whatever the topic holds.
        /// </summary>
        public Boolean CanLoadNextQuiz
        {
            get { return (Success && this.TopicViewModel.HasNextLevel); }
        }

        public RelayCommand LoadSameQuizCommand
        {
            get
            {
                return _loadSameQuizCommand ?? (_loadSameQuizCommand = new RelayCommand(
                    async () => await ExecuteLoadSameQuizAsync(),
                    () => CanLoadSameQuiz
                ));
            }
        }

        private async Task ExecuteLoadSameQuizAsync ()
        {
            var navigationService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService;
            // Passes the same QuizViewModel instance back, so the retry reuses this quiz rather
            // than a new one.
            navigationService.NavigateTo ("PageQuiz", QuizViewModel, true);
        }

        public Boolean CanLoadSameQuiz
        {
            // Retry and next level never both apply: one requires Success and the other its
            // absence.
            get { return (!Success); }
        }

        public RelayCommand LoadRankingCommand
        {
            get
            {
                return _loadRankingCommand ?? (_loadRankingCommand = new RelayCommand(
                    async () => await ExecuteLoadRankingAsync(),
                    () => CanLoadRanking
                ));
            }
        }

        private async Task ExecuteLoadRankingAsync ()
        {
            var navigationService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<INavigationService>();
            // Uses the plain interface overload and passes a ranking built for the topic's model.
            navigationService.NavigateTo ("PageRanking", new RankingViewModel(TopicViewModel.Model));
        }

        public Boolean CanLoadRanking
        {
            get { return true; }
        }
    }
}
