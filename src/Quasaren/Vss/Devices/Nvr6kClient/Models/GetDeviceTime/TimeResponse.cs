using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

/// <summary>
/// Reply to a device-time query: the allowed values and the current time settings.
/// </summary>
[XmlRoot("response")]
public class TimeResponse {
    [XmlElement("status")]
    public string Status { get; set; }

    [XmlElement("types")]
    public Types Types { get; set; }

    [XmlElement("content")]
    public Content Content { get; set; }
}
