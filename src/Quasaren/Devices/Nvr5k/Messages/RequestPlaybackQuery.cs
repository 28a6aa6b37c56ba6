using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    //Parameter	
    //Type	
    //Description  
    //Ch	
    //int	
    //channel
    //Locked	
    //int	
    //0 - not locked
    //1 - locked
    //Type	
    //int	
    //[Local] 0x1 no sound continuous
    //[Local] 0x7 with sound continuous
    //[Local] 0x2 non continuous alarm
    //[Local] 0x5 motion alarm
    //[Local] 0xA input alarm
    //[Local] 0xF manual
    //[Local] 0x3 non continuous alarm
    //[Local] 0x6 motion alarm
    //[Local] 0xB input alarm
    //[Local] 0x4 non continuous alarm
    //[Local] 0x8 motion alarm
    //[Local] 0xC input alarm
    //[Local] 0x5 non continuous alarm
    //[Local] 0x9 motion alarm
    //[Local] 0xD input alarm
    //[Local] 0x5 non continuous alarm
    //[Local] 0xE motion alarm
    //[Local] 0x3 non continuous alarm
    //[Server] 0x1 no sound continuous
    //[Server] 0x7 with sound continuous
    //[Server] 0xA motion detection
    //[Server] 0xB input detection
    //[Server] 0xF manual record
    //[Server] 0xE manual record + alam
    //[Server] 0xC motion + initial detection
    //[Server] 0xD input + initial detection
    //[Server] 0x9 initial detection
    //0 - default value
    //NO	
    //int	
    //0 - default value
    //SN	
    //String	
    //0 - default value
    //BTM	
    //String	
    //YYYYMMDDHHMMSS   Time string of 14 symbols   <== Local Time
    //ETM	
    //String	
    //YYYYMMDDHHMMSS   Time string of 14 symbols    <== Local Time


    public class RequestPlaybackQuery : MessageRequest
    {
        /// <summary>
        /// Search for recorded files on one channel within a local-time range.
        /// </summary>
        public int Channel {get; set;}
        public RecordsType RecordingType {get; set; }
        public LockMode LockFile { get; set; }
        public int NO { get; set; }
        public string CardNumber { get; set; }
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }

        public RequestPlaybackQuery() : base(HeaderType.PlaybackQuery)
        {
            CardNumber = "";
        }

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();


            var param = new XElement("PARAMETERS");
            // TYPE is cast to a byte, so RecordsType values above 255 would be cut down to their
            // low byte.
            param.Add(new XElement("ND", new XAttribute("CH", Channel),
                                         new XAttribute("TYPE", (byte)RecordingType ),
                                         new XAttribute("LOCK", (int)LockFile),
                                         new XAttribute("NO", NO),
                                         new XAttribute("SN", CardNumber),
                                         new XAttribute("BTM", Utils.TimeToString(BeginTime)),
                                         new XAttribute("ETM", Utils.TimeToString(EndTime))));
            xml.Add(param);
            return xml;
        }
    }

}
