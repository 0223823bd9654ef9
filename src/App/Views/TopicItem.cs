/*
 * RelativeLayout that measures with its width spec reused as the height spec, so its height is
 * bound by the same constraint as its width and it usually comes out square.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace App.Views
{
	public class TopicItem : RelativeLayout
	{
		public TopicItem(Context context) : base(context)
		{
			this.Initialize();
		}

		public TopicItem(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.Initialize();
		}

		public TopicItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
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
