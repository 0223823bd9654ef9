/*
 * Runs one timed round of a level's quiz and turns the player's answers into a result screen and a
 * stored attempt. Each model question is wrapped in a QuestionViewModel, which records the
 * player's answer and judges it. StartQuiz shows the first question and starts a one-second timer
 * whose countdown becomes that question's score. NextQuestion can be reached from the user, the
 * timer or PauseQuiz; it scores the current question once and schedules InvokeNextQuestionLoad two
 * seconds later. That load advances to the next question, appends one opinion question after the
 * last quiz question, or calls EndQuiz. EndQuiz computes the result, updates the level state,
 * saves and syncs the attempt in a background task and navigates to the results page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight;
using App.Core.Debug;
using Ixsavik;
using Ixsavik.Threading;
using App.Core.Model;

namespace App.Core.ViewModel
{
	public class QuizViewModel
		: ViewModelBase
	{
		/// <summary>
		/// Questions are built here from Model.Questions, so the level must carry its question list
		/// before construction.
		/// </summary>
		public QuizViewModel(
			Level level,
			LevelAchievement state,
			TopicViewModel topicViewModel
		) {
			this.Config = (IConfigQuiz)Ixsavik.Config.Instance<IConfigQuiz>();
			// Set properties
			this.Model = level;
			this.State = state;
			this.TopicViewModel = topicViewModel;
			this.Attempt = new LevelAttempt();
			// Tags the attempt with the level id; ResetQuiz repeats this for each new attempt.
			this.Attempt.level = this.Model.Id;

			// Timer
			this._timer = new System.Timers.Timer(1000);
			// Elapsed fires every 1000 ms on a thread-pool thread, not the UI thread, so
			// HandleTimer and NextQuestion can run at the same time as user input.
			this._timer.Elapsed += new System.Timers.ElapsedEventHandler(this.HandleTimer);

			// Init properties
			this._isFinished = false;

			// Build questions
			this.BuildQuestions();
			// Opinion questions are not in Questions yet; InvokeNextQuestionLoad appends the first
			// one after the last quiz question.
			this.OpinionQuestions = OpinionQuestion.List;

			// Enables start
			this.IsReady = true;
		}

		public TopicViewModel TopicViewModel { get; set; }

		public Level Model { get; set; }

		public LevelAchievement State { get; set; }

		public List<OpinionQuestion> OpinionQuestions { get; set; }

		public LevelAttempt Attempt { get; set; }

		public bool IsRunning { get; set; }

		// Timer
		protected System.Timers.Timer _timer { get; set; }
		/// <summary>
		/// Start and stop instants of the current question's timer; NextQuestion subtracts them to
		/// get AnswerDelay.
		/// </summary>
		protected DateTime _timerStartedAt { get; set; }
		protected DateTime _timerStopedAt { get; set; }

		// Config
		public IConfigQuiz Config { get; set; }

		// Functions
		private void BuildQuestions() {
			var questions = new List<QuestionViewModel>();
			// Augment is called on the level's own Question objects, and ResetQuiz calls it again
			// on the same objects when it rebuilds.
			foreach (Question q in this.Model.Questions) {
				// Augment
				q.Augment();

				// Add
				questions.Add(new QuestionViewModel(q));
			}
			// Assigning through the property raises PropertyChanged for Questions, so bound views
			// pick up the new list.
			this.Questions = questions;
		}
				
		public string CurrentAnswerRatio {
			get {
				// Shows the best correct count over the quiz questions, e.g. 7 best of 10 gives
				// "7/10"; a level that cannot be played or has no correct answers yet shows "- -".
				if(this.State.CanPlay && this.State.MaxCorrectAnswers > 0)
					return string.Format("{0}/{1}", this.State.MaxCorrectAnswers, this.TotalQuizQuestions);
				return "- -";
			}
		}

		private List<QuestionViewModel> _questions;
		public List<QuestionViewModel> Questions
		{
			get { return _questions; }
			set
			{
				// Reference comparison: setting the same list instance raises nothing, so in-place
				// Add or RemoveAll on the list are not announced.
				if (_questions == value) return;
				_questions = value;
				this.RaisePropertyChanged(() => Questions);
			}
		}

		private QuestionViewModel _currentQuestion;
		public QuestionViewModel CurrentQuestion
		{
			get { return _currentQuestion; }
			set
			{
				if (_currentQuestion == value) return;
				_currentQuestion = value;
				this.RaisePropertyChanged(() => CurrentQuestion);
			}
		}

		/// <summary>
		/// -1 until StartQuiz sets 0; ResetQuiz sets it back to 0, not -1.
		/// </summary>
		private int _currentQuestionIndex = -1;
		public int CurrentQuestionIndex
		{
			get { return _currentQuestionIndex; }
			set
			{
				if( _currentQuestionIndex != value )
				{
					_currentQuestionIndex = value;
					this.RaisePropertyChanged(() => CurrentQuestionIndex);
				}
			}
		}

		public int TotalNumberOfQuestion
		{
			get
			{
				// Counts every wrapped question, including an appended opinion question.
				if( Questions != null )
					return Questions.Count();
				else
					return 0;
			}
		}
		public int TotalQuizQuestions
		{
			get
			{
				// Excludes opinion questions, so this count does not change when one is appended.
				if(Questions != null)
					return Questions.Count(q => !q.IsOpinionQuestion);
				return 0;
			}
		}

		private int _score;
		public int Score
		{
			get { return _score; }
			set
			{
				if( _score != value )
				{
					_score = value;
					this.RaisePropertyChanged(() => Score);
				}
			}
		}

		public bool _success = false;
		/// <summary>
		/// Set by EndQuiz to this round's success or to an earlier achievement of the level.
		/// </summary>
		public bool Success
		{
			get { return _success; }
			set
			{
				if( _success != value )
				{
					_success = value;
					this.RaisePropertyChanged(() => Success);
				}
			}
		}

		/// <summary>
		/// Seconds left for the current question; HandleTimer lowers it and NextQuestion copies it
		/// into AnswerScore.
		/// </summary>
		private int _countdown;
		public int Countdown
		{
			get { return _countdown; }
			set
			{
				if( _countdown != value )
				{
					_countdown = value;
					this.RaisePropertyChanged(() => Countdown);
				}
			}
		}

		private bool _isFinished;
		public bool IsFinished
		{
			get { return _isFinished; }
			set
			{
				if( _isFinished != value )
				{
					_isFinished = value;
					this.RaisePropertyChanged(() => IsFinished);
				}
			}
		}

		/// <summary>
		/// While true, NextQuestion scores without scheduling the next load, and a due
		/// InvokeNextQuestionLoad drops itself.
		/// </summary>
		private bool _isPaused;
		public bool IsPaused
		{
			get { return _isPaused; }
			set
			{
				if( _isPaused != value )
				{
					_isPaused = value;
					this.RaisePropertyChanged(() => IsPaused);
				}
			}
		}

		public void StartQuiz()
		{
			// Check if ready
			if( !this.IsReady )
			{
				Log.Console("Cannot start quiz: not ready");
				return;
			}

			// Check if questions
			if( this.Questions == null )
			{
				Log.Console("Cannot start quiz: not ready");
				return;
			}
			if( this.Questions.Count < 1 )
			{
				Log.Console("Cannot start quiz: no questions");
				return;
			}

			// Update state
			this.IsRunning = true;
			// Index and score are reset here so a StartQuiz after ResetQuiz begins from the first
			// question.
			this.CurrentQuestionIndex = 0;
			this.Score = 0;
			// Clearing the last scored question lets NextQuestion score the first question; a
			// repeat of the same object would otherwise be ignored.
			_answeredQuestion = null;

			// Render question
			this.CurrentQuestion = Questions[_currentQuestionIndex];
			// Options are shuffled each time a multiple-choice question is shown.
			if(this.CurrentQuestion.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE) {
				// Shuffle the options (Multiple Choice only)
				this.CurrentQuestion.Model.ShuffleOptions();
			}

			// Start timer
			StartTimer();
			Log.Console("Start Quiz");
		}

		protected void EndQuiz(bool showResults = true)
		{
			// Build view model
			var viewModel = new ViewModel.QuizResultViewModel(this);

			// Assign score
			viewModel.Score = this.Score;

			// Parse state
			viewModel.ScoreMultiplier = this.State.ScoreMultiplier;
			// FinalScore scales the raw score by the level's multiplier, e.g. multiplier 2 and
			// Score 35 give 70.
			viewModel.FinalScore = viewModel.ScoreMultiplier * this.Score;
			viewModel.TotalQuizQuestions = this.Questions.Count(q => !q.IsOpinionQuestion);
			viewModel.TotalCorrectAnswers = this.Questions.Count(q => q.AnswerIsCorrect && !q.IsOpinionQuestion);
			// Float division, then truncation: 8 correct of 11 quiz questions is 72.7 percent,
			// stored as 72.
			viewModel.SucceedPercentage = (int)(((float)viewModel.TotalCorrectAnswers / (float)viewModel.TotalQuizQuestions) * 100);
			// The round succeeds when the percentage reaches Config.SuccessBound inclusive, e.g.
			// 72 against a bound of 70.
			viewModel.SuccessCurrentRound = (viewModel.SucceedPercentage >= this.Config.SuccessBound);
			// Success stays true for a level already achieved, even when this round falls short.
			viewModel.Success = this.Success = viewModel.SuccessCurrentRound || this.State.Achieved;
			viewModel.SucceedPercentageBound = Config.SuccessBound;

			// Check highscore
			viewModel.IsHighScore = viewModel.FinalScore > this.State.Score;

			// Update local storage
			this.State.UpdateLevelCompletion(
				viewModel.FinalScore,
				viewModel.TotalCorrectAnswers,
				viewModel.Success
			);

			// Allow next level
			this.TopicViewModel.AllowNextLevel(
				viewModel.Success
			);

			// Finish state
			IsFinished = true;

			// Prepare attempt
			// (All questions are in this.Questions)
			foreach( QuestionViewModel vm in this.Questions ) {
				// Quiz answers and opinion answers go to separate lists of the attempt; each is
				// built from the answer its view model holds at this moment.
				if(vm.IsOpinionQuestion == false) {
					Attempt.answers.Add(vm.CreateAnswer());
				} else {
					Attempt.opinion_answers.Add(vm.CreateAnswer());
				}
			};
			Attempt.score = viewModel.FinalScore;
			// Drops the appended opinion questions, leaving Questions with quiz questions only.
			this.Questions.RemoveAll(q => q.IsOpinionQuestion == true);


			// Post in background
			// The task keeps this round's attempt: ResetQuiz may replace Attempt before it runs.
			var attempt = this.Attempt;
			// Saving and syncing run off the calling thread; failures are reported, not rethrown,
			// so EndQuiz returns before the upload finishes.
			System.Threading.Tasks.Task.Run(async () => {
				try {
					// Send attempt
					await attempt.Save();
					await LevelAttempt.SyncToServer();
				}
				catch(Exception exception)
				{
					// Check exception
					if(exception is App.Core.Comm.ApiException) {
						// Report
						((App.Core.Comm.ApiException)exception).Report();
					} else {
						// Don't really handle
						App.Core.Debug.Log.Report(exception, Log.Severity.Warning);
					}
				}
			});

			// Navigate
			if(showResults) {
				// ResetQuiz calls EndQuiz with showResults false, so an aborted round is saved
				// without opening the results page.
				var nav = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<GalaSoft.MvvmLight.Views.INavigationService>() as Ixsavik.Toolkit.Services.NavigationService;
				nav.NavigateTo("PageQuizResult", viewModel, true);
			}
		}

		public void NextQuestion()
		{
			if( this.CurrentQuestion == null )
				throw new Exception("QuizViewModel.NextStep: current question is not set");

			// The timer thread, the user and PauseQuiz may each end the same question; only the
			// first of them scores it.
			var question = this.CurrentQuestion;
			// Exchange stores the question and returns the previous one; if they are equal, this
			// question was already scored and the later caller leaves.
			if( System.Threading.Interlocked.Exchange(ref _answeredQuestion, question) == question )
				return;

			// Stop (or idle) timer
			this.StopTimer();

			// Parse score
			this.CurrentQuestion.AnswerScore = this.Countdown;

			// Get time spend
			TimeSpan timethen = this._timerStopedAt - this._timerStartedAt;
			// Milliseconds between StartTimer and StopTimer, built from the seconds and
			// millisecond parts, e.g. 2 s 450 ms gives 2450.
			this.CurrentQuestion.AnswerDelay = (timethen.Seconds * 1000) + timethen.Milliseconds;

			// Add score
			if(this.CurrentQuestion.AnswerIsCorrect) {
				// The points are the seconds left, e.g. a correct answer with Countdown 6 adds 6;
				// opinion questions add nothing.
				this.Score += (!this.CurrentQuestion.IsOpinionQuestion) ? this.CurrentQuestion.AnswerScore : 0;
			}

			// Play next question? (pause support)
			if(!this.IsPaused) {
				// Check if already loading
				if(_loadingNextQuestion) {
					// A load is already scheduled, and a second one would advance the index twice.
					return;
				}

				// Block
				_loadingNextQuestion = true;

				// Explizit delay
				MainThreadHelper.Dispatcher.TimedInvoke(
					2000,
					this.InvokeNextQuestionLoad
				);
			}
		}

		/// <summary>
		/// Set while a delayed InvokeNextQuestionLoad is pending, so NextQuestion and ResumeQuiz
		/// neither schedule nor run a second one.
		/// </summary>
		bool _loadingNextQuestion = false;
		/// <summary>
		/// The question NextQuestion last scored, swapped atomically because the timer thread and
		/// the UI can both end a question.
		/// </summary>
		QuestionViewModel _answeredQuestion;
		protected void InvokeNextQuestionLoad()
		{
			// Check if paused
			if( IsPaused )
			{
				// A delayed load due while paused is dropped: ResumeQuiz then loads the next
				// question itself.
				_loadingNextQuestion = false;
				return;
			}

			// Release lock
			_loadingNextQuestion = false;

			// Attach opinion questions at the end
			if(CurrentQuestionIndex == Questions.Count-1 && CurrentQuestion.IsOpinionQuestion == false && OpinionQuestions.Count > 0) {
				// Add opinion question
				OpinionQuestion opinionQuestion = OpinionQuestions[0];
				// Example: with 5 quiz questions at index 4, the opinion question becomes index 5
				// and is shown next; when it ends, the current question is an opinion question, so
				// none is added and the quiz ends.
				Questions.Add(new QuestionViewModel(opinionQuestion));

				// Replace list
				OpinionQuestions = OpinionQuestion.SetAnswered(opinionQuestion.Id);			
			}

			// Chekc if next question
			if( _currentQuestionIndex < Questions.Count - 1 )
			{
				// Update index
				CurrentQuestionIndex++;

				// Get question
				CurrentQuestion = Questions[_currentQuestionIndex];

				// Mix question
				if(this.CurrentQuestion.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE) {
					// Shuffle the options (Multiple Choice only)
					this.CurrentQuestion.Model.ShuffleOptions();
				}

				// Restart timer
				if(!this.CurrentQuestion.IsOpinionQuestion) {
					// Opinion questions run without a timer, so only the user or PauseQuiz ends
					// them, and their AnswerScore is the Countdown left from the previous
					// question.
					StartTimer();
				}
			}
			else
			{
				// End Quiz
				EndQuiz();
			}
		}

		public void PauseQuiz()
		{
			// Check 
			if( IsRunning && !IsFinished )
			{
				// Stop quiz
				IsPaused = true;
				// Pausing ends the current question: NextQuestion scores it with the remaining
				// countdown and stops the timer, but schedules nothing while IsPaused is true.
				NextQuestion();
			}
		}

		public void ResumeQuiz()
		{
			// Check
			if( IsPaused )
			{
				// Start Quiz
				IsPaused = false;
				// A delayed load still pending loads the next question when it is due.
				if( !_loadingNextQuestion )
					InvokeNextQuestionLoad();
			}
		}

		public void ResetQuiz()
		{
			// An unfinished round is stopped and posted as an attempt without showing results, so
			// EndQuiz runs once per round either way.
			if( !IsFinished ) {
				// Kill timer
				_timer.Stop();

				// Send incomplete data to backend
				EndQuiz(false);
			}

			// Reset
			Score = 0;
			CurrentQuestionIndex = 0;
			// Fresh questions, so a replay starts with no answers of this round.
			this.BuildQuestions();
			// Set through the field, so no PropertyChanged is raised for CurrentQuestion.
			_currentQuestion = null;
			IsFinished = false;
			IsRunning = false;
			Success = false;

			// Clear attempt
			this.Attempt = new LevelAttempt();
			this.Attempt.level = this.Model.Id;

			// Reset timer
			_timer.Stop();
		}

		/// <summary>
		/// Resets Countdown to the configured seconds and records the start instant that
		/// HandleTimer and NextQuestion measure from.
		/// </summary>
		protected void StartTimer()
		{
			this.Countdown = this.Config.Countdown;
			this._timerStartedAt = DateTime.Now;
			_timer.Start();
		}

		protected void StopTimer()
		{
			// The stop instant is taken before the timer stops, for AnswerDelay in NextQuestion.
			this._timerStopedAt = DateTime.Now;
			_timer.Stop();
		}

		protected void HandleTimer(object source, System.Timers.ElapsedEventArgs e)
		{
			// Get difference
			TimeSpan timethen = e.SignalTime - this._timerStartedAt;
			// Example: a configured Countdown of 10 and 3.6 s elapsed gives 10 - 3 = 7.
			int countdown = this.Config.Countdown - timethen.Seconds;

			// Warp up quiz when timer runs out
			if( countdown <= 0 )
			{
				// Set properties
				this.Countdown = 0;

				// Stop timer
				this.StopTimer();

				// ResetQuiz can clear the question while a tick is in flight, and NextQuestion
				// throws when no question is set.
				if( this.CurrentQuestion != null )
					this.NextQuestion();
			}
			else
			{
				// Update countdown in current viewmodel
				this.Countdown = countdown;
			}
		}

		// Timer Handeling -- END
	}

	/// <summary>
	/// Holds one question and the player's answer to it, judges the answer, and turns it into an
	/// Answer or FightAnswer record.
	/// </summary>
	public class QuestionViewModel
		: ViewModelBase
	{
		public QuestionViewModel(
			Question question
		) {
			this.Model = question;
		}

		public Question Model { get; set; }

		// Answers
		protected bool? _answerBoolean { get; set; }
		/// <summary>
		/// Only the field matching the question type is filled by SetAnswer; null means no answer
		/// yet, which AnswerIsSet tests.
		/// </summary>
		protected Option _answerOption { get; set; }
		protected float? _answerRange { get; set; }

		// Set by Quiz on anwser
		public int AnswerDelay { get; set; }
		/// <summary>
		/// Seconds left when the question ended; NextQuestion adds it to the quiz score only for a
		/// correct quiz question.
		/// </summary>
		public int AnswerScore { get; set; }

		// Heppens on fight
		public int OpponentAnswerDelay { get; set; }
		public bool OpponentAnswerCorrect { get; set; }

		// Properties for result viewing
		public bool IsOpinionQuestion {
			get {
				return this.Model.QuestionTypeHelper == QuestionTypeEnum.OPINION;
			}
		}

		// Properties for formatting
		private int? _roundToDecimals = null;
		private System.Globalization.CultureInfo _formatCulture = null;

		public void SetAnswer(
			float rangeAnswer
		) {
			if(this.Model.QuestionTypeHelper != QuestionTypeEnum.RANGE) {
				throw new Exception("QuestionViewModel: Wrong answertype submited");
			}
			// Range answers are rounded to the decimals of the correct value before they are
			// stored, so the range check compares rounded values.
			this._answerRange = this.RangeRound(rangeAnswer);
		}

		public void SetAnswer(
			Option optionAnswer
		) {
			// For boolean questions an option maps to a boolean: a correct option stores
			// Boolean.Correct, and any other option stores its negation.
			if(
				this.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE ||
				this.Model.QuestionTypeHelper == QuestionTypeEnum.OPINION
			) {
				this._answerOption = optionAnswer;
			} else if(this.Model.QuestionTypeHelper == QuestionTypeEnum.BOOLEAN) {
				// Parse boolean from option
				this._answerBoolean = optionAnswer.IsCorrect ? this.Model.Boolean.Correct : !this.Model.Boolean.Correct;
			} else {
				throw new Exception("QuestionViewModel: Wrong answertype submited");
			}
		}

		public void SetAnswer(
			bool booleanAnswer
		) {
			if(this.Model.QuestionTypeHelper != QuestionTypeEnum.BOOLEAN) {
				throw new Exception("QuestionViewModel: Wrong answertype submited");
			}
			this._answerBoolean = booleanAnswer;
		}

		public bool AnswerIsCorrect {
			get {
				// Opinion 
				if( this.Model.QuestionTypeHelper == QuestionTypeEnum.OPINION )
					return true;

				// Booleans
				if( this.Model.QuestionTypeHelper == QuestionTypeEnum.BOOLEAN )
				{
					// An unset answer is null and never equals the stored boolean, so it counts as
					// wrong.
					if( this.Model.Boolean.Correct == _answerBoolean )
						return true;
				}

				// Ranges
				else if( this.Model.QuestionTypeHelper == QuestionTypeEnum.RANGE )
				{
					// Both bounds are inclusive, e.g. a correct range of 10 to 20 accepts 10 and
					// 20 but not 20.5.
					if( ( this._answerRange != null && this._answerRange >= this.Model.Range.Correct.Start )
						&& ( this._answerRange != null && this._answerRange <= this.Model.Range.Correct.End )
					)
						return true;
				}

				// Options
				if(
					this.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE &&
					_answerOption != null &&
					_answerOption.IsCorrect
				) {
					return true;
				}

				// Dunno
				return false;
			}
		}

		/// <summary>
		/// True once a non-null answer of any type has been stored.
		/// </summary>
		public bool AnswerIsSet {
			get
			{
				return (this._answerOption != null || this._answerRange != null || this._answerBoolean != null);
			}
		}

		/// <summary>
		/// Builds the same record as CreateAnswer plus IsCorrect; only the field of the question's
		/// type is filled.
		/// </summary>
		public FightAnswer CreateBattleAnswer() {
			FightAnswer battleAnswer = new FightAnswer{
				question = this.Model.Id,
				delay_ms = this.AnswerDelay,
				score = this.AnswerScore,
				IsCorrect = this.AnswerIsCorrect
			};
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.BOOLEAN) {
				battleAnswer.answer_boolean = this._answerBoolean;
			}
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.RANGE) {
				battleAnswer.answer_range = this._answerRange;
			}
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE && this._answerOption != null) {
				battleAnswer.answer_multiple = this._answerOption.Id;
			}
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.OPINION) {
				// An opinion option with a negative id, or no option at all, is sent as null.
				battleAnswer.answer_opinion = (this._answerOption != null && this._answerOption.Id >= 0) ? (int?)this._answerOption.Id : null;
				battleAnswer.IsOpinion = true;
			}
			return battleAnswer;
		}

		public Answer CreateAnswer() {
			Answer answer = new Answer{
				question = this.Model.Id,
				delay_ms = this.AnswerDelay,
				score = this.AnswerScore
			};
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.BOOLEAN) {
				answer.answer_boolean = this._answerBoolean;
			}
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.RANGE) {
				answer.answer_range = this._answerRange;
			}
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.MULTIPLE && this._answerOption != null) {
				answer.answer_multiple = this._answerOption.Id;
			}
			if(this.Model.QuestionTypeHelper == QuestionTypeEnum.OPINION) {
				answer.answer_opinion = (this._answerOption != null && this._answerOption.Id >= 0) ? (int?)this._answerOption.Id : null;
				answer.IsOpinion = true;
			}
			return answer;
		}

		public float RangeRound(
			float value
		) {
			// Detect decimals
			if(this._roundToDecimals == null) {
				// Decimals come from the correct value's invariant text, e.g. 3.25 gives 2 and 40
				// gives 0; the count is cached after the first call.
				this._roundToDecimals = 0;
				if(this.Model.Range.Correct != null) {
					string check = this.Model.Range.Correct.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
					if(check.IndexOf(".", StringComparison.CurrentCulture) > -1) {
						this._roundToDecimals = check.Substring(check.IndexOf(".", StringComparison.CurrentCulture)+1).Length;
					}
				}
			}

			// Round
			return (float)Math.Round((double)value, this._roundToDecimals.Value, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Formats with the N specifier, which adds group separators, using the same decimal count
		/// as RangeRound, e.g. 2 decimals give N2.
		/// </summary>
		public string RangeFormat(
			float value
		) {
			// Round
			value = this.RangeRound(value);

			// Parse culture
			if(_formatCulture == null) {
				// The culture is read from the locale once and cached, so this view model keeps it
				// after a later language change.
				_formatCulture = Ixsavik.Language.Locale.Instance.CultureInfo;
				if(_formatCulture.Name == "de") {
					// Use the Swiss number format for German
					_formatCulture = System.Globalization.CultureInfo.GetCultureInfo("de-CH");
				}
			}

			// Parse
			return String.Format(_formatCulture, "{0:N"+(this._roundToDecimals != null ? this._roundToDecimals.Value : 0)+"}", value);
		}
	}
}
