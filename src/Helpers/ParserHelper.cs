using System;
using System.Globalization;
using System.Linq;
using CyreNia.Models;

namespace CyreNia.Helpers
{
    /// <summary>
    /// Turns the server's values into the texts the screens show. Dates come as ISO dates
    /// ("2016-05-02"); a value that is missing or does not parse gives an empty text.
    /// </summary>
    public static class ParserHelper
    {
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        public static string ParseString(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
        }

        public static string ParseObjectToString(object value)
        {
            return ParseString(Convert.ToString(value, Invariant));
        }

        /// <summary>
        /// The Gregorian date as "yyyy-MM-dd".
        /// </summary>
        public static string FormatGregorianDate(string date)
        {
            var value = ToDateTime(date);
            return value.HasValue ? value.Value.ToString("yyyy-MM-dd", Invariant) : string.Empty;
        }

        /// <summary>
        /// The Gregorian date as "dd/MM/yyyy".
        /// </summary>
        public static string ParseDate(string date)
        {
            var value = ToDateTime(date);
            return value.HasValue ? value.Value.ToString("dd/MM/yyyy", Invariant) : string.Empty;
        }

        /// <summary>
        /// The date in the Umm al-Qura (Hijri) calendar as "dd/MM/yyyy".
        /// </summary>
        public static string ParseDateToHijri(string date)
        {
            var value = ToDateTime(date);
            if (!value.HasValue)
            {
                return string.Empty;
            }
            var calendar = new UmAlQuraCalendar();
            var day = value.Value.Date;
            return string.Format(Invariant, "{0:00}/{1:00}/{2}", calendar.GetDayOfMonth(day), calendar.GetMonth(day), calendar.GetYear(day));
        }

        /// <summary>
        /// The parts of the address that are given, joined with commas.
        /// </summary>
        public static string ParseIndividualAddress(Address address)
        {
            if (address == null)
            {
                return string.Empty;
            }
            var parts = new[] { address.BuildingNumber, address.StreetName, address.District, address.City, address.PostalCode };
            return string.Join("، ", parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
        }

        internal static DateTime? ToDateTime(string date)
        {
            if (string.IsNullOrWhiteSpace(date))
            {
                return null;
            }
            DateTime value;
            if (DateTime.TryParse(date.Trim(), Invariant, DateTimeStyles.AllowWhiteSpaces, out value))
            {
                return value;
            }
            return null;
        }
    }
}
