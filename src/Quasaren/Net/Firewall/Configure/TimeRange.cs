/*
 * Holds a start and end time of day as separate hour, minute and second fields; the setters store
 * any int without range checks.
 */
using System;

namespace Quasaren.Net.Firewall.Configure;

[Serializable]
public class TimeRange
{
    private int beginHour;
    private int beginMinute;
    private int beginSecond;

    public int BeginHour
    {
        get => beginHour;
        set => beginHour = value;
    }

    public int BeginMinute
    {
        get => beginMinute;
        set => beginMinute = value;
    }

    public int BeginSecond
    {
        get => beginSecond;
        set => beginSecond = value;
    }

    private int endHour;

    public int EndHour
    {
        get => endHour;
        set => endHour = value;
    }

    private int endMinute;

    public int EndMinute
    {
        get => endMinute;
        set => endMinute = value;
    }

    private int endSecond;

    public int EndSecond
    {
        get => endSecond;
        set => endSecond = value;
    }
    /// <summary>
    /// Every one of the six fields must match, so 08:00:00–18:00:00 differs from 08:00:00–18:00:01.
    /// </summary>
    public override bool Equals(object obj)
    {
        var o = (TimeRange)obj;
            
        var b = true;

        if(beginHour != o.beginHour)
        {
            b = false;
        }

        if (beginMinute != o.beginMinute)
        {
            b = false;
        }

        if(beginSecond != o.beginSecond)
        {
            b = false;
        }
            
        if(endHour != o.endHour)
        {
            b = false;
        }

        if (endMinute != o.endMinute)
        {
            b = false;
        }


        if (endSecond != o.endSecond)
        {
            b = false;
        }


        return b;
    }
}
