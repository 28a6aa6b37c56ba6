namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class ItemList {

        [System.Xml.Serialization.XmlElement("SimpleItem")]
        public ItemListSimpleItem[] SimpleItem { get; set; }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.onvif.org/ver10/schema")]
    public class ItemListSimpleItem {

        [System.Xml.Serialization.XmlAttribute]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string Value { get; set; }
    }

#pragma warning restore // Restore warnings
}
