/*
 * Network settings for one device, which Newtonsoft.Json writes under the short lowercase keys
 * named in the JsonProperty attributes. The constructor sets the addresses and fixes the rest for
 * a static IPv4 setup: DHCP off, netid 1, worktype 0, ip_proto "IPv4".
 */
using Newtonsoft.Json;

namespace SearcherDevices.Utilities
{
    public class SetNetworkParams
    {
        [JsonProperty("ip")]
        public string IP { get; set; }

        [JsonProperty("dhcp")]
        public bool DHCP { get; set; }

        [JsonProperty("netmask")]
        public string Netmask { get; set; }

        [JsonProperty("gw")]
        public string Gw { get; set; }

        [JsonProperty("dns1")]
        public string DNS1 { get; set; }

        [JsonProperty("dns2")]
        public string DNS2 { get; set; }

        /// <summary>
        /// Typed as byte, so the value is written as a JSON number, for example 1.
        /// </summary>
        [JsonProperty("netid")]
        public byte NetId { get; set; }

        [JsonProperty("worktype")]
        public byte WorkType { get; set; }

        [JsonProperty("ip_proto")]
        public string IP_Proto { get; set; }

        /// <summary>
        /// The address strings are stored as given, with no parsing or checking; a null argument is
        /// written as JSON null.
        /// </summary>
        public SetNetworkParams(string ip, string netmask, string gw, string dns1, string dns2)
        {
            IP = ip;
            Netmask = netmask;
            Gw = gw;
            DNS1 = dns1;
            DNS2 = dns2;
            DHCP = false;
            NetId = 1;
            WorkType = 0;
            IP_Proto = "IPv4";
        }
    }
}
