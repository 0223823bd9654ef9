/*
 * Shows one topic: a header image, a description and a horizontal Gallery of levels, colored by
 * the topic's style schema. The TopicViewModel reaches the fragment through FragmentCache under
 * the key "TopicViewModel", because the constructor takes no arguments. NewInstance stores the
 * view model and the constructor reads it back, so NewInstance must run before construction. Each
 * update is guarded against a missing view model, and tapping a level runs SelectLevelCommand with
 * the matching QuizViewModel. Each resume sends an analytics view and reruns LoadDataCommand,
 * whose property changes refresh the levels, busy state, ready state and description.
 */
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using App.Adapters;
using App.Core;
using App.Core.Model;
using App.Core.Styles;
using App.Core.ViewModel;
using App.Views;
using Ixsavik.Toolkit;

namespace App.Fragments
{
	public class TopicFragment:BaseFragment
	{
		private RelativeLayout _view;
		private LinearLayout _body;
		private Gallery _gallery;
		private BaseTextView _textView;
		private BaseTextView _levelTitle;
		private ProgressBar _progressBar;

		private ImageLoader _imageLoader;
		private ImageView _topicTopIconImageView;

		private LinearLayout _bottomLayout;

		private bool _scrolled;

		public TopicFragment()
		{
			_viewModelBase = FragmentCache.Instance.GetFragmentParameter ("TopicViewModel") as TopicViewModel;

			// Without a view model there is no schema, so InitBaseStyles returns early and the
			// layout keeps its default colors.
			_baseStyles = TopicViewModel != null ? TopicViewModel.Model.GetSchema () : null;
		}

		private TopicViewModel TopicViewModel { get { return _viewModelBase as TopicViewModel; } }

		public static TopicFragment NewInstance(ViewModelBase viewModel)
		{
			FragmentCache.Instance.SaveFragmentParameter ("TopicViewModel", viewModel);
			return new TopicFragment { Arguments = new Bundle() };
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = base.OnCreateView (inflater, container, savedInstanceState);

			_view = view.FindViewById<RelativeLayout> (Resource.Id.fragment_topic);
			_body = view.FindViewById<LinearLayout> (Resource.Id.body);
			_gallery = view.FindViewById<Gallery> (Resource.Id.gallery);
			// Must run after _gallery is found, because it rewrites the gallery's layout margins.
			CustomizeGallery ();
			_textView = view.FindViewById<BaseTextView> (Resource.Id.description);
			_progressBar = view.FindViewById<ProgressBar>(Resource.Id.progress_bar);
			_bottomLayout = view.FindViewById<LinearLayout>(Resource.Id.bottom_layout);
			_levelTitle = view.FindViewById<BaseTextView>(Resource.Id.levels_title);
			_levelTitle.Text = ElectionStrings.Localize("TopicLevelTitle");
			_topicTopIconImageView = view.FindViewById<ImageView>(Resource.Id.topicTopIcon);

			_imageLoader = new ImageLoader (Activity);
            // With no image the header icon keeps whatever the layout defines.
            if (TopicViewModel != null && TopicViewModel.Model.Image != null)
            {
                _imageLoader.DisplayImage(TopicViewModel.Model.Image, _topicTopIconImageView);
            }

			InitBaseStyles ();

			return view;
		}

		public override void RegisterUIEventListeners ()
		{
			base.RegisterUIEventListeners ();

			_gallery.ItemClick += OnItemSelected;
		}

		public override void UnRegisterUIEventListeners ()
		{
			base.UnRegisterUIEventListeners ();
			_gallery.ItemClick -= OnItemSelected;
		}

		private void CustomizeGallery()
		{
			var metrics = new DisplayMetrics();
			Activity.WindowManager.DefaultDisplay.GetMetrics (metrics);

			// Converts 90 dp and 10 dp to pixels using the screen density; at a density of 2 this
			// gives 180 px and 20 px.
			var width = (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, 90, Resources.DisplayMetrics);
			var spacing = (int) TypedValue.ApplyDimension (ComplexUnitType.Dip, 10, Resources.DisplayMetrics);
			var param = (ViewGroup.MarginLayoutParams)_gallery.LayoutParameters;
			// Shifts the gallery left by half the screen, half an item and one spacing; with a
			// 1080 px screen, 180 px width and 20 px spacing, the left margin is -(540 + 90) - 20
			// = -650.
			param.SetMargins(-(metrics.WidthPixels / 2 + width / 2) - spacing, param.TopMargin, param.RightMargin, param.BottomMargin);
			_gallery.SetSpacing(spacing);
			// An alpha of 1 keeps unselected items fully opaque instead of faded.
			_gallery.SetUnselectedAlpha(1);
		}

		public override void InitBaseStyles ()
		{
			// With no schema, the base styling is skipped too, not just the color overrides below.
			if (_baseStyles == null) {
				return;
			}

			base.InitBaseStyles ();

			_view.SetBackgroundColor (_baseStyles.ColorBackground.GetValue ());
			_textView.SetTextColor (_baseStyles.ColorText.GetValue ());
			_gallery.SetBackgroundColor (_baseStyles.ColorBackgroundLayer.GetValue ());
			_levelTitle.SetTextColor(_baseStyles.ColorText.GetValue());
			_bottomLayout.SetBackgroundColor(_baseStyles.ColorBackgroundLayer.GetValue());
		}

		public override void OnResume ()
		{
			base.OnResume ();

			if (TopicViewModel == null) {
				return;
			}

			AnalyticsHelper.Instance.SendView ("Quiz", TopicViewModel.Model.Name);
			// Reloads every time the fragment resumes, so returning from a level shows refreshed
			// levels.
			_viewModelBase.LoadDataCommand.Execute(null);
		}

		protected override void ViewModelToView ()
		{
			if (TopicViewModel == null) {
				return;
			}

			UpdateLevels ();
			UpdateIsBusy ();
			UpdateIsReady ();
			UpdateDescription ();
		}

		protected override void HandleViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.HandleViewModelPropertyChanged (sender, e);

			if (e.PropertyName == "Levels") {
				UpdateLevels ();
			} else if (e.PropertyName == "IsBusy") {
				UpdateIsBusy ();
			} else if (e.PropertyName == "IsReady") {
				UpdateIsReady ();
			} else if (e.PropertyName == "Model") {
				UpdateDescription ();
			}
		}

		private void UpdateLevels ()
		{
			if(TopicViewModel == null)
				return;

			var styles = TopicViewModel.Model.GetSchema ();
			// A new adapter is created on every Levels change, using the topic's schema for item
			// colors.
			_gallery.Adapter = new LevelsAdapter (Activity, TopicViewModel.Levels, styles);

			// Jumps only when HigherLevel is above 3, and only once per fragment instance; for
			// example, HigherLevel 5 selects position 5 on the first load, and later reloads keep
			// the user's scroll.
			if (TopicViewModel.HigherLevel > 3 && !_scrolled) {
				_gallery.SetSelection(TopicViewModel.HigherLevel);
				_scrolled = true;
			}
		}

		private void UpdateIsBusy()
		{
			if (TopicViewModel == null) {
				return;
			}

			_progressBar.Visibility = TopicViewModel.IsBusy ? ViewStates.Visible : ViewStates.Gone;
		}

		private void UpdateIsReady()
		{
			if (TopicViewModel == null) {
				return;
			}
			
			// The body stays hidden until the view model is ready, so partly loaded content is not
			// shown.
			_body.Visibility = TopicViewModel.IsReady ? ViewStates.Visible : ViewStates.Gone;
		}

		private void UpdateDescription()
		{
			if (TopicViewModel == null) {
				return;
			}

			_textView.Text = TopicViewModel.Model.Description;
		}

		private void OnItemSelected (object sender, AdapterView.ItemClickEventArgs e)
		{
			if (TopicViewModel == null) {
				return;
			}

			// The click position indexes Levels directly, which matches because the adapter is
			// built from the same list.
			QuizViewModel level = TopicViewModel.Levels [e.Position];

			TopicViewModel.SelectLevelCommand.Execute (level);
		}

        protected override int LayoutResource
        {
			get { return Resource.Layout.fragment_topic; }
        }
	}
}
