#pragma warning disable 1591

namespace Quasaren.Net.Onvif.media {

    // ONVIF schema types (http://www.onvif.org/ver10/schema) of GetStreamUri (media ver10): the
    // stream setup a client asks for and the URI the device answers with.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class StreamSetup {

        [System.Xml.Serialization.XmlElementAttribute()]
        public StreamType Stream { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public Transport Transport { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum StreamType {

        [System.Xml.Serialization.XmlEnumAttribute("RTP-Unicast")]
        RTPUnicast,

        [System.Xml.Serialization.XmlEnumAttribute("RTP-Multicast")]
        RTPMulticast,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Transport {

        [System.Xml.Serialization.XmlElementAttribute()]
        public TransportProtocol Protocol { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum TransportProtocol {
        UDP,
        TCP,
        RTSP,
        HTTP,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MediaUri {

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Uri { get; set; }
    }
}
