using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

/// <summary>
/// Synchronisation mode as text ("manually", "NTP"); the type attribute names its list in Types.
/// </summary>
public class SyncType {
    [XmlAttribute("type")]
    public string Type { get; set; }

    [XmlText]
    public string Value { get; set; }
}
