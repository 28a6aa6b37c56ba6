using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Accounts.Permission;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Engine.Common
{
    /// <summary>
    /// Cuts what a remote player is sent to what its user's group may play back: for a limited
    /// group, everything older than the group's minute limit. The same rule the local player applies
    /// (VirtualCamera.HideCalendarRecordsOnPlayer / HideDailyRecordsOnPlayer).
    /// </summary>
    public static class RecordingsLimiter
    {
        /// <summary>
        /// Calendar entries are compared by date, so the day that contains the limit stays.
        /// </summary>
        public static List<DateTimeAndCount> TrimRecordingsByGroup(List<DateTimeAndCount> dates, Group group)
        {
            int limit = LimitMinutes(group);
            if (dates == null || limit < 0)
                return dates;
            DateTime timeLimit = DateTime.Now.AddMinutes(-limit);
            return dates.Where(d => d.Stamp >= timeLimit.Date).ToList();
        }

        public static void TrimRecordingsByGroup(ref Day day, Group group)
        {
            int limit = LimitMinutes(group);
            if (day == null || limit < 0)
                return;
            day.ClearBefor(DateTime.Now.AddMinutes(-limit));
        }

        /// <returns>-1 - no limit</returns>
        private static int LimitMinutes(Group group)
        {
            if (group.GroupType != GroupType.Limit)
                return -1;
            return UserPermisions.PlaybackMinutesLimit(group);
        }
    }
}
