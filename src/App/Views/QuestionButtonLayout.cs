/*
 * Builds one answer cell for a table row of a question. It inflates a QuestionButton and an
 * opponent-answer image and wraps them in this RelativeLayout. Margins, height and text size
 * depend on how many buttons share the row and on the cell's place in it. The constructor does all
 * setup through Initialize. UpdateOpponentAnswerImage later marks the cell with a tick or a cross,
 * in a light or dark variant, depending on whether the cell's option is correct.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using App.Core.Model;

namespace App.Views
{
    public class QuestionButtonLayout : RelativeLayout
    {
        /// <summary>
        /// Kept for loading drawables in UpdateOpponentAnswerImage.
        /// </summary>
        private Context _context;

        public QuestionButtonLayout(Context context, int column, Option option, int buttonsPerRow,
            bool even, bool last, LayerDrawable normalBackground, LayerDrawable highlightedBackground, Color textColor) : base(context)
        {
            Initialize(context, column, option, buttonsPerRow, even, last, normalBackground, highlightedBackground, textColor);
        }

        public QuestionButton Button { get; set; }

        public ImageView OpponentAnswer { get; set; }

        private void Initialize(Context context, int column, Option option, int buttonsPerRow,
            bool even, bool last, LayerDrawable normalBackground, LayerDrawable highlightedBackground, Color textColor)
        {
            _context = context;
            var inflater = (LayoutInflater)context.ApplicationContext.GetSystemService(Context.LayoutInflaterService);
            // Inflated with no parent, so the layout's own XML layout params are dropped; explicit
            // params are set below.
            var layout = inflater.Inflate(Resource.Layout.BaseQuestionButton, null);

            Button = layout.FindViewById<QuestionButton>(Resource.Id.questionButton);
            OpponentAnswer = layout.FindViewById<ImageView>(Resource.Id.imageView_opponentAnswer);

            AddView(layout);

            // Weight 1 on every cell lets cells in the TableRow share the row width equally;
            // Column sets the cell's column.
            var tableRowLayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            tableRowLayoutParameters.Column = column;
            tableRowLayoutParameters.Weight = 1;
            LayoutParameters = tableRowLayoutParameters;

            var dp10 = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10f, context.Resources.DisplayMetrics);
            var dp5 = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 5f, context.Resources.DisplayMetrics);
            var dp60 = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 60f, context.Resources.DisplayMetrics);

            var linearLayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent,LayoutParams.WrapContent);
            var buttonLayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

            // With one button per row the height wraps its content, with 10dp on both sides.
            // Otherwise the height is fixed at 60dp. An even cell gets 10dp left and, unless last,
            // 5dp right; an odd cell gets 5dp left and 10dp right. With two per row, the even
            // non-last cell gets 10/5 and the odd one 5/10, leaving a 10dp gap between them.
            if (buttonsPerRow.Equals(1))
            {
                linearLayoutParameters.LeftMargin = dp10;
                linearLayoutParameters.RightMargin = dp10;
            }
            else
            {
                linearLayoutParameters.Height = dp60;
                buttonLayoutParameters.Height = dp60;
                linearLayoutParameters.LeftMargin = even ? dp10 : dp5;
                linearLayoutParameters.RightMargin = (even && !last) ? dp5 : dp10;
            }
           
            linearLayoutParameters.TopMargin = dp10;

            // The last cell gets 10dp of bottom padding.
            if (last)
            {
                SetPadding(0, 0, 0, dp10);
            }

            Button.LayoutParameters = buttonLayoutParameters;
            layout.LayoutParameters = linearLayoutParameters;
            Button.HighlightedBackground = highlightedBackground;
            Button.NormalBackground = normalBackground;
            Button.Background = normalBackground;
            Button.SetTextColor(textColor);
            Button.Text = option.Name;
            // UpdateOpponentAnswerImage reads IsCorrect from this Option, so it must be set before
            // that call.
            this.Button.Option = option;

            // Two per row means a single line, with text size and minimum size scaled by
            // ScaledDensity and Refit on; at ScaledDensity 2 they are 34 and 26. Any other count
            // uses plain 17 with Refit off.
            if (buttonsPerRow == 2)
            {
                Button.SetSingleLine();
                Button.TextSize = 17.0f * context.Resources.DisplayMetrics.ScaledDensity; 
                Button.MinTextSize = 13.0f * context.Resources.DisplayMetrics.ScaledDensity; 
                Button.Refit = true;
            }
            else
            {
                Button.TextSize = 17f;
                Button.Refit = false;
            }

            // SetZ exists only from Lollipop (API 21); a higher Z draws the image above siblings
            // with lower Z, such as the button.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                OpponentAnswer.SetZ(10);
            }
        }

        /// <summary>
        /// Picks one of four drawables by dark and Button.Option.IsCorrect: a tick for correct, a
        /// cross for wrong, each in a dark or normal variant.
        /// </summary>
        public void UpdateOpponentAnswerImage(bool dark)
        {
            Drawable image = null;
            
            if (dark)
            {
                if (Button.Option.IsCorrect)
                {
                    image = _context.Resources.GetDrawable(Resource.Drawable.IconTick_small_dark);
                }
                else
                {
                    image = _context.Resources.GetDrawable(Resource.Drawable.IconCross_small_dark);
                }
            }
            else
            {
                if (Button.Option.IsCorrect)
                {
                    image = _context.Resources.GetDrawable(Resource.Drawable.IconTick_small_normal);
                }
                else
                {
                    image = _context.Resources.GetDrawable(Resource.Drawable.IconCross_small_normal);
                }
            }

            OpponentAnswer.SetImageDrawable(image);

        }
    }
}
