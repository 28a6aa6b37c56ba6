/*
 * Maps a device's NETWORK entry to fields: addresses, DNS and names, PPPoE credentials, time and
 * NTP settings, ports, timeout, packet size and padding. Parse accepts text only when base.Parse
 * succeeds and ConfigName is NETWORK, then sets a bit in Flags for each key it finds. MakeRequest
 * works the other way, writing each field whose bit is set, with strings formatted by strSetString
 * and integers by strSetInt. Both methods handle the same nineteen keys, so a flag set from Parse
 * covers exactly the fields MakeRequest can write.
 */
using System;
using System.Linq;
using System.Text;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    /// <summary>
    /// Addresses, masks and the MAC are kept as text, exactly as Parse reads them, with no format
    /// check here.
    /// </summary>
    public class CfgNetwork : ZenvolinConfig<CfgNetwork.NETWORK_CMD>
    {
        /// <summary>
        /// Bits 0 to 13 are the string fields and bits 14 to 18 the integer ones, in the order
        /// Parse and MakeRequest handle them. For example, ipaddr | http_port is 2 + 16384 = 16386.
        /// </summary>
        [Flags]
        public enum NETWORK_CMD
        {
            zero = 0,
            mode = 1 << 0,
            ipaddr = 1 << 1,
            subnetmask = 1 << 2,
            gateway = 1 << 3,
            mac = 1 << 4,
            dns1 = 1 << 5,
            dns2 = 1 << 6,
            domain_name = 1 << 7,
            host_name = 1 << 8,
            pppoe_id = 1 << 9,
            pppoe_pswd = 1 << 10,
            time_mode = 1 << 11,
            ntp_server = 1 << 12,
            ntp_update = 1 << 13,
            http_port = 1 << 14,
            rtsp_port = 1 << 15,
            timeout = 1 << 16,
            packet_size = 1 << 17,
            padding = 1 << 18,
        }

        public string mode;
        public string ipaddr;
        public string subnetmask;
        public string gateway;
        public string mac;
        public string dns1;
        public string dns2;
        public string domain_name;
        public string host_name;
        public string pppoe_id;
        public string pppoe_pswd;
        public string time_mode;
        public string ntp_server;
        /// <summary>
        /// ntp_update is a string here, not a number, so it is sent through strSetString.
        /// </summary>
        public string ntp_update;
        /// <summary>
        /// Ports and sizes are plain ints with no range check; whatever value is read is stored and
        /// written back unchanged.
        /// </summary>
        public int http_port;
        public int rtsp_port;
        public int timeout;
        public int packet_size;
        public int padding;

        NETWORK_CMD flags;

        public CfgNetwork()
        {
        }

        /// <summary>
        /// Returns false for text that base.Parse rejects or that carries another tag. On success
        /// it returns true even when no key matched.
        /// </summary>
        public override bool Parse(string text)
        {
            if (!base.Parse(text))
                return false;

            if (ConfigName != "NETWORK")
                return false;

            // Reset first so that a field missing from this reply is not reported as present from
            // an earlier one.
            Flags = NETWORK_CMD.zero;
            if (CmdParser.GetStringValue("mode", text, ref mode))
            {
                Flags |= NETWORK_CMD.mode;
            }
            if (CmdParser.GetStringValue("ipaddr", text, ref ipaddr))
            {
                Flags |= NETWORK_CMD.ipaddr;
            }
            if (CmdParser.GetStringValue("subnetmask", text, ref subnetmask))
            {
                Flags |= NETWORK_CMD.subnetmask;
            }
            if (CmdParser.GetStringValue("gateway", text, ref gateway))
            {
                Flags |= NETWORK_CMD.gateway;
            }
            if (CmdParser.GetStringValue("mac", text, ref mac))
            {
                Flags |= NETWORK_CMD.mac;
            }
            if (CmdParser.GetStringValue("dns1", text, ref dns1))
            {
                Flags |= NETWORK_CMD.dns1;
            }
            if (CmdParser.GetStringValue("dns2", text, ref dns2))
            {
                Flags |= NETWORK_CMD.dns2;
            }
            if (CmdParser.GetStringValue("domain_name", text, ref domain_name))
            {
                Flags |= NETWORK_CMD.domain_name;
            }
            if (CmdParser.GetStringValue("host_name", text, ref host_name))
            {
                Flags |= NETWORK_CMD.host_name;
            }
            if (CmdParser.GetStringValue("pppoe_id", text, ref pppoe_id))
            {
                Flags |= NETWORK_CMD.pppoe_id;
            }
            if (CmdParser.GetStringValue("pppoe_pswd", text, ref pppoe_pswd))
            {
                Flags |= NETWORK_CMD.pppoe_pswd;
            }
            if (CmdParser.GetStringValue("time_mode", text, ref time_mode))
            {
                Flags |= NETWORK_CMD.time_mode;
            }
            if (CmdParser.GetStringValue("ntp_server", text, ref ntp_server))
            {
                Flags |= NETWORK_CMD.ntp_server;
            }
            if (CmdParser.GetStringValue("ntp_update", text, ref ntp_update))
            {
                Flags |= NETWORK_CMD.ntp_update;
            }

            // The integer keys follow the strings, and each lookup is given the whole text.
            if (CmdParser.GetIntValue("http_port", text, ref http_port))
            {
                Flags |= NETWORK_CMD.http_port;
            }
            if (CmdParser.GetIntValue("rtsp_port", text, ref rtsp_port))
            {
                Flags |= NETWORK_CMD.rtsp_port;
            }
            if (CmdParser.GetIntValue("timeout", text, ref timeout))
            {
                Flags |= NETWORK_CMD.timeout;
            }
            if (CmdParser.GetIntValue("packet_size", text, ref packet_size))
            {
                Flags |= NETWORK_CMD.packet_size;
            }
            if (CmdParser.GetIntValue("padding", text, ref padding))
            {
                Flags |= NETWORK_CMD.padding;
            }

            return true;
        }

        /// <summary>
        /// Output order is fixed by these tests, not by the order in which bits were set. With
        /// ipaddr and http_port both set, ipaddr always comes first.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, NETWORK_CMD flags)
        {
            StringBuilder sb = new StringBuilder();
            if ((flags & NETWORK_CMD.mode) > 0)
            {
                sb.Append(String.Format(strSetString, "mode", mode));
            }
            if ((flags & NETWORK_CMD.ipaddr) > 0)
            {
                sb.Append(String.Format(strSetString, "ipaddr", ipaddr));
            }
            if ((flags & NETWORK_CMD.subnetmask) > 0)
            {
                sb.Append(String.Format(strSetString, "subnetmask", subnetmask));
            }
            if ((flags & NETWORK_CMD.gateway) > 0)
            {
                sb.Append(String.Format(strSetString, "gateway", gateway));
            }
            if ((flags & NETWORK_CMD.mac) > 0)
            {
                sb.Append(String.Format(strSetString, "mac", mac));
            }
            if ((flags & NETWORK_CMD.dns1) > 0)
            {
                sb.Append(String.Format(strSetString, "dns1", dns1));
            }
            if ((flags & NETWORK_CMD.dns2) > 0)
            {
                sb.Append(String.Format(strSetString, "dns2", dns2));
            }
            if ((flags & NETWORK_CMD.domain_name) > 0)
            {
                sb.Append(String.Format(strSetString, "domain_name", domain_name));
            }
            if ((flags & NETWORK_CMD.host_name) > 0)
            {
                sb.Append(String.Format(strSetString, "host_name", host_name));
            }
            if ((flags & NETWORK_CMD.pppoe_id) > 0)
            {
                sb.Append(String.Format(strSetString, "pppoe_id", pppoe_id));
            }
            if ((flags & NETWORK_CMD.pppoe_pswd) > 0)
            {
                sb.Append(String.Format(strSetString, "pppoe_pswd", pppoe_pswd));
            }

            if ((flags & NETWORK_CMD.time_mode) > 0)
            {
                sb.Append(String.Format(strSetString, "time_mode", time_mode));
            }
            if ((flags & NETWORK_CMD.ntp_server) > 0)
            {
                sb.Append(String.Format(strSetString, "ntp_server", ntp_server));
            }
            if ((flags & NETWORK_CMD.ntp_update) > 0)
            {
                sb.Append(String.Format(strSetString, "ntp_update", ntp_update));
            }

            if ((flags & NETWORK_CMD.http_port) > 0)
            {
                sb.Append(String.Format(strSetInt, "http_port", http_port));
            }
            if ((flags & NETWORK_CMD.rtsp_port) > 0)
            {
                sb.Append(String.Format(strSetInt, "rtsp_port", rtsp_port));
            }
            if ((flags & NETWORK_CMD.timeout) > 0)
            {
                sb.Append(String.Format(strSetInt, "timeout", timeout));
            }
            if ((flags & NETWORK_CMD.packet_size) > 0)
            {
                sb.Append(String.Format(strSetInt, "packet_size", packet_size));
            }
            if ((flags & NETWORK_CMD.padding) > 0)
            {
                sb.Append(String.Format(strSetInt, "padding", padding));
            }

            // Replace limited to index 0 and length 1 removes a comma only if it is the very first
            // character, leaving later separators intact.
            if (sb.Length > 0)
                sb.Replace(",", "", 0, 1);

            // The tag is inserted after the comma strip, so the result starts with NETWORK.
            sb.Insert(0, "NETWORK");
            return sb;
        }
    }
}
