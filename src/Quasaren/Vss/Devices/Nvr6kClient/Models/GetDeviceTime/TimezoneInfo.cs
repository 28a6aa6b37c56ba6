/*
 * Time zone name as text, plus a daylight-saving flag parsed as an XML boolean.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

public class TimezoneInfo {
    [XmlElement("timeZone")]
    public string TimeZone { get; set; }

    [XmlElement("daylightSwitch")]
    public bool DaylightSwitch { get; set; }
}
