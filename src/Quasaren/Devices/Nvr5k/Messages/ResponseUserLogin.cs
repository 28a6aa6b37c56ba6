/*
 * Holds a login reply by copying attributes of the parameters element into read-only properties of
 * the same names. ID and A0 to A3 are read as integers and the rest as strings. When parameters is
 * null, every property keeps its default. The A0 to A3 integers are packed, and the count
 * properties pull single bytes out of them with shifts and masks.
 */
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponseUserLogin : MessageResponse
    {
        public string NAME { get; private set; }
        public string SN { get; private set; }
        public string IP4 { get; private set; }
        public string MAC { get; private set; }
        public int ID { get; private set; }
        public string RR { get; private set; }
        public string SV { get; private set; }
        public string SBD { get; private set; }
        public string DSPV { get; private set; }
        public string DSPBD { get; private set; }
        public string PV { get; private set; }
        public string HDV { get; private set; }
        public int A0 { get; private set; }
        public int A1 { get; private set; }
        public int A2 { get; private set; }
        public int A3 { get; private set; }
        public string SVRVER { get; private set; }
        public string P { get; private set; }
        public string RIP4 { get; private set; }
        public string VALID3G { get; private set; }
        public string D { get; private set; }
        public string PLAYBACKVER { get; private set; }
        
        public string DeviceName { get { return NAME; } }
        /// <summary>
        /// Adds the top bytes of A0 and A1, so A0 = 0x10080000 and A1 = 0x04000000 give 16 + 4 = 20
        /// inputs. The &amp; 0xFF after each shift keeps the byte positive when the top bit is set,
        /// because &gt;&gt; on an int copies the sign bit.
        /// </summary>
        public int InputsCount { get { return ((A0 >> 24) & 0xFF) + ((A1 >> 24) & 0xFF); } }
        /// <summary>
        /// Uses the second-highest byte of A0, so A0 = 0x10080000 gives 8 outputs.
        /// </summary>
        public int OutputsCount { get { return (A0 >> 16) & 0xFF; } }
        /// <summary>
        /// Only the top byte of A2 counts, so 0x20000000 gives 32 channels.
        /// </summary>
        public int ChannelsCount { get { return ((A2 >> 24) & 0xFF); } }
        /// <summary>
        /// Reads bits 8 to 15 of A3, so 0x00000400 gives 4.
        /// </summary>
        public int AudioCount { get { return (A3 >> 8) & 0xFF; } }

        public ResponseUserLogin(XElement parameters)
            : base(HeaderType.UserRegistration)
        {
            if(parameters != null)
            {
                NAME = GetAttributeValue(parameters, "NAME");
                SN = GetAttributeValue(parameters, "SN");
                IP4 = GetAttributeValue(parameters, "IP4");
                MAC = GetAttributeValue(parameters, "MAC");
                ID = GetAttributeInteger(parameters, "ID");
                RR = GetAttributeValue(parameters, "RR");
                SV = GetAttributeValue(parameters, "SV");
                SBD = GetAttributeValue(parameters, "SBD");
                DSPV = GetAttributeValue(parameters, "DSPV");
                DSPBD = GetAttributeValue(parameters, "DSPBD");
                PV = GetAttributeValue(parameters, "PV");
                HDV = GetAttributeValue(parameters, "HDV");
                A0 = GetAttributeInteger(parameters, "A0");
                A1 = GetAttributeInteger(parameters, "A1");
                A2 = GetAttributeInteger(parameters, "A2");
                A3 = GetAttributeInteger(parameters, "A3");
                SVRVER = GetAttributeValue(parameters, "SVRVER");
                P = GetAttributeValue(parameters, "P");
                RIP4 = GetAttributeValue(parameters, "RIP4");
                VALID3G = GetAttributeValue(parameters, "VALID3G");
                D = GetAttributeValue(parameters, "D");
                PLAYBACKVER = GetAttributeValue(parameters, "PLAYBACKVER");
            }
        }
    }
}
