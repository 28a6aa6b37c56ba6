using System;

namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// c=&lt;nettype&gt; &lt;addrtype&gt; &lt;connection-address&gt;. A server that streams over
    /// the RTSP connection writes the unspecified address "IN IP4 0.0.0.0".
    /// </summary>
    public class SdpConnection : BaseField
    {
        private string netType = "IN";
        private string addressType = "IP4";
        private string address = "0.0.0.0";

        public SdpConnection() : base('c')
        {
        }

        public string NetType { get => netType; set => netType = value; }

        public string AddressType { get => addressType; set => addressType = value; }

        public string Address { get => address; set => address = value; }

        public override string Value
        {
            get { return netType + " " + addressType + " " + address; }
            set { Parse(value); }
        }

        public override bool Parse(string text)
        {
            string[] parts = (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3)
                return false;
            netType = parts[0];
            addressType = parts[1];
            address = parts[2];
            return true;
        }
    }
}
