namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    // The exposure window of Exposure20 (tt:Rectangle): its edges, each optional.
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class Rectangle {

        [System.Xml.Serialization.XmlAttribute]
        public float bottom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool bottomSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public float top { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool topSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public float right { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool rightSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public float left { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool leftSpecified { get; set; }
    }

#pragma warning restore // Restore warnings
}
