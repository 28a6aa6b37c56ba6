/*
 * Holds serializable firewall settings: IP address ranges with a flag and description, daily time
 * windows, and enums that choose allow-list, deny-list or no IP filtering, and time filtering on
 * or off. An IpRange keeps its bounds as strings and parses them on every check, so an unparseable
 * bound makes the range match nothing.
 */
using System;
using System.Net;

namespace Quasaren.Net.Server.Configure
{
    /// <summary>
    /// A range of addresses whose bounds are stored as text and parsed only when an address is
    /// tested against them.
    /// </summary>
    [Serializable]
    public class IpRange
    {
        private string description = "";
        private bool enabled = false;
        public string Description { get { return description; } set { description = value; } }
        public bool Enabled { get { return enabled; } set { enabled = value; } }
        private string beginAddress;
        public string BeginAddress { get { return beginAddress; }  set { beginAddress = value; } }
        /// <summary>
        /// Returns the IPAddress.None instance when the text is null or cannot be parsed, and
        /// IsAddresExistInRange detects that by reference.
        /// </summary>
        public IPAddress GetBeginAddress()
        {
            try
            {
                return IPAddress.Parse(beginAddress);
            }
            catch { return IPAddress.None; }
        }
        private string endAddress;
        public string EndAddress { get { return endAddress; }  set { endAddress = value; } }
        public IPAddress GetEndAddress()
        {
            try
            {
                return IPAddress.Parse(endAddress);
            }
            catch { return IPAddress.None; }
        }

        static uint IPAddressToLong(IPAddress testAddres )
        {
            byte[] ba = testAddres.GetAddressBytes();
            uint ip = (uint)ba[0] << 24;
            ip += (uint)ba[1] << 16;
            ip += (uint)ba[2] << 8;
            ip += (uint)ba[3];
            return ip;
        }

        public bool IsAddresExistInRange(IPAddress testAddres)
        {
            IPAddress b = GetBeginAddress();
            // IPAddress has no == overload, so this is a reference check: only the None instance
            // returned by the catch counts as a failed parse.
            if (b == IPAddress.None)
                return false;
            IPAddress e = GetEndAddress();
            if (e == IPAddress.None)
                return false;

            uint t = IPAddressToLong(testAddres);
            uint bb = IPAddressToLong(b);
            uint ee = IPAddressToLong(e);

            if (bb > t)
                return false;

            if (ee < t)
                return false;

            return true;
        }

        /// <summary>
        /// Equality covers both bounds and Enabled but not Description, so ranges that differ only
        /// in their description compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            IpRange obj2 = (IpRange)obj;
            bool ret = true;
            if (beginAddress != obj2.beginAddress) ret = false;
            if (enabled != obj2.enabled) ret = false;
            if (endAddress != obj2.endAddress) ret = false;
            return ret;
        }
    }

    [Serializable]
    public enum IpModeFiltring
    {
        UseAllowList = 0,
        UseDenyList = 1,
        NoIpFiltring = 2
    }

    [Serializable]
    public class TimeRange
    {
        private int beginHour;
        public int BeginHour { get { return beginHour; } set { beginHour = value; } }
        private int beginMinute;
        public int BeginMinute { get { return beginMinute; } set { beginMinute = value; } }
        private int beginSecond;
        public int BeginSecond { get { return beginSecond; } set { beginSecond = value; } }
        private int endHour;
        public int EndHour { get { return endHour; } set { endHour = value; } }
        private int endMinute;
        public int EndMinute { get { return endMinute; } set { endMinute = value; } }
        private int endSecond;
        public int EndSecond { get { return endSecond; } set { endSecond = value; } }

        /// <summary>
        /// Two windows are equal only when all six begin and end components match.
        /// </summary>
        public override bool Equals(object obj)
        {
            TimeRange objOther = (TimeRange)obj;
            bool ret = true;
            if (beginHour != objOther.beginHour)
                ret = false;
            if (beginMinute != objOther.beginMinute)
                ret = false;
            if (beginSecond != objOther.beginSecond)
                ret = false;
            if (endHour != objOther.endHour)
                ret = false;
            if (endMinute != objOther.endMinute)
                ret = false;
            if (endSecond != objOther.endSecond)
                ret = false;
            return ret;
        }
    }

    [Serializable]
    public enum TimeModeFiltring
    {
        UseTimeFiltring = 0,
        NoTimeFiltring = 1
    }
}
