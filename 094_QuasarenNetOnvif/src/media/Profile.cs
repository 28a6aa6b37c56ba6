#pragma warning disable 1591

namespace Quasaren.Net.Onvif.media {

    // ONVIF schema types (http://www.onvif.org/ver10/schema) of the media service (ver10) that the
    // media profile carries, with the members the ONVIF drivers (115, 029) read and set.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Profile {

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoSourceConfiguration VideoSourceConfiguration { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VideoEncoderConfiguration VideoEncoderConfiguration { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public PTZConfiguration PTZConfiguration { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VideoSourceConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VideoEncoderConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PTZConfiguration))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ConfigurationEntity {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfiguration : ConfigurationEntity {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SourceToken { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderConfiguration : ConfigurationEntity {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VideoEncoding Encoding { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoResolution Resolution { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float Quality { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VideoRateControl RateControl { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum VideoEncoding {
        JPEG,
        MPEG4,
        H264,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoResolution {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Width { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Height { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoRateControl {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int FrameRateLimit { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int BitrateLimit { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfiguration : ConfigurationEntity {
    }
}
