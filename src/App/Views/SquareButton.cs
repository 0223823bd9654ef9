/*
 * Button with BaseButton's font handling that passes its width spec for both dimensions when
 * measuring, so its height gets the same constraint as its width and it normally comes out square.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace App.Views
{
	public class SquareButton : BaseButton
	{
		public SquareButton(Context context) : base(context)
		{
			this.Initialize();
		}

		public SquareButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.Initialize();
		}

		public SquareButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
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
