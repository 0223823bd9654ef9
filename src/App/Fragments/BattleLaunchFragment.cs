/*
 * Plays a two-step intro for a battle. A loading text slides in from the right and a checkmark
 * from the left until both are centered, they hold for two seconds, then they slide out to the
 * opposite sides and AnimationDone is raised. The view model comes from the fragment cache and
 * supplies the styles for the text color and the choice of checkmark. Delays run on pool threads
 * with Thread.Sleep, and each step goes back to the UI thread only while the fragment is still
 * attached to an activity.
 */
using App.Core.ViewModel;
using Ixsavik.Toolkit;
using Android.OS;
using Android.Views;
using App.Core;
using App.Views;
using Android.Widget;
using Android.Animation;
using Android.App;

using System.Threading;
using Android.Graphics.Drawables;

namespace App.Fragments
{
    public class BattleLaunchFragment : BaseFragment
    {
        private const string BATTLE_VIEW_MODEL_KEY = "BattleViewModel";
        private const int ANIMATION_DURATION = 300;
        private const int ANIMATION_BREAK = 2000;

        private BaseTextView _battleIntroAnimationText;
        private ImageView _battleIntroAnimationImage;

        private int _imageWidth;
        private int _textWidth;
        private int _screenWidth;

        public BattleLaunchFragment()
        {
        }

        public event System.EventHandler AnimationDone;

        protected override int LayoutResource
        {
            get { return Resource.Layout.BattleLaunchFragment; }
        }

        private BattleViewModel BattleViewModel
        {
            get { return _viewModelBase as BattleViewModel; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The as cast yields null if the cache entry under this key is missing or of another
            // type.
            _viewModelBase = FragmentCache.Instance.GetFragmentParameter(BATTLE_VIEW_MODEL_KEY) as BattleViewModel;
            _baseStyles = BattleViewModel?.Styles;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);


            _battleIntroAnimationText = view.FindViewById<BaseTextView>(Resource.Id.BattleIntroAnimationText);
            _battleIntroAnimationText.Text = ElectionStrings.Localize("BattleLaunchTextLoading");
            _battleIntroAnimationImage = view.FindViewById<ImageView>(Resource.Id.BattleIntroAnimationImage);

            InitializeView();
            PerformFirstAnimation();
            InitBaseStyles();

            return view;
        }

        private void InitializeView()
        {
            // Measure(0, 0) asks for an unspecified size, giving each view its natural width
            // before layout, and these widths feed every target position.
            _battleIntroAnimationText.Measure(0, 0);
            _battleIntroAnimationImage.Measure(0, 0);

            _textWidth = _battleIntroAnimationText.MeasuredWidth;
            _imageWidth = _battleIntroAnimationImage.MeasuredWidth;
            _screenWidth = Resources.DisplayMetrics.WidthPixels;

            // Both views start off-screen: the text just past the right edge, and the image a full
            // screen width left of the origin.
            _battleIntroAnimationText.SetX(_screenWidth);
            _battleIntroAnimationImage.SetX(-_screenWidth);
        }

        private void PerformFirstAnimation()
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                // Sleeping on a pool thread delays the first slide by 300 ms without blocking the
                // UI thread.
                Thread.Sleep(ANIMATION_DURATION);

                // The fragment may have been detached during the sleep, and returning here means
                // AnimationDone is never raised.
                if (Activity == null)
                {
                    return;
                }

                Activity.RunOnUiThread(() =>
                {               
                    // Centering uses integer division, so with a 1080 px screen and 400 px text
                    // the target x is 540 - 200 = 340.
                    var battleIntroAnimationTextAnimator = ObjectAnimator.OfFloat(_battleIntroAnimationText, "x", _screenWidth / 2 - _textWidth / 2);
                    var battleIntroAnimationImageAnimator = ObjectAnimator.OfFloat(_battleIntroAnimationImage, "x", _screenWidth / 2 - _imageWidth / 2);

                    AnimationHelper.AnimateViews(HandleFirstAnimationDone, ANIMATION_DURATION, battleIntroAnimationTextAnimator, battleIntroAnimationImageAnimator);
                });
            });
        }

        public override void InitBaseStyles()
        {
            base.InitBaseStyles();

            _battleIntroAnimationText.SetTextColor(_baseStyles.ColorText.GetValue());

            Drawable checkmark;
            if (_baseStyles.IsDarkText())
            {
                checkmark = Resources.GetDrawable(Resource.Drawable.CheckmarkGray);
                // The gray checkmark is drawn at 165 of 255 opacity on dark-text styles, while the
                // white one's alpha is left unchanged.
                checkmark.Alpha = 165;
            }
            else
            {
                checkmark = Resources.GetDrawable(Resource.Drawable.CheckmarkWhite);
            }

            _battleIntroAnimationImage.SetImageDrawable(checkmark);
        }

        private void PerformSecondAnimation()
        {
            // The exit targets put the text fully past the left edge at -textWidth and the image
            // past the right edge, reversing the entry directions.
            var battleIntroAnimationTextAnimator = ObjectAnimator.OfFloat(_battleIntroAnimationText, "x", -_textWidth);
            var battleIntroAnimationImageAnimator = ObjectAnimator.OfFloat(_battleIntroAnimationImage, "x", _screenWidth + _imageWidth);

            // The event is raised when the animation ends, so it reaches the listeners attached by
            // then.
            AnimationHelper.AnimateViews(HandleSecondAnimationDone, ANIMATION_DURATION, battleIntroAnimationTextAnimator, battleIntroAnimationImageAnimator);
        }

        private void HandleFirstAnimationDone(object sender, System.EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                // The centered pair holds for two seconds before the exit, again off the UI
                // thread.
                Thread.Sleep(ANIMATION_BREAK);

                if (Activity == null)
                {
                    return;
                }

                Activity.RunOnUiThread(() =>
                {
                    PerformSecondAnimation();
                });
            });
        }

        /// <summary>
        /// Ends the second animation; raising the event is guarded so it does nothing with no
        /// subscribers.
        /// </summary>
        private void HandleSecondAnimationDone(object sender, System.EventArgs e)
        {
            if (AnimationDone != null)
            {
                AnimationDone(this, e);
            }
        }

    }

}
