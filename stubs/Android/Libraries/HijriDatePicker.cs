// Stand-in for the HijriDatePicker binding (HijriDatePicker.Library): the Hijri date dialog.
// The device shows it and answers it with `date Y M D`, which reaches the listener's onDateSet
// with those numbers.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace HijriDatePicker.Library
{
    public class HijriCalendarView : Java.Lang.Object
    {
        public interface OnDateSetListener
        {
            void onDateSet(int year, int month, int day);
        }
    }

    public class HijriCalendarDialog : Dialog
    {
        HijriCalendarView.OnDateSetListener listener;
        int minHijriYear;
        int maxHijriYear;

        HijriCalendarDialog(Context context) : base(context)
        {
        }

        public enum Language
        {
            Arabic
        }

        public enum Mode
        {
            Hijri
        }

        internal override IEnumerable<string> ScreenLines()
        {
            yield return "-- date dialog: Hijri " + minHijriYear + "-" + maxHijriYear;
        }

        internal override bool SetDate(int year, int month, int day)
        {
            Dismiss();
            listener?.onDateSet(year, month, day);
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly HijriCalendarDialog dialog;

            public Builder(Context context)
            {
                dialog = new HijriCalendarDialog(context);
            }

            public Builder setOnDateSetListener(HijriCalendarView.OnDateSetListener listener)
            {
                dialog.listener = listener;
                return this;
            }

            public Builder setMinMaxHijriYear(int minYear, int maxYear)
            {
                dialog.minHijriYear = minYear;
                dialog.maxHijriYear = maxYear;
                return this;
            }

            /// <summary>
            /// This stub drops the Gregorian year range, and setUILanguage and setMode likewise
            /// change nothing, whereas the library's builder applies them to the dialog; only the
            /// Hijri range shows on the dialog's screen line.
            /// </summary>
            public Builder setMinMaxGregorianYear(int minYear, int maxYear)
            {
                return this;
            }

            public Builder setUILanguage(Language language)
            {
                return this;
            }

            public Builder setMode(Mode mode)
            {
                return this;
            }

            public void show()
            {
                dialog.Show();
            }
        }
    }
}
