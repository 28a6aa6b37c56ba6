namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    // The events of a metadata stream (tt:EventStream): the WS-BaseNotification messages it
    // carries, which the ONVIF camera turns into motion and input frames.
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class EventStream {

        [System.Xml.Serialization.XmlElement("NotificationMessage", typeof(NotificationMessageHolderType), Namespace = "http://docs.oasis-open.org/wsn/b-2")]
        public object[] Items { get; set; }
    }

#pragma warning restore // Restore warnings
}
