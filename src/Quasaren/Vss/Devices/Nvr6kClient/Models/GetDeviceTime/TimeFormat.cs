using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

/// <summary>
/// Clock layout as text ("12" or "24").
/// </summary>
public class TimeFormat {
    [XmlAttribute("type")]
    public string Type { get; set; }

    [XmlText]
    public string Value { get; set; }
}
