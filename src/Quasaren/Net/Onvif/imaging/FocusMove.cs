#pragma warning disable 1591

namespace Quasaren.Net.Onvif.imaging {

    // ONVIF schema types (http://www.onvif.org/ver10/schema) of the imaging service's Move (ver20):
    // a continuous focus move at a signed speed, the form the ONVIF camera sends.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FocusMove {

        [System.Xml.Serialization.XmlElementAttribute()]
        public ContinuousFocus Continuous { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ContinuousFocus {

        [System.Xml.Serialization.XmlElementAttribute()]
        public float Speed { get; set; }
    }
}
