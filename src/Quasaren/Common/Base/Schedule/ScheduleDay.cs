/*
 * Models one calendar day as 96 quarter-hour slots of DefaultStates, each slot giving the state
 * for that 15 minutes. It clones, copies and compares days, formats the date as text and works out
 * which share of the day, or of the rest of it from now, is not AlwaysOFF. States exposes the raw
 * array to code, while DayState wraps it for XML. That share is cached in factorTimeOfDay, and
 * every path that replaces or resets the slots clears the cache.
 */
using Quasaren.Common.Enums;
using System;

namespace Quasaren.Common.Base.Schedule
{
    [Serializable]
    public class ScheduleDay
    {
        /// <summary>
        /// The slot array itself, 96 entries after construction; other objects may hold the same
        /// array through States or DayState.
        /// </summary>
        private DefaultStates[] DayElements = new DefaultStates[0];
        private int numberOfElements;
        private int id = -1;
        private string date = "";
        private bool annuallyRepeated = false;
        private DateTime dayDate;

        /// <summary>
        /// Cache for FactorTimeOfDay: 0 means not yet computed, -1 means computed with no active
        /// slot, and any other value is the result. It is not serialized, so it starts at 0 after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        private double factorTimeOfDay;

        [System.Xml.Serialization.XmlIgnore]
        public DefaultStates[] States
        {
            get { return DayElements; }
            // Replacing the array clears the cache so the factor is recomputed from the new slots.
            set { DayElements = value; factorTimeOfDay = 0; }
        }

        /// <summary>
        /// The DayStates wrapper shares this day's array rather than copying it, so parsing into a
        /// new wrapper and assigning it here is how XML loading replaces the slots.
        /// </summary>
        public DayStates DayState
        {
            get
            {
                return new DayStates(States);
            }
            set
            {
                // A null value is ignored and the current slots remain.
                if (value != null) States = value.States;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int Id { get => id; set => id = value; }

        [System.Xml.Serialization.XmlIgnore]
        public string Date { get => ToString(); }

        public DateTime DayDate { get => dayDate; set => dayDate = value; }

        /// <summary>
        /// If set, only Day and Month come to account.
        /// </summary>
        public bool AnnuallyRepeated { get => annuallyRepeated; set => annuallyRepeated = value; }

        public ScheduleDay()
        {
            // 24 hours times 4 quarter hours gives 96 slots.
            numberOfElements = 96;
            scheduleDayInit();
        }

        private void scheduleDayInit()
        {
            DayElements = new DefaultStates[numberOfElements];
            for (int i = 0; i < DayElements.Length; ++i)
            {
                // New days start as ControlErased, whereas ResetScheduleDay fills them with
                // AlwaysOFF.
                DayElements[i] = DefaultStates.ControlErased;
            }
        }

        public void ResetScheduleDay()
        {
            factorTimeOfDay = 0;
            for (int i = 0; i < DayElements.Length; ++i)
            {
                DayElements[i] = DefaultStates.AlwaysOFF;
            }
        }

        /// <summary>
        /// Clone function
        /// </summary>
        /// <returns></returns>
        public ScheduleDay Clone()
        {
            ScheduleDay sd = new ScheduleDay();
            sd.dayDate = dayDate;
            sd.date = date;
            sd.annuallyRepeated = annuallyRepeated;
            for (int n = 0; n < DayElements.Length; ++n)
                DayElements.CopyTo(sd.DayElements, 0);

            sd.factorTimeOfDay = 0; ;
            return sd;
        }

        /// <summary>
        /// Copy values from itself to overloaded component
        /// </summary>
        /// <param name="sd"></param>
        public void Copy(ref ScheduleDay sd)
        {
            sd.dayDate = dayDate;
            sd.date = date;
            sd.annuallyRepeated = annuallyRepeated;
            for (int n = 0; n < DayElements.Length; ++n)
                DayElements.CopyTo(sd.DayElements, 0);
            sd.factorTimeOfDay = 0; ;
        }

        /// <summary>
        /// It compares days, IF different returns true
        /// </summary>
        /// <param name="sd"> ScheduleDay instance</param>
        /// <returns></returns>
        public bool IsNotEqual(ScheduleDay sd)
        {
            if (sd == null) return false;
            else if (sd.dayDate != dayDate) return true;
            else if (!(sd.numberOfElements == numberOfElements)) return true;
            else
            {
                for (int n = 0; n < sd.DayElements.Length; ++n)
                {
                    if (!(sd.DayElements[n] == DayElements[n])) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calculates factor [0-1] of time of day that is recorded in DayElements
        /// </summary>
        public double FactorTimeOfDay
        {
            // Counts the slots that are not AlwaysOFF and divides by the whole day. Example: 24
            // active slots of 96 give 21600 / 86400 = 0.25. With no active slot the cache becomes
            // -1, so the count is not repeated, and the caller gets 0.
            get
            {
                if (factorTimeOfDay == 0)
                {
                    int timeOfDayInSec = 0;
                    int elementInSec = 60 * 15;
                    int sumElementInSec = DayElements.Length * elementInSec;

                    foreach (DefaultStates element in DayElements)
                    {
                        if (element != DefaultStates.AlwaysOFF)
                        {
                            timeOfDayInSec += elementInSec;
                        }
                    }

                    if (timeOfDayInSec > 0)
                    {
                        if (timeOfDayInSec < sumElementInSec) factorTimeOfDay = (double)timeOfDayInSec / (double)sumElementInSec;
                        else factorTimeOfDay = 1;
                    }
                    else factorTimeOfDay = -1;
                }

                if (factorTimeOfDay < 0) return 0;
                return factorTimeOfDay;
            }
        }

        /// <summary>
        /// Calculates factor [0-1] of time of day that is recorded in DayElements 
        /// from actual time  (it is used to recalculate maximal space)
        /// </summary>
        public double FactorTimeOfDayFromNow
        {
            // Takes the same ratio but only over the slots from the current quarter hour to
            // midnight. Example: at 18:40 the index is 18 * 4 + 40 / 15 = 74, leaving 22 slots; 11
            // of them active give 0.5. Returns 0 straight away when no slot of the day is active.
            get
            {
                if (FactorTimeOfDay > 0)
                {
                    DateTime dt = DateTime.Now;
                    int index = dt.Hour * 4 + dt.Minute / 15;

                    double fVal = 0;
                    int dayMaximum = DayElements.Length - index;
                    int timeOfDayInSec = 0;
                    int elementInSec = 60 * 15;
                    int dayMaximumInSec = dayMaximum * elementInSec;

                    for (; index < DayElements.Length; ++index)
                    {
                        if (DayElements[index] != DefaultStates.AlwaysOFF)
                        {
                            timeOfDayInSec += elementInSec;
                        }
                    }

                    if (timeOfDayInSec > 0)
                    {
                        if (timeOfDayInSec < dayMaximumInSec) fVal = (double)timeOfDayInSec / (double)dayMaximumInSec;
                        else fVal = 1;
                    }
                    return fVal;
                }
                else return 0;
            }
        }

        /// <summary>
        /// The asterisks are not format specifiers and appear literally, so an annual day prints
        /// as, for example, "05-03-****".
        /// </summary>
        public override string ToString()
        {
            if (AnnuallyRepeated) return DayDate.ToString("dd-MM-****");
            else return DayDate.ToString("dd-MM-yyyy");
        }
    }
}
