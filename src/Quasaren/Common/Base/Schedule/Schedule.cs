/*
 * Models a weekly recording schedule as seven day entries, Monday first, each holding one state
 * per quarter-hour slot, plus holiday days that replace the weekday when their date matches.
 * Record is called per frame with a ScheduleRun. It picks the holiday or weekday entry, computes
 * the slot and lets scheduleDayStateCheck decide from the slot state, digital input, motion and
 * analytics whether the frame is stored and whether only key frames are kept. GetScheduleState
 * does the same lookup without touching a ScheduleRun. IsScheduleEventCanRun measures from
 * LastEventStamp, and FactorTimeOfWeek caches a coverage average that Clone and Copy reset on
 * their target.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Globalizator;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Static;
using System.Drawing.Drawing2D;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Schedule
{
    [Serializable]
    public class Schedule
    {
        static ModuleVersion version = new ModuleVersion(1, 18, 36, 0);

        public static ModuleVersion Version
        {
            get { return version; }
        }

        public string Name { get; set; }

        /// <summary>
        /// Indexed Monday to Sunday as 0 to 6, following IndexOfDay; Record and GetScheduleState
        /// index it directly, so it needs seven entries.
        /// </summary>
        public ScheduleDay[] ScheduleWeek
        {
            get { return scheduleWeek; }
            set { scheduleWeek = value; }
        }
        public List<ScheduleDay> Holidays
        {
            get { return holidays; }
            set { holidays = value; }
        }

        /// <summary>
        /// Not written to XML; Clone and Copy move only its States array, into the target's own
        /// holiday object.
        /// </summary>
        [XmlIgnore]
        public ScheduleDay HolidayTemp
        {
            get { return holiday; }
            set { holiday = value; }
        }

        /// <summary>
        /// Side effect: a null Name is replaced by the default new-schedule text before it is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            if (Name == null) Name = StaticTexts.text_NewSchedule;
            return Name;
        }
        public Guid Identifier { get; set; }

        public static readonly List<Schedule> List = new List<Schedule>();

        public const int MAX_PREALARM = 30; //in seconds

        ScheduleDay[] scheduleWeek = new ScheduleDay[0];
        List<ScheduleDay> holidays = new List<ScheduleDay>();

        ScheduleDay holiday = null;

        /// <summary>
        /// 0 means not yet computed and -1 means computed as zero, so an empty week is not
        /// recomputed on every read. Only Clone and Copy reset it, on their target, and being
        /// NonSerialized it is 0 again after binary deserialization.
        /// </summary>
        [NonSerialized]
        double factorTimeOfWeek = 0;

        public double FactorTimeOfWeek
        {
            get
            {
                // The cached value is the mean of the day factors: seven days of 0.5 give 7 × 0.5
                // / 7 = 0.5.
                lock (this)
                {
                    if (factorTimeOfWeek == 0)
                    {
                        double __factorTimeOfWeek = 0;
                        foreach (ScheduleDay sd in scheduleWeek)
                        {
                            __factorTimeOfWeek += (sd.FactorTimeOfDay / scheduleWeek.Length);
                        }
                        if (__factorTimeOfWeek == 0)
                            factorTimeOfWeek = -1;
                        else
                            factorTimeOfWeek = __factorTimeOfWeek;

                    }
                }
                if (factorTimeOfWeek < 0)
                    return 0;
                else
                    return factorTimeOfWeek;
            }
        }
        /// <summary>
        /// Averages from today to Sunday: today adds FactorTimeOfDayFromNow and each later day its
        /// full factor, all divided by the days left. On Friday x = 4 and the divisor is 3, giving
        /// (Friday from now + Saturday + Sunday) / 3.
        /// </summary>
        public double FactorTimeOfWeekFromNow
        {
            get
            {
                if (FactorTimeOfWeek > 0)
                {
                    int x = IndexOfDay(DateTime.Now.DayOfWeek);
                    int firstX = x;
                    double factorTimeOfWeek = 0;
                    int devider = scheduleWeek.Length - x;
                    if (devider > 0)
                        for (; x < scheduleWeek.Length; x++)
                        {
                            if (x == firstX)
                                factorTimeOfWeek += (scheduleWeek[x].FactorTimeOfDayFromNow / devider);
                            else
                                factorTimeOfWeek += (scheduleWeek[x].FactorTimeOfDay / devider);

                        }
                    return factorTimeOfWeek;
                }
                else
                    return 0;
            }
        }
        /// <summary>
        /// 604800 seconds times the factor: 0.25 gives 151200 s, i.e. 42 hours, which
        /// AverageTimespanOfDay divides by 7 to get 6 hours.
        /// </summary>
        public TimeSpan TimespanOfWeek
        {
            get
            {
                return TimeSpan.FromSeconds(SECONDS_OF_WEEK * FactorTimeOfWeek);

            }
        }
        public TimeSpan AverageTimespanOfDay
        {
            get
            {
                return TimeSpan.FromSeconds(SECONDS_OF_WEEK * FactorTimeOfWeek / 7);
            }
        }

        /// <summary>
        /// SECONDS_OF_WEEK reads this during static initialization, so it must stay declared first
        /// or the week would be computed as 0 seconds.
        /// </summary>
        public static readonly int SECONDS_OF_DAY = 60 * 60 * 24;
        public static readonly int SECONDS_OF_WEEK = 7 * SECONDS_OF_DAY;

        /// <summary>
        /// Set to the current time by each IsScheduleEventCanRun call; MinValue makes the first
        /// call count as more than a day ago.
        /// </summary>
        [XmlIgnore]
        public DateTime LastEventStamp = DateTime.MinValue;

        [Obsolete]
        private int interval = 5;
        private int preAlarm = 3;

        private DateTime recordTo;

        /// <summary>
        /// Every new schedule gets a fresh Identifier and seven empty days; Clone depends on these
        /// slots and on the holiday object existing.
        /// </summary>
        public Schedule()
        {
            this.Identifier = Guid.NewGuid();
            Name = StaticTexts.text_NewSchedule;
            scheduleWeek = new ScheduleDay[7];
            ScheduleInitiate();
        }

        private void ScheduleInitiate()
        {
            for (int i = 0; i < scheduleWeek.Length; i++)
                scheduleWeek[i] = new ScheduleDay();
            holidays = new List<ScheduleDay>();
            holiday = new ScheduleDay();

        }

        private DateTime frameRecording;

        public int Interval
        {
            get { return interval; }
            set
            {
                if (value != interval) interval = value;
            }
        }
        /// <summary>
        /// Minimum spacing in seconds between frames stored in the key-frame-only modes; it is
        /// added to LastRecordedFrameTime.
        /// </summary>
        private int keyFarameFreq;
        public int KeyFarameFreq
        {
            get { return keyFarameFreq; }
            set
            {
                keyFarameFreq = value;

            }
        }

        /// <summary>
        /// Clamps to 0..MAX_PREALARM: 45 becomes 30 and -2 becomes 0.
        /// </summary>
        public int PreAlarm
        {
            get { return preAlarm; }
            set
            {
                if (value >= 0 && value <= MAX_PREALARM)
                    preAlarm = value;
                else if (value > MAX_PREALARM)
                    preAlarm = MAX_PREALARM;
                else if (value < 0)
                    preAlarm = 0;
            }
        }
        int digitalInputFrameCount = 0;

        /// <summary>
        /// Check the schedule for record state
        /// </summary>
        /// <param name="currentTime"></param>
        /// <returns></returns>
        public bool Record(ScheduleRun scheduleRun, bool dynamicFPS)
        {
            // Quarter-hour slot, 0 to 95: 13:47 gives 13 × 4 + 47 / 15 = 52 + 3 = 55 with integer
            // division.
            int index = scheduleRun.FrameDateTime.Hour * 4 + scheduleRun.FrameDateTime.Minute / 15;

            ScheduleDay holidayDay = checkHolidayDate(scheduleRun.FrameDateTime);
            if (holidayDay != null)
                return scheduleDayStateCheck(holidayDay, index, scheduleRun, dynamicFPS);
            else
            {
                switch (scheduleRun.FrameDateTime.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        return scheduleStateCheck(0, index, scheduleRun, dynamicFPS);
                    case DayOfWeek.Tuesday:
                        return scheduleStateCheck(1, index, scheduleRun, dynamicFPS);
                    case DayOfWeek.Wednesday:
                        return scheduleStateCheck(2, index, scheduleRun, dynamicFPS);
                    case DayOfWeek.Thursday:
                        return scheduleStateCheck(3, index, scheduleRun, dynamicFPS);
                    case DayOfWeek.Friday:
                        return scheduleStateCheck(4, index, scheduleRun, dynamicFPS);
                    case DayOfWeek.Saturday:
                        return scheduleStateCheck(5, index, scheduleRun, dynamicFPS);
                    case DayOfWeek.Sunday:
                        return scheduleStateCheck(6, index, scheduleRun, dynamicFPS);
                }
                return false;
            }
        }

        private bool scheduleStateCheck(int dayNumber, int index, ScheduleRun sr, bool DynamicFPS)
        {
            ScheduleDay day = scheduleWeek[dayNumber];

            return scheduleDayStateCheck(day, index, sr, DynamicFPS);
        }

        /// <summary>
        /// Full-rate states return before the slow branches. Record is always true; Empty is always
        /// false; the three event states refresh the window on their triggers and return whether
        /// RecordTo is still ahead of now. Slow states keep only key frames at least KeyFarameFreq
        /// seconds apart, except MotionDetectionSlow inside its window.
        /// </summary>
        private bool scheduleDayStateCheck(ScheduleDay day, int index, ScheduleRun sr, bool DynamicFPS)
        {
            // Each call starts from full-rate recording, keeping the previous flag; only the slow
            // branches below set the flag again.
            sr.Recorder_Last_OnlyFullFrame = sr.Recorder_OnlyFullFrame;
            sr.Recorder_OnlyFullFrame = false;
            sr.Recorder_RecordState = day.States[index];

            bool ActualizeMotionRecodring = false;

            if (day.States[index] == DefaultStates.Record)
            {
                return true;
            }
            if (day.States[index] == DefaultStates.Alarm)
            {
                ActualizeMotionRecodring = true;
                if (sr.DigitalInputHighState) sr.ActualizeRecordTo();
            }
            if (day.States[index] == DefaultStates.AlarmAndMotionDetection)
            {
                ActualizeMotionRecodring = true;
                if (sr.DigitalInputHighState) sr.ActualizeRecordTo();
                else if (sr.IsMotion || sr.IsRecordableAnalyticDetected) sr.ActualizeRecordTo();
            }
            if (day.States[index] == DefaultStates.MotionDetection)
            {
                ActualizeMotionRecodring = true;
                if (sr.IsMotion || sr.IsRecordableAnalyticDetected) sr.ActualizeRecordTo();
            }
            if (day.States[index] == DefaultStates.Empty)
            {
                ActualizeMotionRecodring = true;
                return false;
            }
            if (ActualizeMotionRecodring)
            {
                if (sr.RecordTo > DateTime.Now)
                    return true;
                else
                    return false;
            }

            // Once KeyFarameFreq seconds have passed since the last stored frame, measured against
            // now rather than the frame time, a key frame is stored regardless of the window.
            // Before that the frame falls through to the full-frame check at the end.
            if (day.States[index] == DefaultStates.RecordSlow)
            {
                sr.Recorder_OnlyFullFrame = true;
                if (sr.LastRecordedFrameTime.AddSeconds(KeyFarameFreq) < DateTime.Now)
                    return FrameTypeConst.IsKeyFrame(sr.FrameType);
            }

            // Only the digital input extends the window here; motion and analytics do not.
            if (day.States[index] == DefaultStates.RecordSlowContinuousOnEvent)
            {
                //triggers
                sr.Recorder_OnlyFullFrame = true;
                if (sr.DigitalInputHighState) sr.ActualizeRecordTo();
            }
            // This and the next branch both extend the window on digital input, motion or
            // recordable analytics, then rely on the full-frame check at the end.
            if (day.States[index] == DefaultStates.AlarmSlow)
            {
                if (sr.DigitalInputHighState) sr.ActualizeRecordTo();
                else if (sr.IsMotion || sr.IsRecordableAnalyticDetected) sr.ActualizeRecordTo();
                sr.Recorder_OnlyFullFrame = true;
            }
            if (day.States[index] == DefaultStates.AlarmAndMotionDetectionSlow)
            {
                if (sr.DigitalInputHighState) sr.ActualizeRecordTo();
                else if (sr.IsMotion || sr.IsRecordableAnalyticDetected) sr.ActualizeRecordTo();
                sr.Recorder_OnlyFullFrame = true;
            }
            // Inside the window every frame is stored at full rate, because the flag is still
            // cleared. Outside it, dynamic FPS stores every frame flagged full-frame-only.
            // Otherwise a key frame is stored once KeyFarameFreq seconds have passed, else the end
            // check fails because the window is closed.
            if (day.States[index] == DefaultStates.MotionDetectionSlow)
            {
                if (sr.DigitalInputHighState) sr.ActualizeRecordTo();
                else if (sr.IsMotion || sr.IsRecordableAnalyticDetected) sr.ActualizeRecordTo();
                if (sr.RecordTo > DateTime.Now)
                {
                    return true;
                }
                else
                {
                    if (DynamicFPS)
                    {
                        sr.Recorder_OnlyFullFrame = true;
                        return true;
                    }
                    else
                    {
                        sr.Recorder_OnlyFullFrame = true;
                        if (sr.LastRecordedFrameTime.AddSeconds(KeyFarameFreq) < sr.FrameDateTime)
                            return FrameTypeConst.IsKeyFrame(sr.FrameType);
                    }
                }
            }
            //full frames
            if (sr.Recorder_OnlyFullFrame)
            {
                // With KeyFarameFreq 5 and the last frame stored at 10:00:00, a key frame timed
                // 10:00:06 is stored while the window is open; one at 10:00:04 is not.
                if (sr.RecordTo > DateTime.Now && sr.LastRecordedFrameTime.AddSeconds(KeyFarameFreq) < sr.FrameDateTime)
                    return FrameTypeConst.IsKeyFrame(sr.FrameType); ;
            }


            return false;
        }


        private bool checkRecordInterval(int Interval, DateTime lastDT, DateTime dt)
        {
            if (lastDT.Subtract(dt).Seconds > Interval) return false;
            return true;
        }

        /// <summary>
        /// Return State for specific time
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public DefaultStates GetScheduleState(DateTime time)
        {
            int index = time.Hour * 4 + time.Minute / 15;

            ScheduleDay holidayDay = checkHolidayDate(time);
            if (holidayDay != null)
            {
                return holidayDay.States[index];
            }
            else
            {
                switch (time.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        return scheduleWeek[0].States[index];
                    case DayOfWeek.Tuesday:
                        return scheduleWeek[1].States[index];
                    case DayOfWeek.Wednesday:
                        return scheduleWeek[2].States[index];
                    case DayOfWeek.Thursday:
                        return scheduleWeek[3].States[index];
                    case DayOfWeek.Friday:
                        return scheduleWeek[4].States[index];
                    case DayOfWeek.Saturday:
                        return scheduleWeek[5].States[index];
                    case DayOfWeek.Sunday:
                        return scheduleWeek[6].States[index];
                }
                return DefaultStates.Empty;
            }
        }

        /// <summary>
        /// Always moves LastEventStamp to now, so each call measures from the previous one; returns
        /// false only when that span is found covered by Record slots.
        /// </summary>
        public bool IsScheduleEventCanRun()
        {
            //time of event
            if (isEventPresentOnThisInterval())
            {
                LastEventStamp = DateTime.Now;
                return false;
            }

            LastEventStamp = DateTime.Now;
            return true;
        }

        /// <summary>
        /// Get event presence between last event time and current time
        /// </summary>
        /// <returns></returns>
        private bool isEventPresentOnThisInterval()
        {
            // More than a day since the last stamp, including the MinValue start, counts as no
            // covered span.
            DateTime lastDT = LastEventStamp;
            if ((DateTime.Now - lastDT).TotalDays > 1) return false;

            // Both slots are read from the day of the last stamp, even when now falls on the
            // following day.
            int startIndex = lastDT.Hour * 4 + lastDT.Minute / 15;
            int endIndex = DateTime.Now.Hour * 4 + DateTime.Now.Minute / 15;
            if (scheduleWeek[IndexOfDay(lastDT.DayOfWeek)].States[startIndex] == DefaultStates.Record &&
                scheduleWeek[IndexOfDay(lastDT.DayOfWeek)].States[endIndex] == DefaultStates.Record)
            {
                // Scans from the earlier slot up to, not including, the later one and stops at the
                // first Empty. For example, 09:10 (slot 36) to 09:40 (slot 38) checks slots 36 and
                // 37.
                if (startIndex < endIndex)
                {
                    for (int x = 0; x < endIndex - startIndex; x++)
                        if (scheduleWeek[IndexOfDay(lastDT.DayOfWeek)].States[startIndex + x] == DefaultStates.Empty)
                            return false;
                    return true;

                }
                else
                {
                    // Taken when now's slot is not after the last stamp's, as across midnight or
                    // within one slot; equal slots scan nothing and return true.
                    for (int x = 0; x < startIndex - endIndex; x++)
                        if (scheduleWeek[IndexOfDay(lastDT.DayOfWeek)].States[endIndex + x] == DefaultStates.Empty)
                            return false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Return day index for Mon-Sun list from Sun-Sat
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private int IndexOfDay(DayOfWeek day)
        {
            // DayOfWeek numbers Sunday as 0 while scheduleWeek starts on Monday, so Sunday maps to
            // 6 and the other days shift down by one.
            switch (day)
            {
                case DayOfWeek.Monday:
                    return 0;
                case DayOfWeek.Tuesday:
                    return 1;
                case DayOfWeek.Wednesday:
                    return 2;
                case DayOfWeek.Thursday:
                    return 3;
                case DayOfWeek.Friday:
                    return 4;
                case DayOfWeek.Saturday:
                    return 5;
                case DayOfWeek.Sunday:
                    return 6;
            }
            return 0;
        }
        /// <summary>
        /// Deep-copies days and holidays but keeps the same Identifier over the constructor's new
        /// Guid, so ScheduleCollection.Add gives the clone a new Guid if the original is already
        /// stored.
        /// </summary>
        public Schedule Clone()
        {
            Schedule tmp = new Schedule();
            tmp.Interval = this.Interval;
            tmp.Name = this.Name;
            tmp.KeyFarameFreq = this.KeyFarameFreq;
            tmp.Identifier = this.Identifier;
            for (int x = 0; x < this.holidays.Count; x++)
                tmp.holidays.Add(this.holidays[x].Clone());
            for (int x = 0; x < this.scheduleWeek.Length; x++)
                tmp.scheduleWeek[x] = this.scheduleWeek[x].Clone();
            if (holiday != null)
                tmp.holiday.States = (DefaultStates[])holiday.States.Clone();
            tmp.factorTimeOfWeek = 0;
            return tmp;
        }

        /// <summary>
        /// Writes name, key-frame spacing, days and holiday states into s, which keeps its own
        /// Identifier. If the holiday counts differ, s is refilled with this schedule's own
        /// ScheduleDay objects, which both then share. Otherwise each holiday is copied into s's
        /// existing object.
        /// </summary>
        public void Copy(Schedule s)
        {
            s.Name = this.Name;
            s.KeyFarameFreq = this.KeyFarameFreq;

            if (this.holidays.Count != s.holidays.Count)
            {
                s.holidays.Clear();
                for (int x = 0; x < this.holidays.Count; x++)
                    s.holidays.Add(this.holidays[x]);
            }
            else
            {
                for (int x = 0; x < this.holidays.Count; x++)
                {
                    ScheduleDay sDay = s.holidays[x];
                    this.holidays[x].Copy(ref sDay);
                }
            }
            for (int x = 0; x < this.scheduleWeek.Length; x++)
            {
                ScheduleDay sDay = s.scheduleWeek[x];
                this.scheduleWeek[x].Copy(ref sDay);
            }

            if (holiday != null)
                s.holiday.States = (DefaultStates[])holiday.States.Clone();

            s.factorTimeOfWeek = 0;
        }
        /// <summary>
        /// Returns true at the first difference; a null argument counts as equal. Identifier is not
        /// compared, so FindByContent can return a schedule with another identifier.
        /// </summary>
        public bool IsNotEqual(Schedule sch)
        {
            if (sch == null)
                return false;
            if (sch.Name != this.Name)
                return true;
            if (sch.keyFarameFreq != this.keyFarameFreq)
                return true;
            for (int x = 0; x < sch.scheduleWeek.Length; x++)
            {
                if (sch.scheduleWeek[x].IsNotEqual(this.scheduleWeek[x]))
                    return true;
            }
            if (sch.holidays.Count != this.holidays.Count)
                return true;
            for (int x = 0; x < sch.holidays.Count; x++)
            {
                if (sch.holidays[x].IsNotEqual(this.holidays[x]))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Check holiday date for equals and return holiday schedule if present or null if not
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private ScheduleDay checkHolidayDate(DateTime time)
        {
            // The first match in list order wins. A non-repeating holiday must match the full
            // date; an annually repeated one only month and day, ignoring its stored year.
            for (int x = 0; x < holidays.Count; x++)
            {
                if (!holidays[x].AnnuallyRepeated)
                {
                    if (holidays[x].DayDate.Date == time.Date) return holidays[x];
                }
                else
                {
                    if (holidays[x].DayDate.Date.Month == time.Date.Month && holidays[x].DayDate.Date.Day == time.Date.Day) return holidays[x];
                }
            }
            return null;
        }
    }
}
