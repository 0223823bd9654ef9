/*
 * Runs a quiz on Android screens, taking its QuizViewModel from the navigation intent and
 * finishing at once if there is none. ViewModelToView fills the score toolbar and queues a
 * three-step countdown. The quiz starts only once the countdown has ended and the view model
 * reports IsReady; if the activity is paused at that moment, the start is deferred through
 * _waitingToStartQuiz, which is kept in the instance state and acted on in OnPostResume. After the
 * start, view-model property changes update the toolbar and replace the question fragment, and
 * each fragment button click advances to the next question. A screen-dim wake lock is held from
 * OnResume until OnPause.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;

using GalaSoft.MvvmLight;

using Ixsavik.Threading;

using App.Core.ViewModel;
using App.Core.Notification;

using App.Core;
using App.Core.Debug;
using App.Fragments;
using App.Views;
using System.ComponentModel;
using GalaSoft.MvvmLight.Helpers;

namespace App.Activities
{
	[Activity (
        Label = "Quiz", ScreenOrientation = ScreenOrientation.Portrait,
        ParentActivity = typeof(TopicActivity),
        LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "ch.politbox.android.App.Activities.TopicActivity")]
	public class QuizActivity : ViewModelActivity
	{
        /// <summary>
        /// Bundle key that keeps the deferred-start flag across activity recreation.
        /// </summary>
        private const string IS_WAITING_TO_START_QUIZ_KEY = "IS_WAITING_TO_START_QUIZ_KEY";

        private ScoreToolbar _scoreToolbar;
		private QuestionFragment _questionFragment;
        private RelativeLayout _body;
        /// <summary>
        /// A new lock is created and acquired on every OnResume and released in OnPause, so it is
        /// held only while the activity is in the foreground.
        /// </summary>
        private Android.OS.PowerManager.WakeLock _wl;

        /// <summary>
        /// True from OnPause until the next OnResume; both start paths read it to choose between
        /// starting now and deferring.
        /// </summary>
        private bool _paused;
        /// <summary>
        /// Set when the start conditions are met while paused; OnPostResume starts the quiz and
        /// clears it.
        /// </summary>
        private bool _waitingToStartQuiz;
        /// <summary>
        /// Set by the countdown's last tick when the view model is not yet ready, so a later
        /// IsReady change can start the quiz; cleared by whichever path starts it.
        /// </summary>
        private bool _isCountdownAnimationDone;

		public QuizActivity () : base() { }

        /// <summary>
        /// Null when the base field is unset or holds another type, because of the as cast.
        /// </summary>
        QuizViewModel QuizViewModel {
            get { return _viewModelBase as QuizViewModel; }
        }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            // view model given in navigation
            _viewModelBase = GlobalNavigation.GetParameter<QuizViewModel>(Intent);
            // Without a view model there is nothing to show, so the activity finishes before any
            // view or style is touched.
            if (_viewModelBase == null) {
                Log.Console("Cannot recover navigation, killing activity!!!");
                Finish();
                return;
            }
            // The topic's schema supplies the colours used by InitBaseStyles and the countdown
            // bar.
            _baseStyles = QuizViewModel.TopicViewModel.Model.GetSchema();

            _body = FindViewById<RelativeLayout> (Resource.Id.baseLayout);
            _scoreToolbar = FindViewById<ScoreToolbar> (Resource.Id.toolbar);

            // Needs _body and _scoreToolbar, so it must follow the view lookups.
            InitBaseStyles ();
            RegisterViewModel ();
		}

        protected override void OnRestoreInstanceState (Bundle savedInstanceState) {
            base.OnRestoreInstanceState (savedInstanceState);

            if (savedInstanceState != null) {
                if (savedInstanceState.ContainsKey (IS_WAITING_TO_START_QUIZ_KEY)) {
                    _waitingToStartQuiz = savedInstanceState.GetBoolean (IS_WAITING_TO_START_QUIZ_KEY);
                }
            }
        }

        protected override void OnSaveInstanceState (Bundle outState) {
            outState.PutBoolean (IS_WAITING_TO_START_QUIZ_KEY, _waitingToStartQuiz);

            base.OnSaveInstanceState (outState);
        }

		protected override void OnDestroy() {
            base.OnDestroy ();

            // Guards the early-finish path of OnCreate, where no view model was found.
            if (QuizViewModel != null) {
                QuizViewModel.ResetQuiz ();
            }

            UnRegisterViewModel ();
		}

        // events are defined in XML
        protected override void RegisterUIEventListeners () {
        }

        protected override void UnRegisterUIEventListeners () {
        }

        protected override void InitBaseStyles () {
            base.InitBaseStyles ();

            _body.SetBackgroundColor(_baseStyles.ColorBackground.GetValue());
            _scoreToolbar.UpdateColors (_baseStyles);
        }

		protected override void OnResume ()
		{
			base.OnResume ();

			AnalyticsHelper.Instance.SendView ("Quiz", QuizViewModel.TopicViewModel.Model.Name, QuizViewModel.Model.Name);

            Android.OS.PowerManager pm = (Android.OS.PowerManager)GetSystemService(Android.Content.Context.PowerService);
            _wl = pm.NewWakeLock(Android.OS.WakeLockFlags.ScreenDim, "PolitboxDim");
            _wl.Acquire();

			_paused = false;
		}

		protected override void OnPostResume ()
		{
			base.OnPostResume ();

            App.Core.Notification.NotificationManager.Instance.PostponeMessages = true;

            // A start that was deferred during pause runs now in place of resuming; otherwise the
            // quiz already running is resumed.
            if (_waitingToStartQuiz) {
                PrepareAndStartQuiz ();
                _waitingToStartQuiz = false;
            } else {
                QuizViewModel.ResumeQuiz ();
            }
        }

        protected override void OnPause ()
		{
			base.OnPause ();

            _paused = true;

            QuizViewModel.PauseQuiz ();

            _wl.Release();
        }

        /// <summary>
        /// The empty override swallows the back key, so the activity stays in the foreground.
        /// </summary>
        public override void OnBackPressed ()
		{
            // NOTE #PBX-154 avoid app to go to background by pressing push button 
		}

		protected override void ViewModelToView()
		{
		    if (QuizViewModel == null) {
		        return;
		    }

		    // The countdown is queued on the main-thread dispatcher, while the toolbar below is
		    // filled synchronously.
		    Ixsavik.Threading.MainThreadHelper.Dispatcher.BeginInvoke (new Action(delegate {
                StartCountdownTimer ();
            }));

			// load question for the topic on display
			UpdateCurrentQuestionIndex ();
			// The first score is drawn without animation; later Score changes use the animated
			// default.
			UpdateScore (false);
			UpdateCountdown ();
		}

        void StartCountdownTimer () {
            // With 3, the loop posts four runnables at 0, 1000, 2000 and 3000 ms: ticks 3, 2 and 1
            // show texts[2], texts[1] and texts[0] with the digit, and tick 0 ends the countdown.
            var countdownStart = 3;

            var countdownTimer = FindViewById<LinearLayout> (Resource.Id.countdownTimer);
            BaseTextView countdownText = FindViewById<BaseTextView> (Resource.Id.countdownText);
            BaseTextView countdownValueTxt = FindViewById<BaseTextView> (Resource.Id.countdownValueText);
            var countdownValueImg = FindViewById<ImageView> (Resource.Id.countdownValueImg);

            var texts = new [] {
                ElectionStrings.Localize("QuizCountdown1"),
                ElectionStrings.Localize("QuizCountdown2"),
                ElectionStrings.Localize("QuizCountdown3"),
            };

            // The shared bar drawable is tinted with the schema's button background colour before
            // it is shown.
            GradientDrawable myGrad = (GradientDrawable)Resources.GetDrawable(Resource.Drawable.countdownbarbackground);
            myGrad.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());
            countdownValueImg.SetImageDrawable(myGrad);

            Handler handler = new Handler();
            for (int i = countdownStart; i >= 0; i--) {
                int delayInMillis = (countdownStart - i) * 1000;

                // Copy of the loop variable, so each delayed runnable keeps its own count.
                int finalCount = i;
                handler.PostDelayed (new Java.Lang.Runnable(delegate {
                    if (finalCount == 0) {
                        _isCountdownAnimationDone = true;

                        // If the view model is not ready yet, the flag stays true and the IsReady
                        // branch of HandleViewModelPropertyChanged starts the quiz later.
                        if (QuizViewModel.IsReady) {
                            _isCountdownAnimationDone = false;
                            countdownTimer.Visibility = Android.Views.ViewStates.Gone;

                            if (!_paused)//case Android Settings / Apps / Politbox => Clear cache
                            {
                                PrepareAndStartQuiz();
                            }
                            else
                            {
                                _waitingToStartQuiz = true;
                            }
                        }
                    } else {
                        countdownText.Text = texts[finalCount-1];
                        countdownValueTxt.Text = finalCount.ToString();
                    }
                }), delayInMillis);
            }
        }

        void PrepareAndStartQuiz () {
            try {
                // Exceptions from starting are logged and swallowed, so a failed start leaves the
                // activity open.
                _scoreToolbar.Visibility = QuizViewModel.IsReady ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                QuizViewModel.StartQuiz ();
            } catch (Exception e) {
                Log.Report (e, Log.Severity.Error);
            }
        }

        protected override void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged (sender, e);

            // The quiz starts only when both conditions hold: the countdown has finished and the
            // view model is ready. Whichever of the two happens second triggers the start, as the
            // countdown's last tick does.
            if (e.PropertyName == "IsReady") {
                if (_isCountdownAnimationDone && QuizViewModel.IsReady) {
                    _isCountdownAnimationDone = false;
                    FindViewById<LinearLayout> (Resource.Id.countdownTimer).Visibility = Android.Views.ViewStates.Gone;
                    if (!_paused) {
                        PrepareAndStartQuiz ();
                    } else {
                        _waitingToStartQuiz = true;
                    }
                }
            } else if (e.PropertyName == "CurrentQuestion") {
                UpdateCurrentQuestion ();
            } else if (e.PropertyName == "CurrentQuestionIndex") {
                UpdateCurrentQuestionIndex ();
            } else if (e.PropertyName == "Score") {
                UpdateScore ();
            } else if (e.PropertyName == "Countdown") {
                UpdateCountdown ();
            }
        }

		#region Updating

        void UpdateCurrentQuestionIndex () {
            // Passes the current index with the total so the toolbar can show progress.
            _scoreToolbar.UpdateCurrentQuestion (QuizViewModel.CurrentQuestionIndex, QuizViewModel.TotalNumberOfQuestion);
        }

		void UpdateScore (bool animated = true) {
            _scoreToolbar.UpdateScore (QuizViewModel.Score, _baseStyles, animated);
		}

        void UpdateCountdown () {
            // Countdown changes are always animated.
            _scoreToolbar.UpdateCountdown (QuizViewModel.Countdown, _baseStyles, true);
        }

        /// <summary>
        /// Does the same as PrepareAndStartQuiz, but returns early when the view model is not
        /// ready.
        /// </summary>
        void UpdateIsReady()
        {
            if (!QuizViewModel.IsReady) {
                return;
            }

            try {
                _scoreToolbar.Visibility = QuizViewModel.IsReady ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                QuizViewModel.StartQuiz ();
            } catch (Exception e) {
                Log.Report (e, Log.Severity.Error);
            }
        }

		void UpdateCurrentQuestion () {
            // A null question is ignored and the current fragment stays.
            if (QuizViewModel.CurrentQuestion == null) {
                return;
            }

            try {
                // The score toolbar is hidden for opinion questions.
                _scoreToolbar.UpdateVisiblity (!QuizViewModel.CurrentQuestion.IsOpinionQuestion);

                if (_questionFragment != null) {
                    // Unhooks the old fragment before replacing it, so that instance no longer
                    // triggers NextQuestion.
                    _questionFragment.QuestionButtonClicked -= HandleQuestionButtonClicked;
                }

                // A new fragment is built for every question, styled from the topic's schema.
                _questionFragment = QuestionFragment.NewInstance (QuizViewModel.TopicViewModel.Model.GetSchema ());
                _questionFragment.QuestionViewModel = QuizViewModel.CurrentQuestion;
                _questionFragment.QuestionButtonClicked += HandleQuestionButtonClicked;

                Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction ();
                // The new question slides in upward while the old one slides out upward.
                transaction.SetCustomAnimations (Resource.Animation.slide_in_up, Resource.Animation.slide_out_up);
                transaction.Replace (Resource.Id.contentLayout, _questionFragment);
                transaction.Commit ();
			} catch (Exception e) {
                Log.Report (e, Log.Severity.Error);
			}
		}

		#endregion
		/// <summary>
		/// The resulting CurrentQuestion change comes back through HandleViewModelPropertyChanged
		/// to UpdateCurrentQuestion.
		/// </summary>
		void HandleQuestionButtonClicked (object sender, EventArgs e)
		{
			// go to next question
            QuizViewModel.NextQuestion ();
		}

        /// <summary>
        /// Layout inflated for this activity; it must contain baseLayout, toolbar, contentLayout
        /// and the countdown views looked up here.
        /// </summary>
        protected override int LayoutResource {
            get { return Resource.Layout.activityquiz; }
        }
    }
}
