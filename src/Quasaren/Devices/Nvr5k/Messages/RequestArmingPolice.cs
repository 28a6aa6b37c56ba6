/*
 * Arming request whose body is only the HEADER element, with no PARAMETERS, sent with the default
 * VERSION of 0.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestArmingPolice : MessageRequest
    {
        public RequestArmingPolice() : base(HeaderType.ArmingPolice) {}

        protected override List<XElement> GetContent()
        {
            return base.GetContent();
        }
    }
}
