/*
 * Runs one timed quiz round of a battle and records it as a Fight. The constructor builds question
 * view models with the opponent's recorded answers attached. StartQuiz shows the first question
 * and starts a one-second timer whose ticks recompute Countdown. NextQuestion, reached from a tick
 * at zero, from PauseQuiz or from outside, scores the question for both players and schedules
 * InvokeNextQuestionLoad, which moves on or calls EndQuiz and appends at most one opinion question
 * after the last quiz question. EndQuiz copies the answers into the Fight; the save command syncs
 * it and hands over to the result command, which fetches the battle and navigates to its result
 * view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Comm;
using App.Core.Model;
using GalaSoft.MvvmLight.Command;
using Ixsavik;
using Ixsavik.Threading;

namespace App.Core.ViewModel
{
	public class BattleViewModel : BattleViewModelBase
	{
		/// <summary>
		/// The Fight is created for this battle's id and saved before any question is built;
		/// EndQuiz later fills its answer lists. The timer is only wired here and starts in
		/// StartTimer.
		/// </summary>
		public BattleViewModel (Battle model) : base ()
		{
			Config = (IConfigQuiz)Ixsavik.Config.Instance<IConfigQuiz> ();
			this.Model = model;
			this.Fight = new Fight ();
			this.Fight.battle = this.Model.Id;
			this.Fight.Save ();
			_timer = new System.Timers.Timer (1000);
			_timer.Elapsed += HandleTimer;
			_isFinished = false;

			BuildQuestions ();

			this.OpinionQuestions = OpinionQuestion.List;
			IsReady = true;
		}

		public Battle Model { get; set; }

		public Fight Fight { get; set; }

		public List<OpinionQuestion> OpinionQuestions { get; set; }

		public bool IsRunning { get; set; }

		protected System.Timers.Timer _timer { get; set; } 

		protected DateTime _timerStartedAt { get; set; } 

		protected DateTime _timerStopedAt { get; set; } 

		public IConfigQuiz Config { get; set; }

		protected void BuildQuestions ()
		{
			var questions = new List<QuestionViewModel> ();
			var results = new List<FightAnswer> ();
			// Without recorded opponent answers the list stays empty, so the lookup below finds
			// nothing and no question gets opponent data.
			if (this.Model.OpponentResults != null && this.Model.OpponentResults.answers.Count > 0) {
				results = this.Model.OpponentResults.answers;
			}

			foreach (var question in this.Model.Questions) {
				question.Augment ();
				var model = new QuestionViewModel (question);
				questions.Add (model);

				// Matched by question id; if several answers share an id, the first is used.
				var result = results.FirstOrDefault (a => a.question == question.Id);
				if (result != null) {
					question.AugmentOpponent (result);
					model.OpponentAnswerDelay = result.delay_ms;
					model.OpponentAnswerCorrect = result.IsCorrect;
				}


			}
			Questions = questions;
		}

		int _currentQuestionIndex = -1;

		List<QuestionViewModel> _questions;
		public List<QuestionViewModel> Questions { 
			get {
				return _questions;
			}
			set {
				if (_questions != value) {
					_questions = value;
					RaisePropertyChanged (() => Questions);
				}
			}
		}

		QuestionViewModel _currentQuestion;
		public QuestionViewModel CurrentQuestion { 
			get {
				return _currentQuestion;
			}
			set {
				if (_currentQuestion != value) {
					_currentQuestion = value;
					RaisePropertyChanged (() => CurrentQuestion);
				}
			}
		}

		public int CurrentQuestionIndex {
			get {
				return _currentQuestionIndex;
			}
			set {
				if (_currentQuestionIndex != value) {
					_currentQuestionIndex = value;
					RaisePropertyChanged (() => CurrentQuestionIndex);
				}
			}
		}

		public int TotalNumberOfQuestion {
			get {
				return (Questions == null) ? 0 : Questions.Count ();
			}
		}

		public int TotalQuizQuestions {
			get {
				return Questions == null ? 0 : Questions.Count (q => !q.IsOpinionQuestion);
			}
		}

		int _score;
		public int Score { 
			get {
				return _score;
			}
			set {
				if (_score != value) {
					_score = value;
					RaisePropertyChanged (() => Score);
				}
			}
		}

		int _opponentScore;
		public int OpponentScore { 
			get {
				return _opponentScore;
			}
			set {
				if (_opponentScore != value) {
					_opponentScore = value;
					RaisePropertyChanged (() => OpponentScore);
				}
			}
		}

		int _countdown;

		public int Countdown { 
			get {
				return _countdown;
			}
			set {
				if (_countdown != value) {
					_countdown = value;
					RaisePropertyChanged (() => Countdown);
				}
			}
		}

		bool _isFinished;
		public bool IsFinished { 
			get {
				return _isFinished;
			}
			set {
				if (_isFinished != value) {
					_isFinished = value;
					RaisePropertyChanged (() => IsFinished);
				}
			}
		}

		bool _isPaused;
		public bool IsPaused { 
			get {
				return _isPaused;
			}
			set {
				if (_isPaused != value) {
					_isPaused = value;
					RaisePropertyChanged (() => IsPaused);
				}
			}
		}

		public void StartQuiz ()
		{
			if (!IsReady) {
				App.Core.Debug.Log.Console ("Cannot start quiz: not ready");
				return;
			}
			if (Questions == null) {
				App.Core.Debug.Log.Console ("Cannot start quiz: not ready");
				return;
			}

			if (Questions.Count < 1) {
				App.Core.Debug.Log.Console ("Cannot start quiz: no questions");
				return;
			}

			IsRunning = true;
			CurrentQuestionIndex = 0;

			Score = 0;
			OpponentScore = 0;
			// Cleared so the guard in NextQuestion does not treat a first question answered in an
			// earlier run as already answered.
			_answeredQuestion = null;

			CurrentQuestion = Questions [_currentQuestionIndex];
			//shuffle the first question if it is multi question
			if (CurrentQuestion.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE) {
				CurrentQuestion.Model.ShuffleOptions();
			}

			StartTimer ();
			App.Core.Debug.Log.Console ("Start Quiz");
		}

		#region overrideable comands
		protected RelayCommand _saveFightCommand;

		public virtual RelayCommand SaveFightCommand {
			get {
				return _saveFightCommand ?? (_saveFightCommand = new RelayCommand(async () =>  await ExecuteSaveFightAsync ()));
			}
			set {
				_saveFightCommand = value;
			}
		}

		protected RelayCommand _showResultCommand;

		public virtual RelayCommand ShowResultCommand {
			get {
				return _showResultCommand ?? (_showResultCommand = new RelayCommand(async () =>  await ExecuteShowResultAsync ()));
			}
			set {
				_showResultCommand = value;
			}
		}
		#endregion

		protected async Task ExecuteSaveFightAsync ()
		{
			try {
				IsBusy = true;
				// On success IsBusy stays set; ExecuteShowResultAsync clears it after fetching the
				// battle.
				await Fight.SyncToServer();
				ShowResultCommand.Execute (null);
			} catch (Exception e) {
				RetryCommand = SaveFightCommand;
				HandleException (e);

				IsBusy = false;
			}
		}

		protected async Task ExecuteShowResultAsync ()
		{
			try {
				IsBusy = true;

				var result = await Api.Instance.GetBattle (Model.Id);

				// Cleared before navigating, and on failure too.
				IsBusy = false;

				NavigateToResultCommand.Execute (new BattleResultViewModel (result));
			} catch (Exception e) {
				RetryCommand = ShowResultCommand;
				HandleException (e);

				IsBusy = false;
			}
		}

		protected void EndQuiz (bool showResults = true)
		{		
			IsFinished = true;

			// Each question adds one answer: opinion answers go to opinion_answers, all others to
			// answers.
			foreach (var question in Questions) {
				if (question.IsOpinionQuestion)
					Fight.opinion_answers.Add (question.CreateBattleAnswer ());
				else
					Fight.answers.Add (question.CreateBattleAnswer ());
			}

			SaveFightCommand.Execute (null);
		}

		public void NextQuestion ()
		{	
			if (CurrentQuestion == null) {
				throw new Exception ("QuizViewModel.NextStep: current question is not set");
			}
			// The timer thread, the user and PauseQuiz may each end the same question; only the
			// first of them scores it, for both players.
			var question = CurrentQuestion;
			// Exchange stores this question and returns the previous one, so the check and the
			// mark happen as one atomic step.
			if (System.Threading.Interlocked.Exchange (ref _answeredQuestion, question) == question) {
				return;
			}
			StopTimer ();

			// The seconds left become the score: with Countdown at 7, a correct quiz answer adds 7
			// to Score.
			CurrentQuestion.AnswerScore = Countdown;

			var timeDiff = _timerStopedAt - _timerStartedAt;
			// Seconds plus milliseconds of the elapsed span: 4.25 s gives 4 * 1000 + 250 = 4250.
			CurrentQuestion.AnswerDelay = timeDiff.Seconds * 1000 + timeDiff.Milliseconds;

			if (CurrentQuestion.AnswerIsCorrect) {
				Score += !CurrentQuestion.IsOpinionQuestion ? CurrentQuestion.AnswerScore : 0;
			}
			if (CurrentQuestion.OpponentAnswerCorrect) {
				// The opponent's delay is cut to whole seconds by integer division: with a
				// countdown of 10 and a delay of 3700 ms, 10 - 3 = 7 points.
				OpponentScore += Config.Countdown - (CurrentQuestion.OpponentAnswerDelay / 1000);
			}

			if (!IsPaused) {
				// A load already pending is not scheduled again.
				if (_loadingNextQuestion) {
					return;
				}

				_loadingNextQuestion = true;
				// The load runs later through the dispatcher rather than in this call, so the
				// answered question stays current until then.
				MainThreadHelper.Dispatcher.TimedInvoke (2000, InvokeNextQuestionLoad);
			}
		}

		bool _loadingNextQuestion = false;
		QuestionViewModel _answeredQuestion;

		protected void InvokeNextQuestionLoad ()
		{	
			// A delayed load due while paused is dropped, so ResumeQuiz performs the load itself.
			if (IsPaused) {
				// cancel next question call if paused is enabled
				_loadingNextQuestion = false;
				return;
			}

			_loadingNextQuestion = false;

			// The first remaining opinion question is appended and marked answered only when the
			// last question is a quiz question. Once the appended question is current this test
			// fails, so a round gets at most one.
			if (_currentQuestionIndex == Questions.Count - 1 && !CurrentQuestion.IsOpinionQuestion && this.OpinionQuestions.Count > 0) {
				var nextOpinionQuestion = this.OpinionQuestions [0];
				Questions.Add (new QuestionViewModel (nextOpinionQuestion));
				this.OpinionQuestions = OpinionQuestion.SetAnswered (nextOpinionQuestion.Id);
			}

			if (_currentQuestionIndex < Questions.Count - 1) {
				this.CurrentQuestionIndex++;
				this.CurrentQuestion = Questions [_currentQuestionIndex];

				//shuffle the next question if it is multi question
				if (CurrentQuestion.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE) {
					CurrentQuestion.Model.ShuffleOptions();
				}

				//pause as soon as there is an opinion question
				if (!CurrentQuestion.IsOpinionQuestion)
					StartTimer ();
			} else {
				EndQuiz ();
			}
		}

		public void PauseQuiz ()
		{
			// Before StartQuiz or after EndQuiz, pausing does nothing.
			if (IsRunning && !IsFinished) {
				IsPaused = true;
				// Pausing ends the current question at once: NextQuestion scores it but schedules
				// no load while IsPaused is set.
				this.NextQuestion ();
			}
		}

		public void ResumeQuiz ()
		{
			if (IsPaused) {
				IsPaused = false;
				// A delayed load still pending loads the next question when it is due.
				if (!_loadingNextQuestion)
					this.InvokeNextQuestionLoad ();
			}
		}

		#region Timer
		protected void StartTimer ()
		{
			// Countdown restarts from the configured value; the start time is what HandleTimer and
			// NextQuestion measure from.
			Countdown = Config.Countdown;
			_timerStartedAt = DateTime.Now;
			_timer.Start ();
		}

		protected void StopTimer ()
		{
			_timerStopedAt = DateTime.Now;
			_timer.Stop ();
		}

		protected void HandleTimer (Object source, System.Timers.ElapsedEventArgs e)
		{
			// Countdown is recomputed from elapsed time rather than decremented, so late ticks
			// don't drift: with Config.Countdown at 10 and a tick 3.4 s after start, diff.Seconds
			// is 3 and Countdown becomes 7.
			var diff = e.SignalTime - _timerStartedAt;
			var countdown = Config.Countdown - diff.Seconds;

			// At zero the timer is stopped before NextQuestion, which stops it again and records
			// the later time as the stop time.
			if (countdown <= 0) {
				Countdown = 0;
				StopTimer ();
				if (CurrentQuestion != null) {
					NextQuestion ();
				}
			} else {			
				Countdown = countdown;
			}
		}
		#endregion
	}
}
