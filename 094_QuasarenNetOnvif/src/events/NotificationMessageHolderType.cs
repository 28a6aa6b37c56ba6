#pragma warning disable 1591

namespace Quasaren.Net.Onvif.events {

    // WS-BaseNotification types (http://docs.oasis-open.org/wsn/b-2) of a notification message
    // that the event clients receive, with the members the ONVIF drivers read.

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class NotificationMessageHolderType {

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TopicExpressionType Topic { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.Xml.XmlElement Message { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class TopicExpressionType {

        [System.Xml.Serialization.XmlTextAttribute()]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlNode[] Any { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Dialect { get; set; }
    }
}
