/*
 * Ends a live preview by sending the A0 property as the only PARAMETERS attribute. A0 is 0 until
 * the caller sets it, and the VERSION stays 0.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestLivePreviewClose : MessageRequest
    {
        public int A0 { get; set; }

        public RequestLivePreviewClose() : base(HeaderType.LivePreviewClose)
        {
        }

        protected override List<XElement> GetContent()
        {
            var xml= base.GetContent();

            var param = new XElement("PARAMETERS", new XAttribute("A0", A0));
            xml.Add(param);
            return xml;
        }
    }
}
