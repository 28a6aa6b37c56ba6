namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    // The ONVIF event message (tt:Message) inside a notification: the simple items that name its
    // source and carry its data, which the ONVIF camera reads.
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.onvif.org/ver10/schema")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.onvif.org/ver10/schema", IsNullable = false)]
    public class Message {

        [System.Xml.Serialization.XmlElement]
        public ItemList Source { get; set; }

        [System.Xml.Serialization.XmlElement]
        public ItemList Data { get; set; }
    }

#pragma warning restore // Restore warnings
}
