#pragma warning disable 1591

namespace Quasaren.Net.Onvif.devicemgmt {

    // ONVIF schema types (http://www.onvif.org/ver10/schema) of the device management service
    // (ver10): the capabilities (service addresses, I/O counts), the system date and time, the NTP
    // servers and the network interfaces, with the members the ONVIF drivers and
    // the device configuration read and set.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Capabilities {

        [System.Xml.Serialization.XmlElementAttribute()]
        public DeviceCapabilities Device { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public EventCapabilities Events { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public ImagingCapabilities Imaging { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public MediaCapabilities Media { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public PTZCapabilities PTZ { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DeviceCapabilities {

        [System.Xml.Serialization.XmlElementAttribute()]
        public IOCapabilities IO { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IOCapabilities {

        [System.Xml.Serialization.XmlElementAttribute()]
        public int InputConnectors { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int RelayOutputs { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class EventCapabilities {

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string XAddr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ImagingCapabilities {

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string XAddr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MediaCapabilities {

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string XAddr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZCapabilities {

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string XAddr { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class SystemDateTime {

        [System.Xml.Serialization.XmlElementAttribute()]
        public SetDateTimeType DateTimeType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public DateTime UTCDateTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public DateTime LocalDateTime { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum SetDateTimeType {
        Manual,
        NTP,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class DateTime {

        [System.Xml.Serialization.XmlElementAttribute()]
        public Time Time { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public Date Date { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Time {

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Hour { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Minute { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Second { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Date {

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Year { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Month { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Day { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class TimeZone {

        [System.Xml.Serialization.XmlElementAttribute()]
        public string TZ { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NTPInformation {

        [System.Xml.Serialization.XmlElementAttribute("NTPManual")]
        public NetworkHost[] NTPManual { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkHost {

        [System.Xml.Serialization.XmlElementAttribute()]
        public NetworkHostType Type { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public string IPv4Address { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DNSname { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum NetworkHostType {
        IPv4,
        IPv6,
        DNS,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkInterface {

        [System.Xml.Serialization.XmlElementAttribute()]
        public NetworkInterfaceInfo Info { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class NetworkInterfaceInfo {

        [System.Xml.Serialization.XmlElementAttribute()]
        public string HwAddress { get; set; }
    }
}
