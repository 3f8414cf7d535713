/*
 * Converts second counts, measured from 2012-01-01 00:00 UTC, into local DateTime values,
 * formatted strings or relative phrases such as "10 minutes ago". SecondsToTime and
 * SecondsToDateTime add the count to that fixed UTC epoch and convert the result to local time,
 * and DateTimeToSeconds goes the other way. RelativeDate picks a bucket by the absolute distance
 * from now and builds the phrase from one of two phrase tables. It sets the shared static prefix
 * and suffix that GetTimeFormat then reads, so those two must stay set before any GetTimeFormat
 * call. GetTimestampByType maps a display type name to one of these conversions.
 */
using System;

namespace Evtevel.Core.Converters
{
    public class TimeConverter
    {
        /// <summary>
        /// Both tables are read through the same Format index values, so their entries must stay in
        /// the same order. An entry that starts with a space is appended after a number; any other
        /// entry is a whole phrase.
        /// </summary>
        public static string[] RELATIVE_SIMPLE_STYLE = new[]{"one second", " seconds", "a minute", " minutes", "an hour", " hours", "yesterday", "tomorrow", " days", "one month", " months", "one year", " years", " hour"};
        public static string[] RELATIVE_SHORT_STYLE = new[]{"1 s", " s", "1 min", " min", "1 h", " h", "1 d", "1 d", " d", "1 m", " m", "1 y", " y", " h"};
        /// <summary>
        /// Set by RelativeDate on each call and read by GetTimeFormat, so they hold the direction
        /// of the most recent RelativeDate call.
        /// </summary>
        private static string _inFuture;
        private static string _ago;

        public TimeConverter ()
        {
        }

        /// <summary>
        /// Null or empty input gives null, and non-numeric input makes int.Parse throw. For
        /// example, "3600" becomes 2012-01-01 01:00 UTC, then local time, then the format.
        /// </summary>
        public static string SecondsToTime(string secs, string format)
        {
            if(string.IsNullOrEmpty(secs))
                return null;
            int seconds = int.Parse(secs);

            return new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime().ToString(format);
        }

        public static DateTime SecondsStringToDateTime(string secs)
        {
            return SecondsToDateTime(int.Parse(secs));
        }

        public static DateTime SecondsToDateTime(int seconds)
        {
            return new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>
        /// Subtraction ignores DateTime.Kind, so the argument must already be UTC to match
        /// SecondsToDateTime's epoch. The int cast drops fractional seconds.
        /// </summary>
        internal static int DateTimeToSeconds(DateTime utcTime)
        {
            DateTime epoch = new DateTime(2012, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan timeSinceEpoch = utcTime - epoch;
            return (int)timeSinceEpoch.TotalSeconds;
        }

        /// <summary>
        /// Any exception, for example from parsing a null or non-numeric sec, makes the result an
        /// empty string.
        /// </summary>
        public static String RelativeDate(string sec, string[] format)
        {
            try
            {
                DateTime sentTime = SecondsStringToDateTime(sec);
                DateTime nowTime = DateTime.Now;
                // Positive when the time is in the past and negative when it is in the future.
                TimeSpan ts = new TimeSpan(nowTime.Ticks - sentTime.Ticks);
                double delta = Math.Abs(ts.TotalSeconds);
                // Duration() makes the Seconds, Minutes, Hours and Days components non-negative,
                // so the branches below read magnitudes whatever the direction.
                ts = ts.Duration();

                _inFuture = (nowTime.Ticks <= sentTime.Ticks) ? "In " : String.Empty;
                // This compares array references, so only the RELATIVE_SHORT_STYLE instance itself
                // drops the " ago" suffix.
                _ago = (nowTime.Ticks > sentTime.Ticks) ? ( format == RELATIVE_SHORT_STYLE ? String.Empty : " ago" ) : String.Empty;
                if (delta < 0d)
                {
                    return "not yet";
                }
                if (delta < 60d)
                {
                    return ts.Seconds == 1 ? GetTimeFormat(0, format[(int)Format.ONE_SECOND_AGO]) : GetTimeFormat(ts.Seconds, format[(int)Format.X_SECONDS_AGO]);
                }
                if (delta < 120d)
                {
                    return GetTimeFormat(0, format[(int)Format.A_MINUTE_AGO]);
                }
                // From 120 s up to 45 minutes: 600 s gives ts.Minutes 10, which in simple style
                // becomes "10 minutes ago".
                if (delta < 2700d) // 45 * 60
                {
                    return GetTimeFormat(ts.Minutes, format[(int)Format.X_MINUTES_AGO]);
                }
                // From 45 to 90 minutes the phrase is a fixed one-hour entry with no number.
                if (delta < 5400d) // 90 * 60
                {
                    return GetTimeFormat(0, format[(int)Format.AN_HOUR_AGO]);
                }
                if (delta < 86400d) //24 * 60 * 60
                {
                    // Exactly one hour (5400 s to 7199 s) takes the singular " hour" entry, giving
                    // "1 hour ago"; 7200 s gives "2 hours ago".
                    if (ts.Hours == 1)
                        return GetTimeFormat(ts.Hours, format[(int)Format.X_HOUR_AGO]);
                    return GetTimeFormat(ts.Hours, format[(int)Format.X_HOURS_AGO]);
                }

                if (delta < 172800d)//yesterday (48 * 60 * 60)
                {
                    // From 24 to 48 hours the table entry is returned as is, without the "In "
                    // prefix or " ago" suffix.
                    return (nowTime.Ticks < sentTime.Ticks) ? format[(int)Format.TOMORROW] : format[(int)Format.YESTERDAY];
                }
                if (delta < 2592000d) // days (30 * 24 * 60 * 60)
                {
                    return GetTimeFormat(ts.Days, format[(int)Format.X_DAYS_AGO]);
                }
                if (delta < 31104000d) //months (12 * 30 * 24 * 60 * 60)
                {
                    // Months are whole 30-day blocks, so 75 days gives 2, "2 months ago", and 30
                    // to 59 days fall to the one-month phrase.
                    int months = Convert.ToInt32(Math.Floor((double)ts.Days / 30));
                    return months <= 1 ? GetTimeFormat(0, format[(int)Format.A_MONTH]) : GetTimeFormat(months, format[(int)Format.X_MONTHS]);
                }
                // Past 360 days, years are whole 365-day blocks: 400 days gives 1 ("one year ago")
                // and 800 days gives 2.
                int years = Convert.ToInt32(Math.Floor((double)ts.Days / 365));

                return years <= 1 ? GetTimeFormat(0, format[(int)Format.A_YEAR]) : GetTimeFormat(years, format[(int)Format.X_YEARS]);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Expects the formatted text to start "HH:mm". It takes characters 0–1 as hours and 3–4 as
        /// minutes and rebuilds them as 12-hour time: "14:05" becomes "2:05 PM", "00:30" becomes
        /// "12:30 AM" and "12:10" becomes "12:10 PM". If the hours are not numeric, the format
        /// string itself is returned.
        /// </summary>
        private static string ShortTimeUSFormat(string secs, string format)
        {
            string time_without_format = SecondsToTime(secs, format);

            string hours_string         = time_without_format.Substring(0, 2);
            string mintes_string        = time_without_format.Substring(3, 2);
            string am_pm_string         = "AM";

            int hours_int;
            bool retVal = int.TryParse(hours_string, out hours_int);
            if(!retVal)
                return format;

            if (hours_int >= 12)
            {
                hours_int = hours_int == 12 ? hours_int : hours_int - 12;
                am_pm_string = "PM";
            }
            hours_int = hours_int == 0 ? 12 : hours_int;

            time_without_format = hours_int + ":" + mintes_string + " " + am_pm_string;

            return time_without_format;
        }

        /// <summary>
        /// A num of 0 means the phrase carries its own count, as in "a minute", so no number is
        /// written.
        /// </summary>
        private static string GetTimeFormat(int num, string timeString)
        {
            if (num == 0)
            {
                return _inFuture + timeString + _ago;
            }
            return _inFuture + num + timeString + _ago;
        }

        /// <summary>
        /// An unrecognised type returns an empty string. "Short in" appends " in " after the short
        /// relative text.
        /// </summary>
        public static string GetTimestampByType(string secs, string type){
            string format = string.Empty;
            string retDisplay = string.Empty;
            switch(type){
            case "Full":
                format = "ddd, dd MMM yyy, hh:mm tt";
                retDisplay = TimeConverter.SecondsToTime(secs, format);
                break;
            case "Abbreviated":
                format = "dd MMM yyy, hh:mm tt";
                retDisplay = TimeConverter.SecondsToTime(secs, format);
                break;
            case "Semi Abbreviated":
                format = "hh:mm tt";
                retDisplay = TimeConverter.SecondsToTime(secs, format);
                break;
            case "Simple":
                retDisplay = TimeConverter.RelativeDate(secs, TimeConverter.RELATIVE_SIMPLE_STYLE);
                break;
            case "Short":
                retDisplay = TimeConverter.RelativeDate(secs, TimeConverter.RELATIVE_SHORT_STYLE);
                break;
            case "Short in":
                retDisplay = TimeConverter.RelativeDate(secs, TimeConverter.RELATIVE_SHORT_STYLE);
                retDisplay += " in ";
                break;
            case "Short en us":
                format     = "HH:mm";
                retDisplay = TimeConverter.ShortTimeUSFormat(secs, format);
                break;
            default:
                break;
            }
            return retDisplay;
        }
    }
}
