/*
 * Shows a splash screen of stacked full-height panels and slides them upward to reveal the last
 * panel, while the app view model loads data on a thread-pool thread. Both the end of the slide
 * and the view model's IsReady change can lead to LoadingActivity.LaunchHomeActivity, and
 * _animationIsDone is the flag they share to decide this. When the slide ends first and data is
 * not ready, a progress bar is shown and the later IsReady change does the launch. When the
 * "animate" argument is false, the panels jump straight to their end position and the IsReady
 * change alone triggers the launch.
 */
using System.ComponentModel;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Activities;
using App.Core;
using App.Core.Styles;
using App.Core.Model;
using App.Core.ViewModel;

namespace App.Fragments
{
	/// <summary>
	/// Loading fragment which displays the splash screen. Simple animation is provided
	/// to show parallax.
	/// </summary>
	public class LoadingFragment : BaseFragment
	{
		private int _screenHeight;
		private bool _animationIsDone;

		private View _view;
		private RelativeLayout _containerView;
		private LinearLayout _screenContainer;
		private int _nbScreens;

		public LoadingFragment()
		{
			_viewModelBase = new AppViewModel ();
			// Falls back to the home schema when no current battle schema is set.
			_baseStyles = BaseStyles.CurrentBattleSchema ?? BaseStyles.GetHomeSchema ();
		}

		private AppViewModel MyAppViewModel { get { return _viewModelBase as AppViewModel; } }

		
		public static LoadingFragment NewInstance (bool animate)
		{
			var fragment = new LoadingFragment { Arguments = new Bundle() };
			fragment.Arguments.PutBoolean ("animate", animate);
			return fragment;
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			_view = base.OnCreateView (inflater, container, savedInstanceState);
			
			_containerView = _view.FindViewById<RelativeLayout> (Resource.Id.body);
			_screenContainer = _containerView.FindViewById<LinearLayout> (Resource.Id.screen_container);
			// Every child of screen_container counts as a panel, and this count drives both the
			// container height and the scroll distance.
			_nbScreens = _screenContainer.ChildCount;
			
			DisplayMetrics metrics = Resources.DisplayMetrics;
			_screenHeight = metrics.HeightPixels;

			ViewGroup.LayoutParams layoutParams = _containerView.LayoutParameters;
			// The container must be tall enough to hold every panel at full screen height; for
			// example, 3 panels on a 1920 px screen give 5760 px.
			layoutParams.Height = _nbScreens * _screenHeight;
			
			for (int i = 0; i < _nbScreens; i++) {
				LinearLayout child = _screenContainer.GetChildAt (i) as LinearLayout;
				
				// Children that are not LinearLayouts keep their own height but are still counted
				// in _nbScreens.
				if (child != null) {
					ViewGroup.LayoutParams childLayoutParams = child.LayoutParameters;
					childLayoutParams.Height = _screenHeight;
				}
			}

			InitBaseStyles ();

			return _view;
		}

		public override void OnResume ()
		{
			base.OnResume ();
			StartAnimation ();
			// Loading runs off the UI thread so the slide is not blocked, and its completion is
			// picked up through the IsReady property change.
			ThreadPool.QueueUserWorkItem (o => MyAppViewModel.LoadDataCommand.Execute (null));
		}

		private void StartAnimation()
		{
			const double delayBefore = 3;
			// Lifts the container by every panel except the last; with 3 panels at 1920 px the
			// target is -3840, which leaves the third panel on screen.
			var animationVerticalTargetPosY = -(_nbScreens - 1) * _screenHeight;

			if (Animate) {
				var animator = new AnimationHelper();
				animator.MoveVertically (_screenContainer, animationVerticalTargetPosY, animationDidStop, delay: delayBefore);
			} else {
				_screenContainer.TranslationY = animationVerticalTargetPosY;
			}
		}

		private void animationDidStop()
		{
			_animationIsDone = true;

			// If data is already loaded when the slide ends, home launches now; otherwise the
			// spinner is shown and the IsReady handler launches once _animationIsDone is true.
			if (_viewModelBase.IsReady) {
				if (Activity != null) {
					(Activity as LoadingActivity).LaunchHomeActivity ();
				}
			}
			else {
				UpdateIndicator();
			}
		}

		private void UpdateIndicator()
		{
			var progressBar = _view.FindViewById<ProgressBar>(Resource.Id.progress_bar);
			progressBar.Visibility = ViewStates.Visible;
		}

		public override void OnPause()
		{
			base.OnPause();

			// Only a slide that is still running is cleared on pause; after animationDidStop has
			// run there is nothing to cancel.
			if (!_animationIsDone) {
				var animator = new AnimationHelper ();
				animator.ClearAnimation (_screenContainer);
			}
		}

		protected override void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.HandleViewModelPropertyChanged (sender, e);

			if (e.PropertyName == "IsReady") {

				// This is the classic flow where the app has loaded data, and waits for the animation to end before redirecting to the homepage
				if (_animationIsDone || !Animate) {
					(Activity as LoadingActivity).LaunchHomeActivity ();
				}
			}
		}

		/// <summary>
		/// Cancelling after an error still moves on to the home screen instead of leaving the user
		/// on the splash.
		/// </summary>
		protected override void HandleErrorButtonCancel ()
		{
			if (Activity != null) {
				(Activity as LoadingActivity).LaunchHomeActivity ();
			}
		}

		/// <summary>
		/// Read from the bundle that NewInstance fills; a missing key reads as false, which means
		/// no animation.
		/// </summary>
		public bool Animate{ get { return Arguments.GetBoolean ("animate"); } }
		
		protected override int LayoutResource {
			get { return Resource.Layout.fragment_loading; }
		}

		private struct IconViewParameters
		{
			public Android.Graphics.Color BackgroundColor;
			public string ImageFilename;

			public IconViewParameters (Android.Graphics.Color backgroundColor, string imageFilename)
			{
				BackgroundColor = backgroundColor;
				ImageFilename = imageFilename;
			}
		}
	}
}
