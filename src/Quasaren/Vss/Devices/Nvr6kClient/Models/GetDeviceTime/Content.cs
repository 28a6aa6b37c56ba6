/*
 * Groups the time zone, synchronization and format sections of the time payload under their XML
 * element names.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

public class Content {
    [XmlElement("timezoneInfo")]
    public TimezoneInfo TimezoneInfo { get; set; }

    [XmlElement("synchronizeInfo")]
    public SynchronizeInfo SynchronizeInfo { get; set; }

    [XmlElement("formatInfo")]
    public FormatInfo FormatInfo { get; set; }
}
