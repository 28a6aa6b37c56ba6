/*
 * Closes playback by sending the constructor's handle as attribute A0 inside PARAMETERS, with the
 * VERSION left at 0.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestPlaybackClose : MessageRequest
    {
        public int A0 { get; set; }

        public RequestPlaybackClose(int handle) : base(HeaderType.PlaybackClose)
        {
            A0 = handle;
        }

        protected override List<XElement> GetContent()
        {
            var xml= base.GetContent();

            var param = new XElement("PARAMETERS",   new XAttribute("A0", A0 ));
            xml.Add(param);
            return xml;
        }
    }

}
