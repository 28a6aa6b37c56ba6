using System;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Controller.Interfaces;
using XmlIgnoreAttribute = System.Xml.Serialization.XmlIgnoreAttribute;

namespace Quasaren.Devices.DevFilePlayer
{
    // The other half of FilePlayerChannel: the members of ICameraStream, IPlayable and
    // IVirtualCamera that the first half does not hold.
    public abstract partial class FilePlayerChannel
    {
        [NonSerialized]
        private Day currentDay;

        [NonSerialized]
        private IControllerPlayerNavigator player;

        /// <summary>
        /// A file is not split into recorded days; the day is the one last asked for through
        /// PlayableFillDay.
        /// </summary>
        [XmlIgnore]
        public Day CurrentDay
        {
            get
            {
                if (currentDay == null)
                {
                    currentDay = new Day();
                }

                return currentDay;
            }
        }

        public int PlayableFillDay(DateTime date, bool onlyCache)
        {
            Day day = CurrentDay;

            day.DayStamp = date;

            return PlayableFillDay(date, ref day, onlyCache);
        }

        [XmlIgnore]
        public IControllerPlayerNavigator Player
        {
            get { return player; }
            set { player = value; }
        }

        // A file has no recordings index to jump between.
        public DateTime GetNextRecord(DateTime time)
        {
            return DateTime.MinValue;
        }

        public DateTime GetPrevRecord(DateTime time)
        {
            return DateTime.MinValue;
        }

        public bool IsRecord(DateTime time)
        {
            return false;
        }

        [XmlIgnore]
        public Analytics[] Analytics { get; set; }

        [XmlIgnore]
        public ThermalAnalytics[] Thermal { get; set; }

        public bool RestoreStream()
        {
            return false;
        }

        // Play and Stop are the live start and stop, as on a camera channel. FileNDAT has its own
        // Start/Stop for the reader thread, so these are taken through the interface.
        bool ICameraStream.Play()
        {
            return PlayLive() == ReturnCode.OK;
        }

        bool ICameraStream.Pause()
        {
            PlayablePause();

            return true;
        }

        bool ICameraStream.Stop()
        {
            return StopLive() == ReturnCode.OK;
        }
    }
}
