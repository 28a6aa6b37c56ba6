/*
 * Parses a working-status reply into a status code, packed output and display values, a list of
 * input states, per-disk records and per-channel records. Each input, disk and channel is appended
 * in document order, so list positions follow element order. GetInputState answers from the parsed
 * input list, while GetOutputState reads bits of the AO integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponseWorkingStatus : MessageResponse
    {
        public enum DeviceStatus
        {
            Normal = 0, 
            LoadCpuTooHigh = 1,
            HardwareError = 2,
        };

        public enum HddState
        {
            Active = 0,
            Idle = 1,
            Abnormal = 2,
        }

        public class HddInfo
        {
            public int capactity;
            public int space;
            public HddState state;

            public override string ToString()
            {
                return String.Format("{0}, Capactity={1}, Space={2}", state, capactity, space);
            }
        }

        /// <summary>
        /// Keeps the raw channel values and decodes the packed A value on each read: the top byte
        /// is the recording flag, the next byte is the connection signal and the byte after that is
        /// the hardware flag.
        /// </summary>
        public class ChannelStatus
        {
            int a;
            int br;
            int iplink;
            int link;

            public ChannelStatus(int a, int br, int iplink, int link)
            {
                this.a = a;
                this.br = br;
                this.iplink = iplink;
                this.link = link;
            }

            public bool IsRecording { get { return ((a >> 24) > 0); } }
            public bool ConnectionSignal { get { return (((a >> 16) & 0xFF) > 0); } }
            public bool ChannelHardware { get { return (((a >> 8) & 0xFF) > 0); } }
            public int ActualRate { get { return br; } }
            public int Iplink { get { return iplink; } }
            public int Link { get { return link; } }
            public override string ToString()
            {
                return String.Format("IsRecording={0}, CS={1}, CH={2}, Rate={3}, IpLnk={4}, Lnk={5}",
                    IsRecording, ConnectionSignal, ChannelHardware, ActualRate, Iplink, Link);
            }
        }

        private int st;
        private int ao;
        private int disp;
        private int a0;

        /// <summary>
        /// These public lists are created here, so they are empty rather than null when parameters
        /// is null or an element is missing.
        /// </summary>
        public List<bool> AI = new List<bool>();
        public List<HddInfo> HDD = new List<HddInfo>();
        public List<ChannelStatus> VideoChannels = new List<ChannelStatus>();
        
        public ResponseWorkingStatus(XElement parameters)
            : base(HeaderType.WorkingStatus)
        {
            if(parameters != null)
            {
                st = GetAttributeInteger(parameters, "ST");
                ao = GetAttributeInteger(parameters, "AO");
                disp = GetAttributeInteger(parameters, "DISP");
                a0 = GetAttributeInteger(parameters, "A0");

                var ai = GetElementByName(parameters, "AI");
                if(ai != null)
                {
                    // Reads A0, A1 and so on in turn, stopping at the first index for which
                    // GetAttributeValue returns null, or after 100 entries; a gap in the numbering
                    // ends the list.
                    int k = 0;
					do
					{
						var v = GetAttributeValue(ai, String.Format("A{0}", k));
						if (v == null)
							break;
						
						int vl = 0;
						// A value that is not an integer leaves vl at 0 and is stored as false;
						// any positive number is stored as true.
						int.TryParse(v, out vl);

                        AI.Add(vl > 0 ? true : false);
						k++;
					}
					while (k < 100);
                }

                var hds = GetListOfElementByName(parameters, "HD");
                if(hds != null)
                {
                    for(int i = 0; i < hds.Count; ++i)
                    {
                        var item = hds[i];
                        var hdd = new HddInfo();
                        hdd.capactity = GetAttributeInteger(item, "VOL");
                        hdd.space = GetAttributeInteger(item, "FS");
                        // The ST integer is cast without checking, so values other than 0 to 2
                        // become unnamed HddState values.
                        hdd.state = (HddState)GetAttributeInteger(item, "ST");
                        HDD.Add(hdd);
                    }
                }

                var chs = GetListOfElementByName(parameters, "CH");
                if(chs != null)
                {
                    for(int i = 0; i < chs.Count; ++i)
                    {
                        var item = chs[i];
                        var a = GetAttributeInteger(item, "A");
                        var br = GetAttributeInteger(item, "BR");
                        var iplink = GetAttributeInteger(item, "IPLNK");
                        var lnk = GetAttributeInteger(item, "LNK");

                        VideoChannels.Add(new ChannelStatus(a, br, iplink, lnk));
                    }
                }
            }
        }

        /// <summary>
        /// Cast without checking, so an unlisted ST value yields an unnamed DeviceStatus.
        /// </summary>
        public DeviceStatus Status { get { return (DeviceStatus)st; } }
        public bool LocalDisplayOK { get { return (disp > 0); } }

        public bool GetOutputState(int id)
        {
            // Bit id of AO holds the state of output id, so with ao = 6 (binary 110) outputs 1 and
            // 2 are on and output 0 is off.
            return ((ao >> id & 0x1) > 0);
        }

        public bool GetInputState(int id)
        {
            // Any index at or beyond the number of parsed inputs returns false instead of
            // throwing.
            if (id < AI.Count)
                return AI[id];
            
            return false;
        }
    }
}
