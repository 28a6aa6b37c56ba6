/*
 * Cancels a playback query for one channel. It uses the PlaybackQueryCancel header type and
 * VERSION 1, and the channel goes into the CH0 attribute.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestPlaybackQueryStop: MessageRequest
    {
        public int Channel { get; set; }

        public RequestPlaybackQueryStop(int channel) : base(HeaderType.PlaybackQueryCancel)
        {
            Channel = channel;
            MessageVersion = 1;
        }

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();

            xml.Add( new XElement("PARAMETERS", new XAttribute("CH0", Channel)));
            return xml;
        }
    }
}
