/*
 * A request-rooted form of a time response that adds version, system and client attributes with
 * fixed defaults and keeps Status out of the XML.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

[XmlRoot("request")]
public class TimeRequest : TimeResponse {
    [XmlAttribute("version")]
    public string Version { get; set; } = "1.0";

    [XmlAttribute("systemType")]
    public string SystemType { get; set; } = "NVMS-9000";

    [XmlAttribute("clientType")]
    public string ClientType { get; set; } = "WEB";

    public TimeRequest() { }

    /// <summary>
    /// Carries over only the response's Types and Content.
    /// </summary>
    public TimeRequest(TimeResponse response) {
        Types = response.Types;
        Content = response.Content;
    }

    [XmlIgnore]
    public string Status { get; set; }
}
