/*
 * Shows the final result of a battle, using a view model taken from a shared cache under
 * "BattleResultViewModel" that NewInstance fills before the fragment is built. OnCreateView finds
 * the views, sets localized button labels and applies the style colors. ViewModelToView and the
 * property-change handler send IsReady, IsBusy and Model changes to update methods, which toggle
 * the scroll view, the progress indicators and the challenge and share buttons. OnResume starts a
 * data load while no model is present. The share button draws an off-screen copy of the result
 * into a PNG and sends it with an ACTION_SEND intent. The two navigation buttons open battle home
 * or home with a slide-and-fade transition.
 */
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Activities;
using App.Core;
using App.Core.Debug;
using App.Core.ViewModel;
using App.Views;
using SQLite;
using Java.IO;
using Android.Support.V4.App;
using Ixsavik.Toolkit;
using Java.Lang;
using Android.Media;
using Android.Net;
using Android.Support.V4.Content;
using Android.Provider;
using Android.Database;

namespace App.Fragments
{
    /// <summary>
    /// Shows the final battle result, with buttons to challenge the same opponent again, share an
    /// image of the result, or go to battle home or the main home screen.
    /// </summary>
    public class BattleResultFragment : BaseFragment
    {
        /// <summary>
        /// _view is the scroll view that holds the whole result, and its visibility decides which
        /// progress indicator UpdateIsBusy uses.
        /// </summary>
        ScrollView               _view;
        LinearLayout		     _centerLayout;
        BattleResultView         _resultView;
        RelativeLayout           _bottomLayout;
        NormalButton             _challengeButton;
        NormalButton             _shareButton;
        NormalButton             _battleHomeButton;
        NormalButton             _homeButton;
        View                     _line;
        ProgressBar		         _progressBar;
        RelativeLayout		     _progressLayout;

        public BattleResultFragment() : base()
        {
            // Like BattleFragment, the view model comes from the shared cache under its own key
            // and may be null.
            _viewModelBase = FragmentCache.Instance.GetFragmentParameter("BattleResultViewModel") as BattleResultViewModel;
            // With no cached view model the styles stay null, and InitBaseStyles then returns
            // early, leaving the colors from the layout file.
            _baseStyles = BattleResultViewModel != null ? BattleResultViewModel.Styles : null;
        }

        BattleResultViewModel BattleResultViewModel
        {
            get { return _viewModelBase as BattleResultViewModel; }
        }
        
        /// <summary>
        /// Writes to the fixed key that the constructor reads, so it must run before the fragment
        /// is constructed. A later call overwrites the value for any fragment built afterwards. The
        /// empty Arguments bundle carries no data.
        /// </summary>
        public static BattleResultFragment NewInstance(ViewModelBase viewModel)
        {
            FragmentCache.Instance.SaveFragmentParameter("BattleResultViewModel", viewModel);

            return new BattleResultFragment { Arguments = new Bundle() };
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            _view = view.FindViewById<ScrollView>(Resource.Id.View);
            _progressLayout = view.FindViewById<RelativeLayout>(Resource.Id.ProgressLayout);
            _centerLayout = view.FindViewById<LinearLayout>(Resource.Id.resultLayout);
            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.ProgressBar);
            _resultView = view.FindViewById<BattleResultView>(Resource.Id.resultView);
            // The result view gets its styles and view model here but is only filled when
            // UpdateModel calls its ViewModelToView.
            _resultView.BaseStyles = _baseStyles;
            _resultView.BattleResultViewModel = BattleResultViewModel;
            
            _bottomLayout = view.FindViewById<RelativeLayout>(Resource.Id.bottomLayout);
            _challengeButton = view.FindViewById<NormalButton>(Resource.Id.challengeButton);
            _challengeButton.Text = ElectionStrings.Localize("BattleButtonChallenge");
            _shareButton = view.FindViewById<NormalButton>(Resource.Id.shareButton);
            _shareButton.Text = ElectionStrings.Localize("QuizResultButtonShare");
            _battleHomeButton = view.FindViewById<NormalButton>(Resource.Id.battleHomeButton);
            _battleHomeButton.Text = ElectionStrings.Localize("BattleButtonToBattleHome");
            _homeButton = view.FindViewById<NormalButton>(Resource.Id.homeButton);
            _homeButton.Text = ElectionStrings.Localize("BattleButtonToHome");
            _line = view.FindViewById<Android.Views.View>(Resource.Id.line);
            
            // Runs after every FindViewById above, because it colors most of these fields.
            InitBaseStyles();
            
            return view;
        }

        /// <summary>
        /// Each handler must be removed again with the same method in UnRegisterUIEventListeners,
        /// since adding a handler twice makes a single click run it twice.
        /// </summary>
        public override void RegisterUIEventListeners()
        {
            _challengeButton.Click += HandleChallengeButtonClick;
            _battleHomeButton.Click += _battleHomeButton_Click;
            _shareButton.Click += _shareButton_Click;
            _homeButton.Click += _homeButton_Click;
        }

        public override void UnRegisterUIEventListeners()
        {
            _challengeButton.Click -= HandleChallengeButtonClick;
            _battleHomeButton.Click -= _battleHomeButton_Click;
            _shareButton.Click -= _shareButton_Click;
            _homeButton.Click -= _homeButton_Click;
        }

        public override void InitBaseStyles()
        {
            // Returning here skips base.InitBaseStyles as well, so nothing is restyled without
            // styles.
            if (_baseStyles == null)
            {
                return;
            }

            base.InitBaseStyles();

            // The scroll view and the bottom bar use the background color, while the center layout
            // uses the line color, so the result block stands out from its surroundings.
            _view.SetBackgroundColor(_baseStyles.ColorBackground.GetValue());

            _centerLayout.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
            _bottomLayout.SetBackgroundColor(_baseStyles.ColorBackground.GetValue());
            
            // Both drawables are fetched from resources and recoloured here, then one instance of
            // each is shared by all four buttons, so a state change on one instance shows on every
            // button that uses it.
            var buttonLayerDrawableNormal = (LayerDrawable) Resources.GetDrawable(Resource.Drawable.button_layers);
            var bgNormal = (GradientDrawable) (buttonLayerDrawableNormal.FindDrawableByLayerId(Resource.Id.LayerBottom));
            bgNormal.SetColor(_baseStyles.ColorButtonBackground.GetValue().ToArgb());
            
            var buttonLayerDrawableHighlighted = (LayerDrawable) Resources.GetDrawable(Resource.Drawable.button_layers_single);
            var bgHighlighted = (GradientDrawable) (buttonLayerDrawableHighlighted.FindDrawableByLayerId(Resource.Id.LayerBottomSingle));
            bgHighlighted.SetColor(_baseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());
            var bgHighlightedOverlay = (GradientDrawable) (buttonLayerDrawableHighlighted.FindDrawableByLayerId(Resource.Id.LayerTopSingle));
            bgHighlightedOverlay.SetColor(_baseStyles.ColorButtonBackgroundActive.GetValue().ToArgb());
            
            _challengeButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
            _challengeButton.HighlightedBackground = buttonLayerDrawableHighlighted;
            _challengeButton.NormalBackground = buttonLayerDrawableNormal;
            // Background starts out as the normal drawable, and the highlighted drawable is only
            // handed to the button for its pressed look.
            _challengeButton.Background = buttonLayerDrawableNormal;
            
            _battleHomeButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
            _battleHomeButton.HighlightedBackground = buttonLayerDrawableHighlighted;
            _battleHomeButton.NormalBackground = buttonLayerDrawableNormal;
            _battleHomeButton.Background = buttonLayerDrawableNormal;
            
            _shareButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
            _shareButton.HighlightedBackground = buttonLayerDrawableHighlighted;
            _shareButton.NormalBackground = buttonLayerDrawableNormal;
            _shareButton.Background = buttonLayerDrawableNormal;
            
            _homeButton.SetTextColor(_baseStyles.ColorButtonText.GetValue());
            _homeButton.HighlightedBackground = buttonLayerDrawableHighlighted;
            _homeButton.NormalBackground = buttonLayerDrawableNormal;
            _homeButton.Background = buttonLayerDrawableNormal;

            _line.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
        }

        public override void OnResume()
        {
            base.OnResume();

            // The result view is reported to analytics on every resume, including a return from
            // the share screen.
            AnalyticsHelper.Instance.SendView("Battle", "Result", string.Empty);

            // Data is loaded only when no model exists yet, so going back to this screen does not
            // fetch again.
            if (BattleResultViewModel != null && BattleResultViewModel.Model == null)
            {
                BattleResultViewModel.LoadDataCommand.Execute(null);
            }
        }

        protected override void ViewModelToView()
        {
            base.ViewModelToView();

            if (BattleResultViewModel == null)
            {
                return;
            }

            // IsReady is applied before IsBusy because UpdateIsBusy picks its indicator from the
            // scroll view visibility that UpdateIsReady sets.
            UpdateIsReady();
            UpdateIsBusy();
            UpdateModel();
        }

        /// <summary>
        /// Only these three property names are handled here, and every other change is left to the
        /// base handler.
        /// </summary>
        protected override void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.HandleViewModelPropertyChanged(sender, e);

            if (e.PropertyName == "IsBusy")
            {
                UpdateIsBusy();
            }
            else if (e.PropertyName == "IsReady")
            {
                UpdateIsReady();
            }
            else if (e.PropertyName == "Model")
            {
                UpdateModel();
            }
        }

        /// <summary>
        /// While the whole result scroll view is gone only the bare progress bar shows; once the
        /// view is visible the overlay layout is used instead.
        /// </summary>
        private void UpdateIsBusy()
        {
            // Example: while IsReady is false the scroll view is Gone, so IsBusy true shows the
            // bare progress bar. After IsReady turns true, the same IsBusy value toggles the
            // overlay layout instead.
            if (_view.Visibility == ViewStates.Gone)
            {
                _progressBar.Visibility = BattleResultViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
            }
            else
            {
                _progressLayout.Visibility = BattleResultViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        private void UpdateIsReady()
        {
            // Hiding the scroll view also hides every button inside it until the view model is
            // ready.
            _view.Visibility = BattleResultViewModel.IsReady ? ViewStates.Visible : ViewStates.Gone;
        }

        private void UpdateModel()
        {
            // A null model means nothing is loaded yet, and the Model change notification calls
            // this method again once data arrives.
            if (BattleResultViewModel == null || BattleResultViewModel.Model == null)
            {
                return;
            }

            // The result view reads the same view model object it was given in OnCreateView.
            _resultView.ViewModelToView();
            
            // The challenge button needs both the player's permission and the opponent's; if
            // either is false it is hidden.
            if (BattleResultViewModel.PlayerCanExecuteAction)
            {
                // Example: the player may act but the opponent's PlayerCanChallenge is false, so
                // the button is Gone.
                _challengeButton.Visibility = BattleResultViewModel.Opponent.PlayerCanChallenge ? ViewStates.Visible : ViewStates.Gone;
            }
            else
            {
                _challengeButton.Visibility = ViewStates.Gone;
            }
            
            // Sharing is offered for every outcome except a loss, and the divider line follows the
            // share button.
            if (BattleResultViewModel.PlayerBattleResult != BattleResultViewModel.BattleResult.Lost)
            {
                _shareButton.Visibility = ViewStates.Visible;
                _line.Visibility = ViewStates.Visible;
            }
            else
            {
                _shareButton.Visibility = ViewStates.Gone;
                _line.Visibility = ViewStates.Gone;
            }
        }
        
        private void HandlePlayButtonClick(object sender, EventArgs e)
        {
            BattleResultViewModel.NavigateToBattleFromResultCommand.Execute(null);
        }

        /// <summary>
        /// The opponent's username is stored on the view model before the navigation command runs.
        /// </summary>
        private void HandleChallengeButtonClick(object sender, EventArgs e)
        {
            BattleResultViewModel.NavigateToNewChallengeUser = BattleResultViewModel.Opponent.Username;
            BattleResultViewModel.NavigateToBattleNewChallengeFromResultCommand.Execute(null);
        }
        
        private void _shareButton_Click(object sender, EventArgs e)
        {
            try 
            {            
                AnalyticsHelper.Instance.SendView("Share", "BattleResult", null);
                // The same message is drawn into the image and sent as the intent's text.
                var shareMessage = BattleResultViewModel.PlayerBattleShareMessage;
                var bitmap = CreateBitmapFromLayout(shareMessage);
                // The image goes to the app's folder on external storage, made if it is missing,
                // under a fixed name, so each share overwrites the previous score.png. It is
                // passed as a file Uri together with the text.
                Java.IO.File localRoot = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory, string.Format("Android/data/{0}", Activity.ApplicationContext.PackageName));
                var scoreFile = new Java.IO.File(localRoot, "score.png");
                // CreateDirectory does nothing when the folder already exists, so repeated shares
                // are fine.
                Directory.CreateDirectory(localRoot.AbsolutePath);

                using (var fileStream = new FileStream(scoreFile.AbsolutePath, FileMode.Create))
                {
                    // PNG is lossless, so the quality value 100 has no effect on the output.
                    bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, fileStream);
                }
                // The native pixel memory of the bitmap is freed once the file stream has been
                // closed, before the share activity starts.
                bitmap.Dispose();

                var shareImageIntent = new Intent(Intent.ActionSend);
                shareImageIntent.SetType("image/png");
                shareImageIntent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(scoreFile));
                shareImageIntent.PutExtra(Intent.ExtraText, shareMessage);
                // A plain ACTION_SEND lets the system pick the receiving app. A missing receiver
                // or a storage failure throws, and the catch below only logs it.
                StartActivity(shareImageIntent);
            }
            catch(System.Exception ex)
            {
                App.Core.Debug.Log.Report(ex);
            }
        }

        void _battleHomeButton_Click (object sender, EventArgs e)
        {
            var intent = new Intent(Activity, typeof (BattleHomeActivity));
            intent.PutExtra("ShouldScrollToChallengesList", false);

            // The built task stack is never started; only the plain intent launches, so the parent
            // stack is not applied.
            var stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create (Activity);
            stackBuilder.AddParentStack (Java.Lang.Class.FromType (typeof(BattleHomeActivity)));
            stackBuilder.AddNextIntent (intent);
            
            StartActivity (intent);
            // Called after StartActivity so that this slide-and-fade pair replaces the default
            // transition for the launch.
            Activity.OverridePendingTransition (Resource.Animation.right_left_right_fade_out, Resource.Animation.left_right_right_fade_in);
        }

        void _homeButton_Click (object sender, EventArgs e)
        {
            // Same flow as the battle-home button, but aimed at HomeActivity and with no extras.
            var intent = new Intent(Activity, typeof (HomeActivity));

            var stackBuilder = Android.Support.V4.App.TaskStackBuilder.Create (Activity);
            stackBuilder.AddParentStack (Java.Lang.Class.FromType (typeof(HomeActivity)));
            stackBuilder.AddNextIntent (intent);
            
            StartActivity (intent);
            Activity.OverridePendingTransition (Resource.Animation.right_left_right_fade_out, Resource.Animation.left_right_right_fade_in);
        }
        
        /// <summary>
        /// Renders a separate share layout off-screen, sized from the live result layout. Example:
        /// a 1080×900 px center layout on a density of 3 gives a 1080×(900+420) bitmap.
        /// </summary>
        private Bitmap CreateBitmapFromLayout(string text)
        {
            // Inflating into a new LinearLayout with attachToRoot true makes the share layout its
            // child, and that LinearLayout is the root that is measured and drawn below.
            var inflater = (LayoutInflater) Activity.GetSystemService(Android.Content.Context.LayoutInflaterService);  
            var view = new LinearLayout(Activity);
            inflater.Inflate(Resource.Layout.battle_result_share, view, true);

            view.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
            
            var resultView = view.FindViewById<BattleResultView>(Resource.Id.resultView);
            resultView.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
            resultView.BaseStyles = _baseStyles;
            // The copy shares the live view model, so the image shows the same result as the
            // screen.
            resultView.BattleResultViewModel = BattleResultViewModel;
            // Marking the animation as done makes the copy draw its final state instead of the
            // starting frame.
            resultView.AnimationDone = true;
            resultView.ViewModelToView();
            
            var textView = view.FindViewById<BaseTextView>(Resource.Id.text);
            textView.SetTextColor(_baseStyles.ColorText.GetValue());
            textView.SetBackgroundColor(_baseStyles.ColorBackgroundLine.GetValue());
            textView.Text = text;
            
            // The extra 140dp of height leaves room for the share text under the result view.
            var margin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 140f, Resources.DisplayMetrics);
            // The size comes from the on-screen layout, so the share has to happen after that
            // layout has been laid out. A width of 0 makes CreateBitmap throw, and the share
            // handler catches and logs that.
            var height = _centerLayout.Height + margin;
            var width = _centerLayout.Width;

            view.LayoutParameters = new LinearLayout.LayoutParams(width, height);

            // Exactly specs force the root to the given size, whatever its content asks for.
            view.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), Android.Views.View.MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            // ARGB_8888 uses 4 bytes per pixel. Example: 1080×1320 pixels take 1080×1320×4 =
            // 5,702,400 bytes.
            Bitmap bitmap = Bitmap.CreateBitmap (width, height, Android.Graphics.Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            // The view has never been attached, so its own bounds are 0: it is laid out at the
            // size Measure gave it.
            view.Layout(0, 0, view.MeasuredWidth, view.MeasuredHeight);
            view.Draw(canvas);

            // The caller owns the returned bitmap and disposes it once it has been written to the
            // file.
            return bitmap;
        }

        protected override int LayoutResource
        {
            get { return Resource.Layout.BattleResultView; }
        }
    }
}
