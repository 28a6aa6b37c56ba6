/*
 * Maps a native alarm type code to its handler by a linear search of a shared list, returning a
 * fresh NullMessage when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Devices.DvrHD.Messages
{
    class MessageFactory
    {
        /// <summary>
        /// Handlers are single shared instances reused for every alarm.
        /// </summary>
        public static List<IAhdMessage> AvailableAlarms = new List<IAhdMessage>()
        {
            new MotionDetectionMessage() , 
            new IOMessage(),
            new VideoLossMessage(),
            new RemoteCHStatusMessage(),
            new AnalyticsMessage(),
            new PirMessage(),
            new HddMessage()

        };
        private MessageFactory() { }
        public static IAhdMessage MakeAlarm(ushort AlarmType)
        {
            // If two handlers ever share a code, the first in list order wins.
            IAhdMessage result = AvailableAlarms.Where(x => x.AlarmType == AlarmType).FirstOrDefault();
            if (result == null)
                result = new NullMessage();
            return result;
        }
    }
}
