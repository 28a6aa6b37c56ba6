/*
 * Holds one minute's per-second state grid, alarm and motion counters, and its own and next
 * minute's file locations, which default to -1. The number of written seconds is cached: assigning
 * Seconds recounts it right away, while UpdateState only marks it stale so IsWrited recounts on
 * its next read. ScheduleState merges the grid's states with a flag derived from the counters.
 */
using System;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Time
{
    [Serializable]
    public class Min
    {
        /// <summary>
        /// Count of seconds with bit 0 set; ContainAllSeconds and IsWrited read it.
        /// </summary>
        int secInfoCnt;
        MinSecDetail seconds;
        bool isWritedUpdated;
        int countAlarm;
        int countMotionDetection;
        int fileIndex = -1;
        long position = -1;
        int nextMinFileIndex = -1;
        long nextMinPosition = -1;

        public MinSecDetail Seconds
        {
            get { return seconds; }
            set
            {
                seconds = value;
                RefreshState();
            }
        }

        public void UpdateState()
        {
            // Call this after writing single seconds through the MinSecDetail indexer, because
            // those writes do not touch the cached count.
            isWritedUpdated = false;
        }

        private void RefreshState()
        {
            // The count is marked current even when seconds is null, and in that case stays 0.
            isWritedUpdated = true;
            secInfoCnt = 0;
            if (seconds != null)
            {
                secInfoCnt = 0;
                for (int i = 0; i < 60; i++)
                {
                    if (seconds[i].Writed)
                        secInfoCnt++;
                }
            }
        }

        /// <summary>
        /// Return min state with Alarm or MotionDetection state
        /// </summary>
        public DefaultStates ScheduleState
        {
            get
            {
                DefaultStates state = DefaultStates.Empty;
                if (seconds != null)
                    state = seconds.GetStates;
                // The counters add exactly one flag: both above zero give AlarmAndMotionDetect,
                // one alone gives its own flag, and neither gives Record.
                if (countAlarm > 0 && countMotionDetection > 0)
                    state |= DefaultStates.AlarmAndMotionDetect;
                else if (countMotionDetection > 0)
                    state |= DefaultStates.MotionDetect;
                else if (countAlarm > 0)
                    state |= DefaultStates.Alarm;
                else
                    state |= DefaultStates.Record;
                return state;
            }
        }

        public int CountAlarm
        {
            get { return countAlarm; }
            set { countAlarm = value; }
        }

        public int CountMotionDetection
        {
            get { return countMotionDetection; }
            set { countMotionDetection = value; }
        }

        public int FileIndex
        {
            get { return fileIndex; }
            set { fileIndex = value; }
        }

        public long Position
        {
            get { return position; }
            set { position = value; }
        }

        public int NextMinFileIndex
        {
            get { return nextMinFileIndex; }
            set { nextMinFileIndex = value; }
        }

        public long NextMinPosition
        {
            get { return nextMinPosition; }
            set { nextMinPosition = value; }
        }

        public bool IsWrited
        {
            get
            {
                if (!isWritedUpdated)
                    RefreshState();
                if (secInfoCnt > 0)
                    return true;
                return false;
            }
        }

        public void Clear()
        {
            // Only this minute's own location is reset; the next-minute pointers and the second
            // states are kept.
            fileIndex = -1;
            position = -1;
        }

        /// <summary>
        /// Return first second index have record, -1 if all empty
        /// </summary>
        /// <returns></returns>
        public int GetIndexFirstSecond()
        {
            // For example, with bits written at seconds 5 and 40, this returns 5 and
            // GetIndexLastSecond returns 40; a null grid gives -1.
            if (seconds != null)
            {
                for (int i = 0; i < 60; i++)
                {
                    if (seconds[i].Writed)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Return last second index have record, -1 if all empty
        /// </summary>
        /// <returns></returns>
        public int GetIndexLastSecond()
        {
            if (seconds != null)
            {
                for (int i = 59; i >= 0; i--)
                {
                    if (seconds[i].Writed)
                        return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// Return true, if secInfoCnt > 58, used for optimization, when min info completed
        /// </summary>
        public bool ContainAllSeconds
        {
            // True when at least 59 of the 60 seconds are written. It reads the cached count
            // without refreshing it, so after UpdateState read IsWrited first to get a current
            // answer.
            get { return secInfoCnt > 58; }
        }

        public override string ToString()
        {
            return ScheduleState.ToString();
        }
    }
}
