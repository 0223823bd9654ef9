/*
 * Declares one callback that takes a suggested size and an available rectangle and returns an int.
 */
using Android.Graphics;

namespace App.Views
{
    public interface ISizeTester
    {
        int OnTestSize(int suggestedSize, RectF availableSpace);
    }
}
