/*
 * Builds a list of alarm inputs or outputs from a configuration reply's XML. Count is read from
 * the content element's total attribute, and one item is made for each item element, holding its
 * id and name. An empty or missing XML body gives null instead of an object.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Quasaren.Vss.Devices.Nvr6kClient.Common
{
    public class InOutInfo
    {
        public int Count { get; set; }
        public List<Alarm_InAndOut_Info> Items { get; set; }

        public static InOutInfo FromMessage(MessageApiConfig msg)
        {
            InOutInfo ch = null;
            if (!string.IsNullOrEmpty(msg.XML_data))
            {
                ch = new InOutInfo();
                XDocument doc = XDocument.Parse(msg.XML_data);
                XElement records = doc.Descendants("content").FirstOrDefault<XElement>();
                // Count comes from this attribute, not from the number of items parsed, so the two
                // can differ.
                ushort total_param = Convert.ToUInt16(records.Attribute("total").Value.ToString());
                ch.Count = total_param;

                ch.Items = new List<Alarm_InAndOut_Info>();
                // Item elements are searched in the whole document, not only under content.
                foreach (var node in doc.Descendants("item"))
                {
                    if (node != null)
                    {
                        Alarm_InAndOut_Info item = new Alarm_InAndOut_Info();
                        Guid npString = new Guid();
                        String nopString = node.Attribute("id").Value.ToString(); ;
                        Guid.TryParse(node.Attribute("id").Value, out npString);
                        item.guid = npString;
                        // The name is the text of the first name descendant, or null when the item
                        // has none.
                        String nameChannel = (String)node.Descendants("name").FirstOrDefault();
                        item.szName = nameChannel;
                        ch.Items.Add(item);
                    }
                }
            }
            return ch;
        }
    }
}
