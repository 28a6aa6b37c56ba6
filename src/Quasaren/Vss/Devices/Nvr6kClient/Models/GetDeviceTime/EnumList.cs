/*
 * Gathers repeated enum child elements, in document order, into a flat string list.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

public class EnumList {
    [XmlElement("enum")]
    public List<string> Enums { get; set; }
}
