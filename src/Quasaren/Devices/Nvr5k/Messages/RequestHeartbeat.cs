/*
 * Defines a request tagged HeartbeatDetection whose content is exactly the base request's element
 * list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    /// <summary>
    /// Header-only keep-alive request.
    /// </summary>
    public class RequestHeartbeat : MessageRequest
    {
        public RequestHeartbeat() : base(HeaderType.HeartbeatDetection){}

        protected override List<XElement> GetContent()
        {
            // No PARAMETERS element is appended here.
            return base.GetContent();
        }

    }
}
