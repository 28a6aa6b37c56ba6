/*
 * Tracks whether an event seen frame by frame is still going on. SetSet takes one flag per frame
 * and returns whether the event started, continued, stopped or did not change. The
 * timestampEventStopped field holds the start time while the event is active and DateTime.MinValue
 * while it is idle. The timestamp field holds the last time the event was seen.
 * LicensePlateCapture derives from this class and its Update only refreshes timestamp.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common.VssCommon.VideoEvents;
using System;
using Quasaren.Common;
using Quasaren.Common.QuasarenLogger;
using System.Xml.Serialization;
namespace Quasaren.Common.Base.Motion
{
    [Serializable]
    public class LicensePlateCapture : CamerasExtras
    {
        public string Name { get => "LicensePlateCapture"; }

        public override string ToString()
        {
            if (Name == "")
                return "Empty LicensePlateCapture";
            return Name;
        }

        public override void Update(string msg)
        {
            timestamp = DateTime.Now;
        }
    }

    public class CamerasExtras
    {
        [XmlIgnore]
        public DateTime timestamp;

        [field: NonSerialized]
        [XmlIgnore]
        public DateTime timestampEventStopped;
        public bool IsEventContinues
        {
            get
            {
                // Reading this property can end the event. If the last sighting is older than the
                // StopIfTimeOut limit, the event is stopped first and false is returned.
                StopIfTimeOut();

                return TimestampEventStopped != DateTime.MinValue;
            }
        }
        /// <summary>
        /// Trace starting from idle: true returns Start, true again returns Continues, false
        /// returns Stop, and false while idle returns None.
        /// </summary>
        public EventsState SetSet(bool IsOnFrame)
        {
            if (IsOnFrame == true)
            {
                if (TimestampEventStopped == DateTime.MinValue)
                {
                    Start();
                    return EventsState.Start;
                }
                else
                {
                    Continue();
                    return EventsState.Continues;
                }
            }
            else
            {
                if (TimestampEventStopped != DateTime.MinValue)
                {
                    Stop();
                    return EventsState.Stop;
                }
            }
            return EventsState.None;
        }
        public bool StopIfTimeOut()
        {
            double timeout = 5;
            // (int)timeout * 1000 passes 5000 to IsTimeout. The time is measured from the
            // last-seen timestamp, not from the start of the event.
            if (TimestampEventStopped != DateTime.MinValue && timestamp.IsTimeout((int)timeout * 1000))
            {
                Stop();
                return true;
            }
            return false;
        }
        DateTime TimestampEventStopped
        {
            get { return timestampEventStopped; }
            set { timestampEventStopped = value; }
        }
        void Start()
        {
            timestamp = DateTime.Now;
            TimestampEventStopped = DateTime.Now;
        }
        void Continue()
        {
            timestamp = DateTime.Now;
        }
        void Stop()
        {
            TimestampEventStopped = DateTime.MinValue;
        }
        public virtual void Update(string msg)
        {
        }
    }
}
