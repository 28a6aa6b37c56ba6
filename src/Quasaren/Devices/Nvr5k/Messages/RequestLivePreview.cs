/*
 * Asks the device to start a live preview. The channel, the stream mode as an integer and a
 * multicast address go into one ND0 element inside PARAMETERS, with the attribute names C, M and
 * IP4.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestLivePreview : MessageRequest
    {
        public int Channel { get; set; }
        public StreamingMode ConnectionMode { get; set; }
        public string MulticastAddress { get; set; }

        public RequestLivePreview() : base(HeaderType.LivePreview)
        {
            // An empty default keeps IP4 written as empty text, since XAttribute does not accept a
            // null value.
            MulticastAddress = "";
            ConnectionMode = StreamingMode.MainStream;
        }

        protected override List<XElement> GetContent()
        {
            var xml= base.GetContent();

            var param=new XElement("PARAMETERS");
            // Channel has no default here, so it is sent as 0 unless the caller sets it.
            param.Add(new XElement("ND0",  new XAttribute("C", Channel),
                                          new XAttribute("M", (int)ConnectionMode),
                                          new XAttribute("IP4", MulticastAddress)));

            xml.Add(param);

            return xml;
        }
    }
}
