using System;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Statistics of a device: when it last reported a tamper.
    /// </summary>
    public class DeviceStats : Stats
    {
        public DateTime TimestampLastTamper { get; set; }
    }

    /// <summary>
    /// Statistics of an IP device: when it last connected, disconnected and lost its connection.
    /// </summary>
    public class DeviceIpStats : DeviceStats
    {
        public DateTime TimeStampLastConnect { get; set; }
        public DateTime TimeStampLastDisconnect { get; set; }
        public DateTime TimeStampLastConnectionLost { get; set; }
    }
}
