using System;
using Quasaren.Common.Base.Motion;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// A thermal event a server sends to its clients for one of its streams: its type, its text,
    /// whether it starts or ends, and the area or object it concerns.
    /// </summary>
    [Serializable]
    public class ThermalPacket
    {
        public ThermalEventType Type { get; set; }
        public string msg { get; set; }
        public bool isStartedFrame { get; set; }
        public int StreamId { get; set; }
        public int Area { get; set; }

        public ThermalPacket(ThermalEventType type, string msg, bool isStartedFrame, int streamId, int area)
        {
            Type = type;
            this.msg = msg;
            this.isStartedFrame = isStartedFrame;
            StreamId = streamId;
            Area = area;
        }
    }
}
