using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
namespace Quasaren.Net.Onvif.accessrules;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace="http://www.onvif.org/ver10/pacs")]
[XmlInclude(typeof(AccessProfileInfo))]
[XmlInclude(typeof(AccessProfile))]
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

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
[XmlInclude(typeof(AccessProfile))]
public class AccessProfileInfo : DataEntity {
    
    private string nameField;
    
    private string descriptionField;
    
    [XmlElement(Order=0)]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [XmlElement(Order=1)]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace="http://www.onvif.org/ver10/accessrules/wsdl")]
public class AccessProfile : AccessProfileInfo {
    
    private AccessPolicy[] accessPolicyField;
    
    private AccessProfileExtension extensionField;
    
    [XmlElement("AccessPolicy", Order=0)]
    public AccessPolicy[] AccessPolicy {
        get {
            return this.accessPolicyField;
        }
        set {
            this.accessPolicyField = value;
        }
    }
    
    [XmlElement(Order=1)]
    public AccessProfileExtension Extension {
        get {
            return this.extensionField;
        }
        set {
            this.extensionField = value;
        }
    }
}
