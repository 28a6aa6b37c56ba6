#pragma warning disable 1591

namespace Quasaren.Net.Onvif.ptz {

    // ONVIF schema types (http://www.onvif.org/ver10/schema) of the PTZ service (ver20): a
    // position or a speed (pan/tilt and zoom, each left out of the request when null), presets,
    // preset tours, the configurations and their options.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZVector {

        [System.Xml.Serialization.XmlElementAttribute()]
        public Vector2D PanTilt { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public Vector1D Zoom { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZSpeed {

        [System.Xml.Serialization.XmlElementAttribute()]
        public Vector2D PanTilt { get; set; }

        [System.Xml.Serialization.XmlElementAttribute()]
        public Vector1D Zoom { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Vector2D {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float x { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float y { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Vector1D {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float x { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZPreset {

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfigurationOptions {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfiguration {

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PresetTour {

        [System.Xml.Serialization.XmlElementAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum PTZPresetTourOperation {
        Start,
        Stop,
        Pause,
        Extended,
    }
}
