/*
 * Maps the device detail reply, a config root in the ver10 namespace with one detail element, onto
 * objects for XmlSerializer. Detail splits the reply into property, smart, image, system and alarm
 * sections. Property holds the identity and version strings as plain text, with no parsing of
 * versions, build dates or addresses.
 */
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.Messages;

#region DeviceDetailMessage

// Note the `namespace` parameter here!
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class DeviceDetailMessage
{
    [XmlElement(ElementName = "detail", Namespace = "http://www.ipc.com/ver10")]
    public Detail Detail { get; set; }
}

/// <summary>
/// Sections absent from the reply leave their property null, so callers must check each one before
/// use.
/// </summary>
public class Detail
{
    [XmlElement(ElementName = "property", Namespace = "http://www.ipc.com/ver10")]
    public Property Property { get; set; }

    [XmlElement(ElementName = "smart", Namespace = "http://www.ipc.com/ver10")]
    public SmartSupport Smart { get; set; }

    [XmlElement(ElementName = "image", Namespace = "http://www.ipc.com/ver10")]
    public ImageSupport Image { get; set; }

    [XmlElement(ElementName = "system", Namespace = "http://www.ipc.com/ver10")]
    public SystemSupport System { get; set; }

    [XmlElement(ElementName = "alarm", Namespace = "http://www.ipc.com/ver10")]
    public AlarmSupport Alarm { get; set; }
}

/// <summary>
/// This XmlRoot applies only when Property is deserialized as the root; reached through Detail, the
/// property element name and the ver10 namespace come from the XmlElement on Detail.Property.
/// </summary>
[XmlRoot(ElementName = "property")]
public class Property
{
    /// <summary>
    /// All fields are strings, so any text the device returns is kept as is, and a missing element
    /// leaves null rather than an empty string.
    /// </summary>
    [XmlElement(ElementName = "deviceName")]
    public string DeviceName { get; set; }

    [XmlElement(ElementName = "deviceDescription")]
    public string DeviceDescription { get; set; }

    [XmlElement(ElementName = "model")]
    public string Model { get; set; }

    [XmlElement(ElementName = "updateType")]
    public string UpdateType { get; set; }

    [XmlElement(ElementName = "brand")]
    public string Brand { get; set; }

    [XmlElement(ElementName = "sn")]
    public string Sn { get; set; }

    [XmlElement(ElementName = "mac")]
    public string Mac { get; set; }

    [XmlElement(ElementName = "softwareVersion")]
    public string SoftwareVersion { get; set; }

    [XmlElement(ElementName = "softwareBuildDate")]
    public string SoftwareBuildDate { get; set; }

    [XmlElement(ElementName = "kernelVersion")]
    public string KernelVersion { get; set; }

    [XmlElement(ElementName = "ubootVersion")]
    public string UbootVersion { get; set; }

    [XmlElement(ElementName = "rootfsVersion")]
    public string RootfsVersion { get; set; }

    [XmlElement(ElementName = "sdkVersion")]
    public string SdkVersion { get; set; }

    [XmlElement(ElementName = "afVersion")]
    public string AfVersion { get; set; }

    [XmlElement(ElementName = "imageVersion")]
    public string ImageVersion { get; set; }

    [XmlElement(ElementName = "thermalVersion")]
    public string ThermalVersion { get; set; }

    [XmlElement(ElementName = "hardwareVersion")]
    public string HardwareVersion { get; set; }

    [XmlElement(ElementName = "apiVersion")]
    public string ApiVersion { get; set; }
}


#endregion
