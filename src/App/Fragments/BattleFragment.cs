/*
 * Shows a quiz battle: when the battle isn't running yet, an intro fragment plays, then a stats
 * fragment, each handing over through its AnimationDone event, and then the quiz starts. The view
 * model travels through FragmentCache: NewInstance stores it and the constructor reads it back. If
 * the fragment is paused when an animation ends, the start is deferred in _waitingToStartQuiz,
 * which is kept in the saved state and acted on in OnResume. After that, view model property
 * changes drive the score toolbar and swap in a new QuestionFragment for each question. OnResume
 * and OnPause pair a dim wake lock with resuming and pausing the quiz.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using App.Activities;
using App.Adapters;
using App.Core;
using App.Core.Debug;
using App.Core.Notification;
using App.Core.ViewModel;
using App.Views;
using Java.IO;
using Java.Lang;
using Ixsavik.Toolkit;

namespace App.Fragments
{
	public class BattleFragment : BaseFragment
    {
		/// <summary>
		/// Bundle key that keeps a deferred quiz start across fragment recreation.
		/// </summary>
		const string IS_WAITING_TO_START_BATTLE = "IS_WAITING_TO_START_BATTLE";

		BattleScoreToolbar			_scoreToolbar;
		BattleLaunchFragment		_battleLaunchFragment;
		BattleStatsFragment         _battleStatFragment;
		RelativeLayout				_progressLayout;
		QuestionFragment			_questionFragment;
		RelativeLayout				_body;
        Android.OS.PowerManager.WakeLock _wakeLock;
        /// <summary>
        /// Set in OnPause and cleared at the end of OnResume; the animation handlers check it so
        /// they don't start the quiz or run a transaction while paused.
        /// </summary>
        bool                       _paused = false;
        bool                       _waitingToStartQuiz = false;
        bool                       _isCountdownAnimationDone = false;
		
		/// <summary>
		/// When the cache holds no BattleViewModel under this key, both fields stay null and the
		/// lifecycle methods below return early.
		/// </summary>
		public BattleFragment () : base()
		{
			_viewModelBase = FragmentCache.Instance.GetFragmentParameter ("BattleViewModel") as BattleViewModel;
			_baseStyles = BattleViewModel != null ? BattleViewModel.Styles : null;
		}

        BattleViewModel BattleViewModel
        {
            get { return _viewModelBase as BattleViewModel; }
        }
        
        /// <summary>
        /// Use this instead of the constructor alone, since the constructor only finds a view model
        /// that has already been saved under "BattleViewModel".
        /// </summary>
        public static BattleFragment NewInstance(ViewModelBase viewModel)
		{
			FragmentCache.Instance.SaveFragmentParameter ("BattleViewModel", viewModel);

			return new BattleFragment { Arguments = new Bundle() };
		}

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            if (savedInstanceState != null &&
                savedInstanceState.ContainsKey(IS_WAITING_TO_START_BATTLE))
            {
                _waitingToStartQuiz = savedInstanceState.GetBoolean(IS_WAITING_TO_START_BATTLE);
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutBoolean(IS_WAITING_TO_START_BATTLE, _waitingToStartQuiz);
            base.OnSaveInstanceState(outState);
        }
		
		/// <summary>
		/// A battle that is already running, for example after recreation, skips the intro and
		/// stats and shows the toolbar directly.
		/// </summary>
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView (inflater, container, savedInstanceState);
			_body = view.FindViewById<RelativeLayout> (Resource.Id.battleLayout);
			_scoreToolbar = view.FindViewById<BattleScoreToolbar> (Resource.Id.ScoreToolbar);
			_progressLayout = view.FindViewById<RelativeLayout> (Resource.Id.ProgressLayout);
			
			if (BattleViewModel == null)
			{
				return view;
			}

			if(BattleViewModel.IsRunning == false)
			{
				_battleLaunchFragment = new BattleLaunchFragment();
                // The stats fragment is built now, but it is shown only after the intro's
                // AnimationDone fires.
                _battleStatFragment = BattleStatsFragment.NewInstance(BattleViewModel);
				_battleLaunchFragment.AnimationDone += HandleIntroAnimationDone;
				var transaction = ChildFragmentManager.BeginTransaction();
				transaction.SetCustomAnimations (Resource.Animation.fade_in, Resource.Animation.fade_out);
				transaction.Replace (Resource.Id.body, _battleLaunchFragment);
				transaction.Commit ();
			}
			else {
				_scoreToolbar.Visibility = Android.Views.ViewStates.Visible;
			}
				
			InitBaseStyles ();
			return view;
		}

		public override void RegisterUIEventListeners ()
		{
			
		}

        public override void UnRegisterUIEventListeners()
		{
			
		}

		/// <summary>
		/// Unsubscribes so the handler runs once, and hooks the stats handler before showing the
		/// stats fragment. When paused, no transaction runs and the flag is set, so OnResume starts
		/// the quiz directly and the stats screen is skipped.
		/// </summary>
		void HandleIntroAnimationDone (object sender, EventArgs e)
		{
			_battleLaunchFragment.AnimationDone -= HandleIntroAnimationDone;
            _battleStatFragment.AnimationDone += HandleStatsAnimationDone;


            if (!_paused)
            {
                ChildFragmentManager.BeginTransaction()
                   .SetCustomAnimations(Resource.Animation.fade_in, Resource.Animation.fade_out)
                   .Replace(Resource.Id.body, _battleStatFragment)
                   .Commit();
            }
            else
            {
                _waitingToStartQuiz = true;
            }
		}

        /// <summary>
        /// Last step of the intro chain; the quiz starts here unless paused, in which case OnResume
        /// starts it.
        /// </summary>
        void HandleStatsAnimationDone(object sender, EventArgs e)
        {
            _battleStatFragment.AnimationDone -= HandleStatsAnimationDone;
            if (!_paused)
            {
                PrepareAndStartQuiz();
            }
            else
            {
                _waitingToStartQuiz = true;
            }
        }

		public override void InitBaseStyles ()
		{
			base.InitBaseStyles ();
			
			// Only reached when BattleViewModel is non-null, so _baseStyles comes from its Styles.
			_body.SetBackgroundColor (_baseStyles.ColorBackground.GetValue());
			_scoreToolbar.UpdateColors (_baseStyles);
		}

        public override void OnResume()
        {
            base.OnResume();

            if (BattleViewModel == null)
            {
                return;
            }

            AnalyticsHelper.Instance.SendView("Battle", "Quiz", string.Empty);
            
            // A new ScreenDim wake lock is taken on every resume, which keeps the screen on but
            // dimmed; OnPause releases it.
            var powerManager = (Android.OS.PowerManager)this.Activity.GetSystemService(Context.PowerService);
            _wakeLock = powerManager.NewWakeLock(Android.OS.WakeLockFlags.ScreenDim, "SyvotixDim");
            _wakeLock.Acquire();

            NotificationManager.Instance.PostponeMessages = true;
            
            // A deferred start, for example when a pause hit the intro end, runs the first start
            // now and clears the flag. Otherwise ResumeQuiz is called, including on the first
            // resume before any start.
            if (_waitingToStartQuiz)
            {
                PrepareAndStartQuiz();
                _waitingToStartQuiz = false;
            }
            else
            {
                BattleViewModel.ResumeQuiz();
            }

            _paused = false;
        }

        public override void OnPause()
        {
            base.OnPause();
            _paused = true;

            // This early return mirrors OnResume, which also acquired no wake lock when there was
            // no view model.
            if (BattleViewModel == null)
            {
                return;
            }

            BattleViewModel.PauseQuiz();
            _wakeLock.Release();
        }

        protected override void ViewModelToView()
        {
            base.ViewModelToView();

            if (BattleViewModel == null)
            {
                return;
            }

            // Pushes the current state into the toolbar without animating the scores; the
            // countdown update is always animated.
            UpdateCurrentQuestionIndex();
            UpdateScore(false);
            UpdateOpponentScore(false);
            UpdateCountdown();

            UpdateIsBusy();
        }

        /// <summary>
        /// Hides the toolbar unless IsReady, then starts. Exceptions are logged rather than thrown,
        /// because this runs from lifecycle and event callbacks.
        /// </summary>
        private void PrepareAndStartQuiz()
        {
            try
            {
                _scoreToolbar.Visibility = BattleViewModel.IsReady ? ViewStates.Visible : ViewStates.Gone;
                
                BattleViewModel.StartQuiz();
            }
            catch (System.Exception ex)
            {
                Log.Report(ex);
            }
        }

        protected override void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged(sender, e);

            // IsReady starts the quiz only once _isCountdownAnimationDone is true; other names map
            // one-to-one to the update methods below.
            if (e.PropertyName == "IsReady")
            {
                if (_isCountdownAnimationDone)
                {
                    PrepareAndStartQuiz();
                }
            }
            else if (e.PropertyName == "CurrentQuestion")
            {
                UpdateCurrentQuestion();
            }
            else if (e.PropertyName == "CurrentQuestionIndex")
            {
                UpdateCurrentQuestionIndex();
            }
            else if (e.PropertyName == "Score")
            {
                UpdateScore();
            }
            else if (e.PropertyName == "OpponentScore")
            {
                UpdateOpponentScore();
            }
            else if (e.PropertyName == "Countdown")
            {
                UpdateCountdown();
            }
            else if (e.PropertyName == "IsBusy")
            {
                UpdateIsBusy();
            }
        }

        void UpdateIsBusy()
        {
            _progressLayout.Visibility = BattleViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
        }

        private void UpdateCurrentQuestionIndex()
		{
			_scoreToolbar.UpdateCurrentQuestion(BattleViewModel.CurrentQuestionIndex, BattleViewModel.TotalNumberOfQuestion);
		}

		private void UpdateScore(bool animated = true)
		{
			_scoreToolbar.UpdateScore(BattleViewModel.Score, _baseStyles, animated);
		}
		
		private void UpdateOpponentScore(bool animated = true)
		{
			// With no opponent results yet, the toolbar shows "-" instead of a number.
			if(BattleViewModel.Model.OpponentResults == null)
			{
				_scoreToolbar.OpponentScoreValue.Text = "-";
			}
			else
			{
				_scoreToolbar.UpdateOpponentScore(BattleViewModel.OpponentScore, _baseStyles, animated);
			}		
		}

		private void UpdateCountdown()
		{
			_scoreToolbar.UpdateCountdown(BattleViewModel.Countdown, _baseStyles, true);
		}

		private void UpdateIsReady()
		{
            if (!BattleViewModel.IsReady)
            {
                return;
            }

            try
            {
                _scoreToolbar.Visibility = BattleViewModel.IsReady ? ViewStates.Visible : ViewStates.Gone;
                BattleViewModel.StartQuiz();
            }
            catch (System.Exception ex)
            {
                Log.Report(ex);
            }
		}
		
		private void UpdateCurrentQuestion()
		{
			// Change notifications that leave no current question are ignored.
			if(BattleViewModel.CurrentQuestion == null)
			{
				return;
			}
			
			try 
			{
				// The score toolbar is hidden for opinion questions.
				_scoreToolbar.UpdateVisiblity(BattleViewModel.CurrentQuestion.IsOpinionQuestion == false);

				// Detaches the old fragment's click handler so a replaced fragment can no longer
				// advance the quiz.
				if(_questionFragment != null)
				{
					_questionFragment.QuestionButtonClicked -= HandleQuestionButtonClicked;
				}
				
				_questionFragment = QuestionFragment.NewInstance(BattleViewModel.Styles);
				_questionFragment.QuestionViewModel = BattleViewModel.CurrentQuestion;
				_questionFragment.QuestionButtonClicked += HandleQuestionButtonClicked;

                var transaction = ChildFragmentManager.BeginTransaction();
                transaction.SetCustomAnimations(Resource.Animation.fade_in, Resource.Animation.fade_out);
                transaction.Replace(Resource.Id.body, _questionFragment);
                transaction.Commit();
			}
			catch (System.Exception ex) 
			{
				Log.Report (ex);
			}
		}

		/// <summary>
		/// Only advances the view model; the next fragment appears when the view model raises
		/// CurrentQuestion.
		/// </summary>
		void HandleQuestionButtonClicked (object sender, EventArgs e)
		{
			BattleViewModel.NextQuestion();
		}

        /// <summary>
        /// This layout must hold the battleLayout, ScoreToolbar and ProgressLayout views and the
        /// body container that child fragments replace.
        /// </summary>
        protected override int LayoutResource
        {
            get { return Resource.Layout.BattleView; }
        }
    }
}
