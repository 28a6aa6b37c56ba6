using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Quasaren.Net.Onvif.accesscontrol;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace="http://www.onvif.org/ver10/pacs")]
[XmlInclude(typeof(AreaInfoBase))]
[XmlInclude(typeof(AreaInfo))]
[XmlInclude(typeof(Area))]
[XmlInclude(typeof(AccessPointInfoBase))]
[XmlInclude(typeof(AccessPointInfo))]
[XmlInclude(typeof(AccessPoint))]
public class DataEntity {
    
    private string tokenField;
    
    [XmlAttribute()]
    public string token {
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }
}
