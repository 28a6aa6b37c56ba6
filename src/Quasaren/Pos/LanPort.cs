/*
 * Holds a network endpoint, an IP address and a port, for XML configuration.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;

namespace Quasaren.Pos
{
    [XmlType("LanPort")]
    [Serializable]
    public class LanPort : IConfigurationSave
    {
        private string ipAddress;
        private int port;

        public LanPort(){;}

        public LanPort(bool x)
        {
            ipAddress = "127.0.0.1";
            port = 666;
        }

        public string _IpAddress { get { return ipAddress; } set { ipAddress = value; } }
        public int _Port { get { return port; } set { port = value; } }
    }
}
