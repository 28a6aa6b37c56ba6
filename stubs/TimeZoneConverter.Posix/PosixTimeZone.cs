// Stands in for the NuGet package TimeZoneConverter.Posix, which the package copy here does not serve:
// PosixTimeZone.FromTimeZoneInfo, the POSIX TZ string of a time zone ("CET-1CEST,M3.5.0,M10.5.0/3"),
// which OnvifDevice sends to a camera with SetSystemDateAndTime.
using System.Globalization;
using System.Linq;

namespace TimeZoneConverter.Posix
{
    public static class PosixTimeZone
    {
        /// <summary>
        /// The zone's rule for the current year: standard name and offset, then, when it keeps
        /// daylight saving time, the daylight name, its offset when not one hour ahead, and the two
        /// transitions. POSIX offsets count west of UTC, so UTC+1 is written "-1".
        /// </summary>
        public static string FromTimeZoneInfo(TimeZoneInfo tz)
        {
            // Where the zone comes from a tzfile (Mono on Linux), its last line already is the rule.
            string tzfile = Path.Combine("/usr/share/zoneinfo", tz.Id);
            if (File.Exists(tzfile))
            {
                string footer = File.ReadAllText(tzfile).TrimEnd('\n').Split('\n').Last();
                if (footer.Length > 0)
                    return footer;
            }

            int year = DateTime.UtcNow.Year;
            var rule = tz.GetAdjustmentRules().LastOrDefault(r => r.DateStart.Year <= year && r.DateEnd.Year >= year);
            TimeSpan std = tz.BaseUtcOffset;
            string result = Name(tz.StandardName, std) + Offset(std);
            if (rule == null || rule.DaylightDelta == TimeSpan.Zero)
                return result;

            TimeSpan dst = std + rule.DaylightDelta;
            result += Name(tz.DaylightName, dst);
            if (rule.DaylightDelta != TimeSpan.FromHours(1))
                result += Offset(dst);
            return result + "," + Transition(rule.DaylightTransitionStart) + "," + Transition(rule.DaylightTransitionEnd);
        }

        // An abbreviation of three or more letters is used as it is; anything else ("Central European
        // Standard Time") is written in the quoted form of its offset, "<+01>".
        private static string Name(string name, TimeSpan offset)
        {
            if (name != null && name.Length >= 3 && name.All(char.IsLetter))
                return name;
            TimeSpan abs = offset.Duration();
            string text = (offset < TimeSpan.Zero ? "-" : "+") + abs.Hours.ToString("00");
            if (abs.Minutes != 0)
                text += abs.Minutes.ToString("00");
            return "<" + text + ">";
        }

        private static string Offset(TimeSpan offset)
        {
            TimeSpan abs = offset.Duration();
            return (offset > TimeSpan.Zero ? "-" : "") + Time(abs);
        }

        private static string Time(TimeSpan time)
        {
            string text = ((int)time.TotalHours).ToString(CultureInfo.InvariantCulture);
            if (time.Minutes != 0 || time.Seconds != 0)
                text += ":" + time.Minutes.ToString("00");
            if (time.Seconds != 0)
                text += ":" + time.Seconds.ToString("00");
            return text;
        }

        // "Mm.w.d" (week 5 is the last one) for a floating rule, "Jn" (day of a non-leap year) for a
        // fixed date; the time of day follows when it is not the default 02:00.
        private static string Transition(TimeZoneInfo.TransitionTime t)
        {
            string text = t.IsFixedDateRule
                ? "J" + new DateTime(2001, t.Month, Math.Min(t.Day, DateTime.DaysInMonth(2001, t.Month))).DayOfYear
                : "M" + t.Month + "." + t.Week + "." + (int)t.DayOfWeek;
            TimeSpan at = t.TimeOfDay.TimeOfDay;
            if (at != TimeSpan.FromHours(2))
                text += "/" + Time(at);
            return text;
        }
    }
}
