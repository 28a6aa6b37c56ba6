/*
 * Defines a request tagged UserLogoff whose content adds nothing beyond the base request's element
 * list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    /// <summary>
    /// Header-only logoff request.
    /// </summary>
    public class RequestUserLogout : MessageRequest
    {
        public RequestUserLogout() : base(HeaderType.UserLogoff)
        {
        }

        protected override List<XElement> GetContent()
        {
            // The base list is returned unchanged.
            return base.GetContent();
        }

    }
}
