using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
namespace Quasaren.Net.Onvif.accessrules;


[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
public class AccessPolicy {
    
    private string scheduleTokenField;
    
    private string entityField;
    
    private System.Xml.XmlQualifiedName entityTypeField;
    
    private AccessPolicyExtension extensionField;
    
    [XmlElement(Order=0)]
    public string ScheduleToken {
        get {
            return this.scheduleTokenField;
        }
        set {
            this.scheduleTokenField = value;
        }
    }
    
    [XmlElement(Order=1)]
    public string Entity {
        get {
            return this.entityField;
        }
        set {
            this.entityField = value;
        }
    }
    
    [XmlElement(Order=2)]
    public System.Xml.XmlQualifiedName EntityType {
        get {
            return this.entityTypeField;
        }
        set {
            this.entityTypeField = value;
        }
    }
    
    [XmlElement(Order=3)]
    public AccessPolicyExtension Extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
        }
    }
}
