/*
 * Reads the reply to a channel information request: the integer attributes A0, A1 and A2 and the
 * text attribute NAME from PARAMETERS.
 */
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponseChannelInfo : MessageResponse
    {

        public int A0 { get; set; }
        public int A1 { get; set; }
        public int A2 { get; set; }
        public string Name { get; set; }
        public ResponseChannelInfo(XElement parameters) : base(HeaderType.ChannelInfo) 
        {
            // With no PARAMETERS the integers stay 0 and Name stays null; attributes that are
            // missing or not numbers also read as 0.
            if (parameters != null)
            {
                A0 = Message.GetAttributeInteger(parameters, "A0");
                A1 = Message.GetAttributeInteger(parameters, "A1");
                A2= Message.GetAttributeInteger(parameters, "A2");
                Name = Message.GetAttributeValue(parameters, "NAME");
            }

        }
    }
}
