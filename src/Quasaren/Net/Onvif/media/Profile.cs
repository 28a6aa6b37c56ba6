#pragma warning disable 1591

namespace Quasaren.Net.Onvif.media {

    // ONVIF schema types (http://www.onvif.org/ver10/schema) of the media service (ver10) that the
    // media profile carries, and the video source, with the members the ONVIF drivers
    // read and set.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Profile {

        [System.Xml.Serialization.XmlElementAttribute()]
        public VideoSourceConfiguration VideoSourceConfiguration { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public VideoEncoderConfiguration VideoEncoderConfiguration { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public PTZConfiguration PTZConfiguration { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VideoSourceConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VideoEncoderConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PTZConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataConfiguration))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ConfigurationEntity {

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int UseCount { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfiguration : ConfigurationEntity {

        [System.Xml.Serialization.XmlElementAttribute()]
        public string SourceToken { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderConfiguration : ConfigurationEntity {

        [System.Xml.Serialization.XmlElementAttribute()]
        public VideoEncoding Encoding { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public VideoResolution Resolution { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public float Quality { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public VideoRateControl RateControl { get; set; }

        // The rest of the configuration (MPEG4, H264, Multicast, SessionTimeout and extensions),
        // kept as read so that SetVideoEncoderConfiguration sends it back unchanged.
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum VideoEncoding {
        JPEG,
        MPEG4,
        H264,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoResolution {

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Width { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Height { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoRateControl {

        [System.Xml.Serialization.XmlElementAttribute()]
        public int FrameRateLimit { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int EncodingInterval { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int BitrateLimit { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfiguration : ConfigurationEntity {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MetadataConfiguration : ConfigurationEntity {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSource {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }
}
