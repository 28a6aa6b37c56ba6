#pragma warning disable 1591

namespace Quasaren.Net.Onvif.media {

    // ONVIF schema types (http://www.onvif.org/ver10/schema) of GetVideoEncoderConfigurationOptions
    // (media ver10): the quality range and, per codec, the resolutions, frame rates and bitrates a
    // device offers, with the members the ONVIF camera reads.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderConfigurationOptions {

        [System.Xml.Serialization.XmlElementAttribute()]
        public IntRange QualityRange { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public JpegOptions JPEG { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public Mpeg4Options MPEG4 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public H264Options H264 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public VideoEncoderOptionsExtension Extension { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IntRange {

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Min { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public int Max { get; set; }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JpegOptions2))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class JpegOptions {

        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable")]
        public VideoResolution[] ResolutionsAvailable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public IntRange FrameRateRange { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Mpeg4Options {

        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable")]
        public VideoResolution[] ResolutionsAvailable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public IntRange FrameRateRange { get; set; }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(H264Options2))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class H264Options {

        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable")]
        public VideoResolution[] ResolutionsAvailable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public IntRange FrameRateRange { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderOptionsExtension {

        [System.Xml.Serialization.XmlElementAttribute()]
        public JpegOptions2 JPEG { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public H264Options2 H264 { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class JpegOptions2 : JpegOptions {

        [System.Xml.Serialization.XmlElementAttribute()]
        public IntRange BitrateRange { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class H264Options2 : H264Options {

        [System.Xml.Serialization.XmlElementAttribute()]
        public IntRange BitrateRange { get; set; }
    }
}
