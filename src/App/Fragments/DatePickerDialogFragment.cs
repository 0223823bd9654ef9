/*
 * Wraps a DatePickerDialog in a dialog fragment that opens at the given date and reports the
 * picked date to the given listener.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;

namespace App.Fragments
{
    public class DatePickerDialogFragment : DialogFragment
    {
        readonly Context _context;
        DateTime _date;
        readonly DatePickerDialog.IOnDateSetListener _listener;


        /// <summary>
        /// Leaves the context, date and listener unset.
        /// </summary>
        public DatePickerDialogFragment()
        {

        }

        public DatePickerDialogFragment (Context context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            _context = context;
            _date = date;
            _listener = listener;
        }
        

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // Android's date picker counts months from 0, so a DateTime month of 3 is passed as 2.
            return new DatePickerDialog(_context, _listener, _date.Year, _date.Month - 1, _date.Day);
        }
    }
}
