/*
 * Decides how far back a user may view recordings. IsDayAllowedInPlayback uses the given group or,
 * without one, the user manager's current group, and only restricts groups of type User. It asks
 * PlaybackMinutesLimit for the group's window in minutes and allows a day whose date falls between
 * the window's start and now.
 */
using Quasaren.Common.Enums;
using static Quasaren.Common.Root;
using System;

namespace Quasaren.Common.Base.Accounts.Permission;

public static class UserPermisions
{


    public static bool IsDayAllowedInPlayback(Time.Day day, Group group = null)
    {
        var userGroup = group ?? BaseQuasarenRoot.UserManager?.CurrentGroup;


        if (userGroup.GroupType == GroupType.User)
        {
            // A result of -1 means no limit, so the check below is skipped and the day is allowed.
            int totalMinutes = PlaybackMinutesLimit(group);
            if (totalMinutes >= 0)
            {
                // With a 60-minute limit at 00:30, the window starts at 23:30 the day before, so
                // that whole previous day is allowed.
                DateTime dateTimeFrom = DateTime.Now.AddMinutes(-totalMinutes);
                if (dateTimeFrom.Date <= day.DayStamp.Date && day.DayStamp <= DateTime.Now) return true;
                return false;
            }

        }

        return true;
    }

    /// <returns>
    /// -1 - no Limit
    /// </returns>
    public static int PlaybackMinutesLimit(Group group)
    {
        if (group == null)
            group = BaseQuasarenRoot.UserManager?.CurrentGroup;

        switch (group.ShowRecordsComboIndex)
        {

            case 0: return -1;//"none"
            case 1: return 10;


            case 2: return 15;


            case 3: return 30;


            case 4: return 60;


            case 5: return 60 * 2;


            case 6: return 60 * 4;


            case 7: return 60 * 8;


            case 8: return 60 * 12;


            case 9: return 60 * 24 * 1;


            case 10: return 60 * 24 * 3;


            case 11: return 60 * 24 * 7;//"one week"

            case 12: return 60 * 24 * 7 * 3;//"three weeks"


            case 13: return 60 * 24 * 30;//"one month"

            case 14: return 60 * 24 * 60;//"two months"


            case 15: return 60 * 24 * 30 * 3;//"three months"



        }
        // An index outside 0 to 15 gives 0, which puts the window's start at now and so allows
        // only today.
        return 0;

    }
}
