/*
 * A relative layout whose constructors all run an empty Initialize hook and whose measuring reuses
 * the width spec for the height.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace App.Views
{
    public class HomeButton : RelativeLayout
    {
        public HomeButton(Context context) : base(context)
        {
            Initialize();
        }

        public HomeButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public HomeButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The width spec is passed for both dimensions, so the height is measured under the
            // same constraint as the width.
            base.OnMeasure(widthMeasureSpec, widthMeasureSpec);
        }

    }
}
