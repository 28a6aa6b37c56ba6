using System;

namespace Seldelor.Utilities.Date
{
    public static class UnixTimeExtension
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Local time of a Unix time in seconds, e.g. 0 gives 1970-01-01 00:00 UTC in local time.
        /// </summary>
        public static DateTime DateTimeFromUnixTime(this long seconds)
        {
            return UnixEpoch.AddSeconds(seconds).ToLocalTime();
        }
    }
}
