/*
 * Defines a WorkingStatus request that differs from the base only in its message version.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    /// <summary>
    /// Header-only status request sent as version 1.
    /// </summary>
    public class RequestWorkingStatus : MessageRequest
    {
        public RequestWorkingStatus() : base(HeaderType.WorkingStatus)
        {
            // This runs after the base constructor, so it replaces any version set there.
            MessageVersion = 1;
        }

        protected override List<XElement> GetContent()
        {
            return base.GetContent();
        }
    }
}
