/*
 * Tracks a thermal event as a serializable value, optionally per area. SetSet takes a flag saying
 * whether the event is seen in the frame, plus an area number, and returns Start, Continues, Stop
 * or None. Timestamp holds the last sighting while the event is active and DateTime.MinValue while
 * it is idle. With areasSupport on, Start and Continue also record each area's last sighting in
 * ThermalAreas. Stop then removes one area and ends the event only when no area is left. Each
 * Timestamp assignment is written to the video debug logger. Because this is a struct, the calls
 * change only the variable they are made on.
 */
using Seldelor.Utilities.Date;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common;
using Quasaren.Common.QuasarenLogger;

namespace Quasaren.Common.Base.Motion
{
    public delegate string TranslateThermal(ThermalAnalytics motion);
    [Serializable]
    public struct ThermalAnalytics
    {
        /// <summary>
        /// Every instance shares this hook. When it is null, ToString uses the name of the event
        /// type.
        /// </summary>
        public static TranslateThermal TranslateFunc;
        public ThermalEventType type;
        public bool areasSupport;

        [NonSerialized]
        private Dictionary<int, DateTime> thermalAreas;

        [XmlIgnore]
        public Dictionary<int, DateTime> ThermalAreas
        {
            // The dictionary is created on first read. This also covers a deserialized value,
            // where the field is not serialized and starts as null.
            get
            {
                if (thermalAreas == null)
                    thermalAreas = new Dictionary<int, DateTime>();
                return thermalAreas;
            }
            set
            {
                thermalAreas = value;
            }
        }
        /// <summary>
        /// This field is not serialized, so a deserialized value starts at MinValue and reads as
        /// idle.
        /// </summary>
        [NonSerialized]
        private DateTime timestamp;

        [NonSerialized][XmlIgnore]
        public DateTime timestampEventStopped;

        public bool IsRecorded;

        [XmlIgnore]
        public DateTime Timestamp
        {
            get => timestamp;
            set
            {
                Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.Video.Debug($"{this} {value}");
                timestamp = value;
            }
        }
        public EventsState SetSet(bool IsOnFrame, int Area)
        {
            if (IsOnFrame == true)
            {
                if (Timestamp == DateTime.MinValue)
                {
                    Start(Area);
                    return EventsState.Start;
                }
                else
                {
                    Continue(Area);
                    return EventsState.Continues;
                }
            }
            else
            {
                if (Timestamp != DateTime.MinValue)
                {
                    Stop(Area);
                    return EventsState.Stop;
                }
            }
            return EventsState.None;
        }

        public bool IsAnalyticDetected
        {
            get
            {
                if (IsEventContinues)
                    return true;
                return IsInDurationTime;
            }
        }
        bool IsInDurationTime
        {
            get
            {
                int time = 1000;
                return !Timestamp.IsTimeout(time);
            }
        }

        public bool IsEventContinues
        {
            get
            {
                return Timestamp != DateTime.MinValue;
            }
        }
        public bool IsEventContinuesWithArea(int Area)
        {
            // With areasSupport off, Start and Continue add no keys. The result is then false
            // unless keys were added through ThermalAreas.
            bool area = (Timestamp != DateTime.MinValue);

            if (ThermalAreas.ContainsKey(Area))
                return area;
            return false;

        }
        public bool IsTimeOut()
        {

            // An event that never started (MinValue) never times out. This passes 10000, where
            // Analytics passes 30000.
            int timeout = 10000;
            if (Timestamp != DateTime.MinValue && Timestamp.IsTimeout(timeout)) return true;
            return false;
        }
        void Start(int Area)
        {
            Timestamp = DateTime.Now;
            if (areasSupport)
                ThermalAreas[Area] = DateTime.Now;

        }
        void Continue(int Area)
        {
            Timestamp = DateTime.Now;
            if (areasSupport)
                ThermalAreas[Area] = DateTime.Now;
        }
        void Stop(int Area)
        {
            if (areasSupport)
            {
                //-1000 mean clear all tag
                if (Area == -1000)
                    ThermalAreas.Clear();
                // Example: with areas {1, 2} and Area -1000, Clear empties the dictionary, this
                // Remove does nothing, the count is 0 and Timestamp resets. Stopping only area 1
                // leaves area 2, so the event goes on.
                ThermalAreas.Remove(Area);
                if (ThermalAreas.Count == 0)
                {
                    Timestamp = DateTime.MinValue;
                }
            }
            else
            {
                Timestamp = DateTime.MinValue;
            }
        }

        public override string ToString()
        {
            if (TranslateFunc != null)
                return TranslateFunc(this);
            return type.ToString();
        }
    }
}
