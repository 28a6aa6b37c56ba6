/*
 * Reads the integer attribute A0 from the PARAMETERS of a live preview reply, and leaves it at 0
 * when PARAMETERS is null.
 */
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponseLivePreview : MessageResponse
    {
        public int A0 { get; set; }

        public ResponseLivePreview(XElement parameters) : base(HeaderType.LivePreview)
        {
            if (parameters != null)
                A0 = Message.GetAttributeInteger(parameters, "A0");
        }
    }
}
