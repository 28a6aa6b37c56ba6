/*
 * Asks for playback of one or more channels over time ranges. Each entry in Channels becomes an ND
 * element with CH, BTM and ETM, and the times are formatted by Utils.TimeToString. The download
 * variant sends the same body under a different header type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestPlayback : MessageRequest
    {
        public class RequestInfo
        {
            public int ChannelID { get; set; }
            public DateTime BeginTime { get; set; }
            public DateTime EndTime { get; set; }

            public RequestInfo() { }
        }

        /// <summary>
        /// An empty list still sends an empty PARAMETERS element.
        /// </summary>
        public List<RequestInfo> Channels = new List<RequestInfo>();


        public RequestPlayback() : base(HeaderType.Playback)
        {
            MessageVersion = 1;
        }

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();

            var xmlContent = new XElement("PARAMETERS");
            for (int i=0; i<Channels.Count; i++)
            {
                var ch = Channels[i];
                xmlContent.Add(new XElement("ND",
                                      new XAttribute("CH", ch.ChannelID),
                                      new XAttribute("BTM", Utils.TimeToString(ch.BeginTime)),
                                      new XAttribute("ETM", Utils.TimeToString(ch.EndTime))));
            }
            xml.Add(xmlContent);
            return xml;
        }
    }

    public class RequestPlaybackDownload : RequestPlayback
    {
        public RequestPlaybackDownload() : base()
        {
            // This replaces the Playback type set by the base constructor, and IsRespnseOK accepts
            // a Playback header in the reply.
            HeaderType = HeaderType.PlaybackDownload;
            MessageVersion = 1;
        }
    }

}
