/*
 * Turns a TimeSpan into a short readable duration, picking the unit from its size; the converter
 * returns an empty string for a value that cannot be unboxed as a TimeSpan.
 */
#region

using System;
using System.Globalization;
using System.Windows.Data;

#endregion

namespace TeltaTro.Controls
{
    public sealed class TaskTimeFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return FriendlyTimeFormat((TimeSpan)value);
            }
            catch
            {
                return "";
            }
        }

        public object ConvertBack(object value, Type targetTypes,
            object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Thresholds run from smallest upward, and negative spans fall into the millisecond
        /// branch. For example, 1234 ms gives "1.2 sec", 75 s gives "75 secs", exactly 90 minutes
        /// gives "90 mins", 91 minutes gives "1.52 hrs", and 48 hours gives "2 days".
        /// </summary>
        public static string FriendlyTimeFormat(TimeSpan ts)
        {
            if (ts.TotalMilliseconds < 500)
            {
                return Math.Round(ts.TotalMilliseconds) + " ms";
            }
            if (ts.TotalMilliseconds < 5000)
            {
                return Math.Round(ts.TotalMilliseconds / 1000, 1) + " sec";
            }
            if (ts.TotalSeconds < 120)
            {
                return Math.Round(ts.TotalSeconds) + " secs";
            }
            if (ts.TotalMinutes <= 90)
            {
                return Math.Round(ts.TotalMinutes, 1) + " mins";
            }
            if (ts.TotalHours < 48)
            {
                return Math.Round(ts.TotalHours, 2) + " hrs";
            }
            return Math.Round(ts.TotalDays, 2) + " days";
        }
    }
}
