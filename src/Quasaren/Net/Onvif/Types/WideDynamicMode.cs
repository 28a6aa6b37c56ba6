namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public enum WideDynamicMode {
        OFF,

        ON,
    }

#pragma warning restore // Restore warnings
}
