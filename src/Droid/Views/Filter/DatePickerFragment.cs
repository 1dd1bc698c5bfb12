/*
 * Shows a date picker dialog that opens on today's date and hands the picked date to the callback
 * given to NewInstance. Android months are zero-based, so the month is lowered by one when the
 * dialog is built and raised by one when a date is set.
 */
using System;

using Android.App;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace CyreNia.Droid.Views.Filter
{
    public class DatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();

        /// <summary>
        /// Starts as an empty delegate, so OnDateSet can invoke it even when the fragment was
        /// constructed directly instead of through NewInstance.
        /// </summary>
        System.Action<DateTime> _dateSelectedHandler = delegate { };

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            return new DatePickerFragment
            {
                _dateSelectedHandler = onDateSelected
            };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currently = DateTime.Now;
            return new DatePickerDialog(Activity, this, currently.Year, currently.Month - 1, currently.Day);
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // A pick of 5 March arrives as monthOfYear 2 and becomes DateTime month 3.
            DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            Log.Debug(TAG, selectedDate.ToLongDateString());
            _dateSelectedHandler(selectedDate);
        }
    }
}
