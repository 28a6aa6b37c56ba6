using System;

namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// o=&lt;username&gt; &lt;sess-id&gt; &lt;sess-version&gt; &lt;nettype&gt; &lt;addrtype&gt;
    /// &lt;unicast-address&gt;; "-" stands for no user name.
    /// </summary>
    public class SdpOrigin : BaseField
    {
        private string userName = "-";
        private string sessionID = "0";
        private string version = "0";
        private string netType = "IN";
        private string addressType = "IP4";
        private string address = "0.0.0.0";

        public SdpOrigin() : base('o')
        {
        }

        public string UserName { get => userName; set => userName = value; }

        public string SessionID { get => sessionID; set => sessionID = value; }

        public string Version { get => version; set => version = value; }

        public string NetType { get => netType; set => netType = value; }

        public string AddressType { get => addressType; set => addressType = value; }

        public string Address { get => address; set => address = value; }

        public override string Value
        {
            get { return string.Join(" ", userName, sessionID, version, netType, addressType, address); }
            set { Parse(value); }
        }

        public override bool Parse(string text)
        {
            string[] parts = (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 6)
                return false;
            userName = parts[0];
            sessionID = parts[1];
            version = parts[2];
            netType = parts[3];
            addressType = parts[4];
            address = parts[5];
            return true;
        }
    }
}
