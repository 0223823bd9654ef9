/*
 * RelativeLayout that hands its width measure spec to the base measure as the height spec too, so
 * it is sized under the same constraint both ways and usually ends up square.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace App.Views
{
	public class SquareLayout : RelativeLayout
	{
		public SquareLayout(Context context) : base(context)
		{
			this.Initialize();
		}

		public SquareLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.Initialize();
		}

		public SquareLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			this.Initialize();
		}

		private void Initialize()
		{
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, widthMeasureSpec);
		}
	}
}
