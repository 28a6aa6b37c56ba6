/*
 * Login request sent with VERSION 1. Name, password and MAC go into the N, P and MAC attributes of
 * PARAMETERS, and Create parses the reply as ResponseUserLogin.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestUserLogin : MessageRequest
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string MAC { get; set; }

        public RequestUserLogin() : base(HeaderType.UserRegistration)
        {
            MessageVersion = 1;
            // Empty defaults keep the attributes writable, since XAttribute does not accept a null
            // value.
            Name = "";
            Password = "";
            MAC = "";
        }

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();
            xml.Add(new XElement("PARAMETERS", 
                                                 new XAttribute("N", Name), 
                                                 new XAttribute("P", Password), 
                                                 new XAttribute("MAC", MAC)));
            return xml;
        }
    }
}
