/*
 * Builds the XML text sent to the device and reads the XML it sends back. ToXml wraps a MESSAGE
 * element with a VERSION attribute around the list from GetContent, so subclasses override
 * GetContent and call the base first, which puts HEADER, with the numeric TYPE, ahead of their own
 * PARAMETERS. The static helpers return null or 0 on missing input instead of throwing, and
 * response classes rely on that.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


namespace Quasaren.Devices.Nvr5k.Messages
{
    public abstract class Message
    {
        public int MessageVersion { get; protected set; }
        public HeaderType HeaderType { get; protected set; }

        /// <summary>
        /// Returns null when the element is null or has no attribute of that name.
        /// </summary>
        public static string GetAttributeValue(XElement element, string name)
        {
            if (element != null)
            {
                var xml = element.Attributes(name).FirstOrDefault();
                if (xml != null)
                    return xml.Value;
            }
            return null;
        }

        /// <summary>
        /// Returns 0 when the attribute is missing or not a number, because TryParse leaves 0 on
        /// failure, so a missing attribute and an attribute with the value 0 read the same.
        /// </summary>
        public static int GetAttributeInteger(XElement element, string name)
        {
            var str=GetAttributeValue(element, name);
            int val = 0;
            int.TryParse(str, out val);
            return val;
        }

        public static XElement GetElementByName(XElement xml, string name)
        {
            if (xml == null)
                return null;
            
            // Descendants searches at any depth, so this returns the first match in document
            // order, not only a direct child.
            return xml.Descendants(name).FirstOrDefault();
        }

     public static List<XElement> GetListOfElementByName(XElement xml, string name)
        {
            if (xml == null)
                return null;

            return xml.Descendants(name).ToList();
        }


        protected virtual List<XElement> GetContent()
        {
            List<XElement> xml = new List<XElement>();
            xml.Add(new XElement("HEADER", new XAttribute("TYPE", (int)HeaderType)));
            return xml;
        }

        public override string ToString()
        {
            return HeaderType.ToString();
        }

        public  string ToXml()
        {
            XElement xml = new XElement("MESSAGE", new XAttribute("VERSION", MessageVersion));
            List<XElement> content = GetContent();
            foreach (var elem in content)
                xml.Add(elem);
            // The XElement is turned into text by string concatenation, and a newline is added
            // after it.
            return xml + "\n";
        }
    }   
}
