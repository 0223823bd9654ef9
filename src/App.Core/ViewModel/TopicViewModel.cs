/*
 * Wraps a Topic for display: it loads the topic's levels and states once into QuizViewModel items
 * and tracks which level is current. ExecuteLoadLevelsAsync runs through LoadDataCommand, pairs
 * levels with states by position, and sets Levels. The next-level members read Levels and
 * CurrentLevelIndex, so they rely on a finished load. SelectLevelCommand makes the chosen item
 * current and navigates to the quiz page with it.
 */
using App.Core.Model;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using GalaSoft.MvvmLight.Command;
using App.Core.Debug;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

namespace App.Core.ViewModel {
    public class TopicViewModel : ViewModelBase {
        public TopicViewModel (Topic topic) {
            Model = topic;
        }

        public Topic Model { get; set; }

        /// <summary>
        /// Index of the last level whose state allows play, set during loading; it stays 0 if no
        /// level is playable.
        /// </summary>
        private int _higherLevel;

        private List<QuizViewModel> _levels;

        public List<QuizViewModel> Levels {
            get { return _levels; }
            set {
                if (_levels != value) {
                    _levels = value;
                    RaisePropertyChanged("Levels");
                }
            } 
        }

        private int _currentLevelIndex;

        public int CurrentLevelIndex {
            get { return _currentLevelIndex; }
            set {
                if (_currentLevelIndex != value) {
                    _currentLevelIndex = value;
                    RaisePropertyChanged("CurrentLevelIndex");
                }
            }
        }

        public int HigherLevel {
            get { return _higherLevel; }
        }

        /// <summary>
        /// Moves to and unlocks the next level. With 4 levels at index 1, the index becomes 2, that
        /// level is marked playable and returned. On the last level it returns null and the index
        /// is unchanged.
        /// </summary>
        public QuizViewModel AllowAndLoadNextLevel () {
            if (HasNextLevel) {
                CurrentLevelIndex++;
                QuizViewModel next = Levels[CurrentLevelIndex];
                next.State.CanPlay = true;
                return next;
            }
            return null;
        }

        /// <summary>
        /// Unlocks the following level without changing the current index. It does nothing on
        /// failure or when the current level is the last.
        /// </summary>
        public void AllowNextLevel (bool succeeded) {
            if (succeeded && CurrentLevelIndex < Levels.Count - 1) {
                var nextLevel = CurrentLevelIndex + 1;
                QuizViewModel next = Levels[nextLevel];
                next.State.CanPlay = true;
            }
        }

        public QuizViewModel LoadNextLevel () {
            if (HasNextLevel) {
                CurrentLevelIndex++;
                return Levels[CurrentLevelIndex];
            }
            return null;
        }

        public bool HasNextLevel {
            // True while the current index is below the last position; reading it before Levels is
            // loaded throws.
            get { return _currentLevelIndex < _levels.Count - 1; }
        }

        public override RelayCommand LoadDataCommand {
            get { return _loadDataCommand ?? (_loadDataCommand = new RelayCommand(async () => await
                         ExecuteLoadLevelsAsync())); }
        }

        private async Task ExecuteLoadLevelsAsync () {
            // Stops overlapping or repeated loads: once IsReady is set, later executions return at
            // once.
            if (IsBusy || IsReady)
                return;

            ErrorMessage = null;
            IsBusy = true;

            try {
                List<Level> levelList = await Model.FetchLevels ();
                List<LevelAchievement> levelStates = await Model.FetchLevelStates ();
                // A mismatch is only logged. If there are fewer states than levels, indexing a
                // state below throws and HandleException receives the error.
                if (levelList.Count != levelStates.Count)
                    Log.Console ("Levels and States not corresponding", levelList, levelStates);
                
                List<QuizViewModel> quizList = new List<QuizViewModel>();
                for (int i = 0; i < levelList.Count; i++)
                {
                    Level l = levelList[i];
                    LevelAchievement state = levelStates[i];
                    // Level names are overwritten with their 1-based position, so the third level
                    // shows "3".
                    l.Name = (i + 1).ToString();
                    quizList.Add(new QuizViewModel (l, state, this));
                    if(state.CanPlay)
                        _higherLevel = i;
                }
                Levels = quizList;
                IsReady = true;
            } catch (Exception e) {
                HandleException (e);
            }
            // Reached after a caught error too, and IsReady stays false then, so the command can
            // run the load again.
            IsBusy = false;
        }

        private RelayCommand<QuizViewModel> _selectLevelCommand;

        public RelayCommand<QuizViewModel> SelectLevelCommand {
            get { return _selectLevelCommand ?? (_selectLevelCommand = new RelayCommand<QuizViewModel>(async p=> await ExecuteSelectLevel(p), CanExecuteSelectLevel)); }
        }

        public bool CanExecuteSelectLevel(QuizViewModel quizViewModel)
        {
            // Only levels whose state allows play can be selected.
            return  quizViewModel.State.CanPlay;
        }

        async Task ExecuteSelectLevel(QuizViewModel quizViewModel)
        {
            try
            {
                // Matches by reference; an item not in Levels gives -1.
                CurrentLevelIndex = Levels.FindIndex(q => q == quizViewModel);
                var service = SimpleIoc.Default.GetInstance<INavigationService>();
                service.NavigateTo("PageQuiz", quizViewModel);
            }
            catch (Exception e)
            {
                // Failures are reported and not rethrown, so the command's task completes
                // normally.
                Log.Report(e);
            }
        }
    }
}
