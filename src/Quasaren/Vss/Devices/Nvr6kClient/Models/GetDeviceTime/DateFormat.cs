using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

/// <summary>
/// Date layout as text ("year-month-day", "month-day-year", "day-month-year").
/// </summary>
public class DateFormat {
    [XmlAttribute("type")]
    public string Type { get; set; }

    [XmlText]
    public string Value { get; set; }
}
