namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    // A WS-BaseNotification message (http://docs.oasis-open.org/wsn/b-2) of an event stream: its
    // topic and the ONVIF message it holds.
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class NotificationMessageHolderType {

        [System.Xml.Serialization.XmlElement]
        public TopicExpressionType Topic { get; set; }

        [System.Xml.Serialization.XmlElement]
        public System.Xml.XmlElement Message { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class TopicExpressionType {

        [System.Xml.Serialization.XmlText]
        [System.Xml.Serialization.XmlAnyElement]
        public System.Xml.XmlNode[] Any { get; set; }

        [System.Xml.Serialization.XmlAttribute(DataType = "anyURI")]
        public string Dialect { get; set; }
    }

#pragma warning restore // Restore warnings
}
