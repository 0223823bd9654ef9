/*
 * Shows the result of a finished quiz. OnCreate gets a QuizResultViewModel from GlobalNavigation
 * for the launching Intent and finishes at once if none comes back. It then finds every view,
 * colours them from the topic's style schema and registers with the view model. ViewModelToView
 * fills the titles and the ResultView and decides which buttons show. Replay, next-level and
 * ranking clicks run view-model commands, share draws the result into a PNG on external storage
 * and sends it, and topics restarts the task at the topics list.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Support.V4.App;

using Ixsavik.Threading;

using App.Core;
using App.Core.Debug;
using App.Core.Model;
using App.Core.ViewModel;
using App.Views;
using GalaSoft.MvvmLight.Messaging;
using Android.Provider;


namespace App.Activities
{
	[Activity(Label = "Result", ParentActivity = typeof(TopicActivity), ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	[MetaData("android.support.PARENT_ACTIVITY", Value = "ch.syvotix.android.App.Activities.TopicActivity")]
	public class ResultActivity : ViewModelActivity
	{
		private ScrollView _view;
		private LinearLayout _header;
		private BaseTextView _levelName;
		private BaseTextView _topicName;
		private LinearLayout _centerLayout;
		private ResultView _resultView;
		private RelativeLayout _bottomLayout;
		private NormalButton _playNextQuizButton;
		private NormalButton _playSameQuizButton;
		private NormalButton _showRankingButton;
		private NormalButton _shareButton;
		private NormalButton _showTopicsButton;
		private View _line;

		/// <summary>
		/// The as-cast gives null rather than throwing if _viewModelBase holds some other view
		/// model type.
		/// </summary>
		private QuizResultViewModel QuizResultViewModel
		{
			get { return _viewModelBase as QuizResultViewModel; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// The view model comes back from GlobalNavigation keyed by this Intent. Nothing below
			// can run without it, so the activity closes itself and returns before touching any
			// view.
			this._viewModelBase = this.GlobalNavigation.GetParameter<QuizResultViewModel>(Intent);

			if (this._viewModelBase == null)
			{
				Log.Console("Cannot recover navigation, killing activity!!!");
				Finish();
				return;
			}

			// _baseStyles must be set here, before ResultView receives it and before
			// InitBaseStyles reads its colours.
			this._baseStyles = this.QuizResultViewModel.TopicViewModel.Model.GetSchema();
			this.ActionBarTitle = App.Core.ElectionStrings.Localize("QuizResultTitle");

			this._view = this.FindViewById<ScrollView>(Resource.Id.Result_Container);
			this._header = this.FindViewById<LinearLayout>(Resource.Id.Header_Container);
			this._levelName = this.FindViewById<BaseTextView>(Resource.Id.Level_Name);
			this._topicName = this.FindViewById<BaseTextView>(Resource.Id.Topic_Name);
			this._centerLayout = this.FindViewById<LinearLayout>(Resource.Id.Center_Layout);
			// This ResultView gets the same styles and view model as the activity;
			// CreateBitmapFromLayout later builds a second one from the same pair for sharing.
			this._resultView = this.FindViewById<ResultView>(Resource.Id.ResultView);
			this._resultView.BaseStyles = this._baseStyles;
			this._resultView.QuizResultViewModel = this.QuizResultViewModel;
			this._bottomLayout = this.FindViewById<RelativeLayout>(Resource.Id.Result_Bottom_Container);
			this._playSameQuizButton = this.FindViewById<NormalButton>(Resource.Id.PlaySameQuiz);
			this._playSameQuizButton.Text = App.Core.ElectionStrings.Localize("QuizResultButtonReplay");

			this._playNextQuizButton = this.FindViewById<NormalButton>(Resource.Id.PlayNextQuiz);
			this._playNextQuizButton.Text = App.Core.ElectionStrings.Localize("QuizResultButtonNextLevel");

			this._showRankingButton = this.FindViewById<NormalButton>(Resource.Id.ShowRanking);
			this._showRankingButton.Text = App.Core.ElectionStrings.Localize("QuizResultButtonRanking");
			this._shareButton = this.FindViewById<NormalButton>(Resource.Id.ShareResult);
			this._shareButton.Text = App.Core.ElectionStrings.Localize("QuizResultButtonShare");
			this._showTopicsButton = this.FindViewById<NormalButton>(Resource.Id.ShowTopics);
			this._showTopicsButton.Text = App.Core.ElectionStrings.Localize("QuizResultButtonTopics");
			this._line = this.FindViewById<View>(Resource.Id.Center_Layout_Line);
			// Styling runs only after every view field above is found, since it touches all of
			// them.
			InitBaseStyles();

			// Registration comes last, so whatever it sets off finds the view model and all view
			// fields in place.
			this.RegisterViewModel();
		}

		/// <summary>
		/// Detaches from the view model after the base teardown, pairing the RegisterViewModel call
		/// in OnCreate.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			this.UnRegisterViewModel();
		}

		/// <summary>
		/// Each handler attached here is removed by the same method group in
		/// UnRegisterUIEventListeners. The two lists must stay in step, or a button keeps a handler
		/// after unregistering.
		/// </summary>
		protected override void RegisterUIEventListeners()
		{
			this._playSameQuizButton.Click += HandlePlaySameQuizClick;
			this._playNextQuizButton.Click += HandlePlayNextQuizClick;
			this._showRankingButton.Click += _showRankingButton_Click;
			this._shareButton.Click += _shareButton_Click;
			this._showTopicsButton.Click += _showTopicsButton_Click;
		}

		protected override void UnRegisterUIEventListeners()
		{
			this._playSameQuizButton.Click -= HandlePlaySameQuizClick;
			this._playNextQuizButton.Click -= HandlePlayNextQuizClick;
			this._showRankingButton.Click -= _showRankingButton_Click;
			this._shareButton.Click -= _shareButton_Click;
			this._showTopicsButton.Click -= _showTopicsButton_Click;
		}

		/// <summary>
		/// Paints backgrounds and text from _baseStyles and gives all five buttons one normal and
		/// one highlighted drawable built from the topic's button colours.
		/// </summary>
		protected override void InitBaseStyles()
		{
			base.InitBaseStyles();

			_view.SetBackgroundColor(_baseStyles.ColorBackground.GetValue());
			_header.SetBackgroundColor(_baseStyles.ColorBackground.GetValue());
			_levelName.SetTextColor(_baseStyles.ColorText.GetValue());
			_topicName.SetTextColor(_baseStyles.ColorText.GetValue());
			_centerLayout.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
			_bottomLayout.SetBackgroundColor(_baseStyles.ColorBackground.GetValue());

			// The drawables are mutated before they are recoloured, so the colours stay on this
			// screen; every button here shares these same two drawable instances.
			LayerDrawable buttonDrawable = (LayerDrawable)Resources.GetDrawable(Resource.Drawable.selector_button_normal).Mutate();
			GradientDrawable bgShapeDrawable = (GradientDrawable)buttonDrawable.FindDrawableByLayerId(Resource.Id.ButtonBackground);
			// Only the ButtonBackground layer is recoloured; any other layers of the normal
			// drawable keep their resource colours.
			bgShapeDrawable.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());

			LayerDrawable buttonDrawableActive = (LayerDrawable)Resources.GetDrawable(Resource.Drawable.selector_button_active).Mutate();
			GradientDrawable bgSelectedShapeDrawable = (GradientDrawable)buttonDrawableActive.FindDrawableByLayerId(Resource.Id.ButtonBackgroundHightlight);
			bgSelectedShapeDrawable.SetColor(_baseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());
			// Both highlight layers get the same ColorButtonBackgroundActive fill colour.
			GradientDrawable strokeSelectedShapeDrawable = (GradientDrawable)buttonDrawableActive.FindDrawableByLayerId(Resource.Id.ButtonBackgroundStrokeHightlight);
			strokeSelectedShapeDrawable.SetColor(_baseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());

			_playSameQuizButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_playSameQuizButton.HighlightedBackground = buttonDrawableActive;
			_playSameQuizButton.NormalBackground = buttonDrawable;
			_playSameQuizButton.Background = buttonDrawable;
			_playNextQuizButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_playNextQuizButton.HighlightedBackground = buttonDrawableActive;
			_playNextQuizButton.NormalBackground = buttonDrawable;
			_playNextQuizButton.Background = buttonDrawable;

			_showRankingButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_showRankingButton.HighlightedBackground = buttonDrawableActive;
			_showRankingButton.NormalBackground = buttonDrawable;
			_showRankingButton.Background = buttonDrawable;

			_shareButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_shareButton.HighlightedBackground = buttonDrawableActive;
			_shareButton.NormalBackground = buttonDrawable;
			_shareButton.Background = buttonDrawable;

			_showTopicsButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
			_showTopicsButton.HighlightedBackground = buttonDrawableActive;
			_showTopicsButton.NormalBackground = buttonDrawable;
			_showTopicsButton.Background = buttonDrawable;

			_line.SetBackgroundColor(this._baseStyles.ColorBackgroundLine.GetValue());
		}

		/// <summary>
		/// Sends a Result view to analytics with the topic and quiz names every time the screen
		/// resumes, including on return from the share target.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();

			AnalyticsHelper.Instance.SendView("Result", this.QuizResultViewModel.TopicViewModel.Model.Name, this.QuizResultViewModel.QuizViewModel.Model.Name);
		}

		/// <summary>
		/// Formats the quiz name into the localized QuizResultPreTitle string. Buttons the view
		/// model disallows are set Gone rather than Invisible, so they take no space; the share and
		/// topics buttons are never hidden here.
		/// </summary>
		protected override void ViewModelToView()
		{
			_levelName.Text = string.Format(App.Core.ElectionStrings.Localize("QuizResultPreTitle"), this.QuizResultViewModel.QuizViewModel.Model.Name);
			_topicName.Text = this.QuizResultViewModel.TopicViewModel.Model.DisplayName;
			this._resultView.ViewModelToView();
			this._showRankingButton.Visibility = this.QuizResultViewModel.CanLoadRanking ? ViewStates.Visible : ViewStates.Gone;
			this._playSameQuizButton.Visibility = this.QuizResultViewModel.CanLoadSameQuiz ? ViewStates.Visible : ViewStates.Gone;
			this._playNextQuizButton.Visibility = this.QuizResultViewModel.CanLoadNextQuiz ? ViewStates.Visible : ViewStates.Gone;
		}

		private void HandlePlayNextQuizClick(object sender, EventArgs e)
		{
			this.QuizResultViewModel.LoadNextQuizCommand.Execute(null);
		}

		private void HandlePlaySameQuizClick(object sender, EventArgs e)
		{
			this.QuizResultViewModel.LoadSameQuizCommand.Execute(null);
		}

		private void _showRankingButton_Click(object sender, EventArgs e)
		{
			this.QuizResultViewModel.LoadRankingCommand.Execute(null);
		}

		/// <summary>
		/// Everything sits in one try. A missing storage folder, a failed write or no app able to
		/// take ACTION_SEND only logs a warning, and the user sees nothing.
		/// </summary>
		private void _shareButton_Click(object sender, EventArgs e)
		{
			try
			{
				AnalyticsHelper.Instance.SendView("Share", "QuizResult", null);

				// SocialMessageResult receives the quiz name as {0}, the topic display name as {1}
				// and FinalScore as {2}. The same text is drawn into the image and sent as the
				// message text.
				var text = string.Format(Core.ElectionStrings.Localize("SocialMessageResult"),
					this.QuizResultViewModel.QuizViewModel.Model.Name,
					this.QuizResultViewModel.QuizViewModel.TopicViewModel.Model.DisplayName,
					this.QuizResultViewModel.FinalScore);

				var bitmap = this.CreateBitmapFromLayout(text);

				// The image is written to a fixed name under the app's folder on external storage,
				// made if it is not there yet, so each share overwrites the previous one.
				var appFolder = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory, "Android/data/" + ApplicationContext.PackageName);
				var appFolderSaveFile = new Java.IO.File(appFolder, "score.png");
				// Directory.CreateDirectory does nothing when the folder already exists, so it can
				// run on every share.
				Directory.CreateDirectory(appFolder.AbsolutePath);

				using (var fileStream = new FileStream(appFolderSaveFile.AbsolutePath, FileMode.Create))
				{
					// PNG is lossless, so the quality argument 100 has no effect on the output.
					bitmap.Compress(Bitmap.CompressFormat.Png, 100, fileStream);
				}

				var sendIntent = new Intent(Intent.ActionSend);
				sendIntent.SetType("image/png");
				sendIntent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(appFolderSaveFile));
				sendIntent.PutExtra(Intent.ExtraText, text);
				StartActivity(sendIntent);
			}
			catch (Exception ex)
			{
				Log.Report(ex, Log.Severity.Warning);
			}
		}

		/// <summary>
		/// Builds TopicsActivity's declared parent chain plus TopicsActivity itself and starts them
		/// together. TaskStackBuilder starts the first one with new-task and clear-task flags, so
		/// the quiz screens under this one are dropped and Back walks the parent chain instead.
		/// </summary>
		private void _showTopicsButton_Click(object sender, EventArgs e)
		{
			var upIntent = new Intent(this, typeof(TopicsActivity));

			Android.Support.V4.App.TaskStackBuilder stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create(this);
			stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(TopicsActivity)));
			stackBuilder.AddNextIntent(upIntent);

			stackBuilder.StartActivities();
			this.OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
		}

		/// <summary>
		/// Renders the share image off screen. result_image is inflated into a detached
		/// LinearLayout, and its own ResultView and text view are filled from this activity's
		/// styles and view model. The layout is then measured, laid out and drawn onto an ARGB_8888
		/// bitmap.
		/// </summary>
		private Bitmap CreateBitmapFromLayout(string text)
		{
			var lif = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);
			var ll = new LinearLayout(this);

			lif.Inflate(Resource.Layout.result_image, ll, true);

			ll.SetBackgroundColor(this._baseStyles.ColorBackgroundLine.GetValue());

			var rv = ll.FindViewById<ResultView>(Resource.Id.ResultView);
			rv.SetBackgroundColor(this._baseStyles.ColorBackgroundLine.GetValue());
			rv.BaseStyles = this._baseStyles;
			rv.QuizResultViewModel = this.QuizResultViewModel;
			rv.AnimationDone = true;
			rv.ViewModelToView();

			var tv = ll.FindViewById<BaseTextView>(Resource.Id.ResultText);
			tv.SetTextColor(this._baseStyles.ColorText.GetValue());
			tv.SetBackgroundColor(this._baseStyles.ColorBackgroundLine.GetValue());
			tv.Text = text;

			// 140 dp in pixels; at a density of 2.0 this is 280 px.
			int topBottomSize = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 140, Resources.DisplayMetrics);

			// The size follows the on-screen center layout: a 720 by 600 px center layout at
			// density 2.0 gives a 720 by 880 px bitmap. If that layout has not been laid out yet,
			// a width of 0 reaches CreateBitmap, which throws, and the share handler's catch logs
			// it.
			var h = this._centerLayout.Height + topBottomSize;
			var w = this._centerLayout.Width;

			ll.LayoutParameters = new LinearLayout.LayoutParams(w, h);
			// Exactly specs force ll to the chosen size whatever its children ask for.
			ll.Measure(View.MeasureSpec.MakeMeasureSpec(w, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(h, MeasureSpecMode.Exactly));

			var bitmap = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
			var canvas = new Canvas(bitmap);

			// ll has never been attached to a window, so its edges come from this Layout call, at
			// the size just measured.
			ll.Layout(0, 0, ll.MeasuredWidth, ll.MeasuredHeight);

			ll.Draw(canvas);
	
			return bitmap;
		}

		protected override int LayoutResource
		{
			get { return Resource.Layout.result; }
		}
	}
}
