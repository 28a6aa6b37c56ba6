/*
 * Asks for information on one channel. It is sent with VERSION 1 and a PARAMETERS element that
 * holds the channel as CH, and Create parses the reply as ResponseChannelInfo.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestChannelInfo : MessageRequest
    {
        public int Channel { get; set; }

        public RequestChannelInfo(int channel) : base(HeaderType.ChannelInfo)
        {
            Channel = channel;
            MessageVersion = 1;
        }

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();

            xml.Add(new XElement("PARAMETERS", new XAttribute("CH", Channel)));
            return xml;
        }
    }
}
