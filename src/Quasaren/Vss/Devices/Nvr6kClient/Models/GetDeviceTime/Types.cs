/*
 * Lists of values the device offers for sync type, date format, time format and NTP server type,
 * each held as an EnumList.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

public class Types {
    [XmlElement("synchronizeType")]
    public EnumList SynchronizeType { get; set; }

    [XmlElement("dateFormat")]
    public EnumList DateFormat { get; set; }

    [XmlElement("timeFormat")]
    public EnumList TimeFormat { get; set; }

    [XmlElement("ntpServerType")]
    public EnumList NtpServerType { get; set; }
}
