/*
 * Carries a device's network settings: the constructor fills the five address strings, and the
 * remaining fields are set separately afterwards.
 */
namespace DeviceSearcher.DeviceSearchers
{
    class DeviceNetworkParams
    {
        public string IP { get; set; }
        public bool DHCP { get; set; }
        public string Netmask { get; set; }
        public string Gw { get; set; }
        public string DNS1 { get; set; }
        public string DNS2 { get; set; }

        /// <summary>
        /// Byte fields, so values range only from 0 to 255.
        /// </summary>
        public byte NetId { get; set; }
        public byte WorkType { get; set; }
        public string IP_Proto { get; set; }

        /// <summary>
        /// Leaves DHCP false, NetId and WorkType zero and IP_Proto null until set.
        /// </summary>
        public DeviceNetworkParams(string ip, string netmask, string gw, string dns1, string dns2)
        {
            IP = ip;
            Netmask = netmask;
            Gw = gw;
            DNS1 = dns1;
            DNS2 = dns2;
        }
    }
}
