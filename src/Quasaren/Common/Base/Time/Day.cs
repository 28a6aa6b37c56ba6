/*
 * Holds one day of archive marks as 24 Hour slots, each holding 60 Min slots, with a per-second
 * state grid in each Min; hours and minutes stay null until FillInfo writes into them. TimeExists
 * reads a single second's record bit back out. ClearBefor drops minutes, Clear resets file
 * locations, and Reset discards everything. ToRange copies the filled hours into RecHour grids and
 * collects a From/To span for RecRange.
 */
using System;
using System.Collections.Generic;
using Seldelor.Utilities.Date;
using Quasaren.Common.Base.Recorder;

namespace Quasaren.Common.Base.Time
{
    [Serializable]
    public class Day
    {
        DateTime dayStamp;
        Hour[] hours;

        public Day()
        {
            // Starts as 24 null slots. Code that reads Hours must expect null entries.
            Hours = new Hour[24];
        }

        public DateTime DayStamp
        {
            get { return dayStamp; }
            // The stored stamp is trimmed to the day, so FillInfo and ToRange build times from the
            // day's start.
            set { dayStamp = value.TrimToDay(); }
        }

        public Hour[] Hours
        {
            get { return hours; }
            set { hours = value; }
        }

        public bool IsWrited
        {
            get
            {
                for (int i = 0; i < Hours.Length; i++)
                {
                    if (Hours[i] != null && Hours[i].IsWrited)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Resets file locations in the existing minutes only; their second states stay, and the
        /// Hour and Min objects are kept.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < 24; i++)
            {
                if (Hours[i] != null)
                    Hours[i].Clear();
            }
        }

        public void Reset()
        {
            Hours = new Hour[24];
        }

        public bool FillInfo(MinSecDetail.SecDetail sec, DateTime start, DateTime end)
        {
            // Writes only when DayStamp, start and end pass EqualsToDays; otherwise nothing
            // changes and false is returned.
            if (DayStamp.EqualsToDays(start) && end.EqualsToDays(start))
            {
                // Inclusive, one step per second. For example, 10:00:58 to 10:01:01 sets four
                // seconds across two minutes.
                for (DateTime time = start; time <= end; time = time.AddSeconds(1))
                {
                    if (Hours[time.Hour] == null)
                        Hours[time.Hour] = new Hour();
                    if (Hours[time.Hour].minuts[time.Minute] == null)
                    {
                        Hours[time.Hour].minuts[time.Minute] = new Min();
                        // A new minute gets an empty MinSecDetail so the indexer below has a
                        // buffer to write into.
                        Hours[time.Hour].minuts[time.Minute].Seconds = new MinSecDetail();
                    }
                    Hours[time.Hour].minuts[time.Minute].Seconds[time.Second] = sec;
                    // The indexer changes the second bytes directly, so the Min's cached count of
                    // written seconds is marked stale and recomputed on its next IsWrited.
                    Hours[time.Hour].minuts[time.Minute].UpdateState();
                }
                return true;
            }
            return false;
        }

        public bool TimeExists(DateTime timeToCheck)
        {
            Hour hour = Hours[timeToCheck.Hour];
            if (hour != null)
            {
                Min min = hour.minuts[timeToCheck.Minute];
                if (min != null)
                {
                    // Only bit 0 (Writed) counts here; a second that has only motion or alarm bits
                    // set reports false.
                    if (min.Seconds[timeToCheck.Second].Writed)
                        return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            int hourCount = 0;
            foreach (var hour in Hours)
            {
                if (hour != null)
                    hourCount++;
            }
            return "Total hours: " + hourCount.ToString();
        }

        public void ClearBefor(DateTime time)
        {
            DateTime begin = DayStamp.Date;
            // Runs only when the day starts before the cutoff. A minute is kept only if it lies
            // between the cutoff and now, on a day not later than now; minutes before the cutoff
            // are nulled, and so are minutes still in the future.
            if (begin < time)
            {
                for (int h = 0; h < 24; h++)
                {
                    for (int m = 0; m < 60; m++)
                    {
                        DateTime curTime = begin.AddHours(h).AddMinutes(m);
                        if (curTime >= time &&
                            curTime <= DateTime.Now &&
                            DayStamp.Date <= DateTime.Now)
                        {
                            continue;
                        }

                        if (Hours[h] != null)
                        {
                            Hours[h].minuts[m] = null;
                        }
                    }
                }
            }
        }

        public RecRange ToRange()
        {
            RecRange range = new RecRange();
            List<RecHour> hours = new List<RecHour>();
            var baseTime = DayStamp;
            for (int h = 0; h < Hours.Length; h++)
            {
                if (Hours[h] != null)
                {
                    RecHour hour = new RecHour();
                    hour.Time = baseTime.AddHours(h);
                    for (int m = 0; m < 60; m++)
                    {
                        DateTime begin = DayStamp.TrimToDay();
                        if (Hours[h] != null && Hours[h].minuts[m] != null)
                        {
                            Min min = Hours[h].minuts[m];
                            hour.SetMinute(min, m);
                            // For each filled minute, its first written second is compared against
                            // range.From and range.To. To therefore ends at the first written
                            // second of the latest minute, not at the last written second.
                            int sMin = min.GetIndexFirstSecond();
                            if (sMin >= 0)
                            {
                                DateTime minDt = begin.AddHours(h).AddMinutes(m);
                                begin = minDt.AddSeconds(sMin);

                                if (begin < range.From)
                                    range.From = begin;
                                if (begin > range.To)
                                    range.To = begin;
                            }
                        }
                    }
                    hours.Add(hour);
                }
            }
            range.Hours = hours;
            return range;
        }
    }
}
