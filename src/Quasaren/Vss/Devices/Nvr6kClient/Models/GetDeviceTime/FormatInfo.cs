/*
 * Date and time format choices that SynchronizeInfo turns into the pattern for the current time.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

public class FormatInfo {
    [XmlElement("date")]
    public DateFormat Date { get; set; }

    [XmlElement("time")]
    public TimeFormat Time { get; set; }
}
