using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Quasaren.Net.Onvif.accesscontrol;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
public class ServiceCapabilities
{

    private System.Xml.XmlElement[] anyField;

    private uint maxLimitField;

    private uint maxAccessPointsField;

    private uint maxAreasField;

    private bool clientSuppliedTokenSupportedField;

    public ServiceCapabilities()
    {
        maxAccessPointsField = ((uint)(10));
        maxAreasField = ((uint)(10));
        clientSuppliedTokenSupportedField = false;
    }

    [XmlAnyElement(Order = 0)]
    public System.Xml.XmlElement[] Any
    {
        get
        {
            return this.anyField;
        }
        set
        {
            this.anyField = value;
        }
    }

    [XmlAttribute()]
    public uint MaxLimit
    {
        get
        {
            return this.maxLimitField;
        }
        set
        {
            this.maxLimitField = value;
        }
    }

    [XmlAttribute()]
    [DefaultValue(typeof(uint), "10")]
    public uint MaxAccessPoints
    {
        get
        {
            return this.maxAccessPointsField;
        }
        set
        {
            this.maxAccessPointsField = value;
        }
    }

    [XmlAttribute()]
    [DefaultValue(typeof(uint), "10")]
    public uint MaxAreas
    {
        get
        {
            return this.maxAreasField;
        }
        set
        {
            this.maxAreasField = value;
        }
    }

    [XmlAttribute()]
    [DefaultValue(false)]
    public bool ClientSuppliedTokenSupported
    {
        get
        {
            return this.clientSuppliedTokenSupportedField;
        }
        set
        {
            this.clientSuppliedTokenSupportedField = value;
        }
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
public class AccessPointState
{

    private bool enabledField;

    private System.Xml.XmlElement[] anyField;

    [XmlElement(Order = 0)]
    public bool Enabled
    {
        get
        {
            return this.enabledField;
        }
        set
        {
            this.enabledField = value;
        }
    }

    [XmlAnyElement(Order = 1)]
    public System.Xml.XmlElement[] Any
    {
        get
        {
            return this.anyField;
        }
        set
        {
            this.anyField = value;
        }
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
[XmlType(Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
public class AccessPointCapabilities
{

    private string[] supportedSecurityLevelsField;

    private SupportedSecurityLevelsExtension extensionField;

    private System.Xml.XmlElement[] anyField;

    private bool disableAccessPointField;

    private bool duressField;

    private bool duressFieldSpecified;

    private bool anonymousAccessField;

    private bool anonymousAccessFieldSpecified;

    private bool accessTakenField;

    private bool accessTakenFieldSpecified;

    private bool externalAuthorizationField;

    private bool externalAuthorizationFieldSpecified;

    [XmlElement("SupportedSecurityLevels", Order = 0)]
    public string[] SupportedSecurityLevels
    {
        get
        {
            return this.supportedSecurityLevelsField;
        }
        set
        {
            this.supportedSecurityLevelsField = value;
        }
    }

    [XmlElement(Order = 1)]
    public SupportedSecurityLevelsExtension Extension
    {
        get
        {
            return this.extensionField;
        }
        set
        {
            this.extensionField = value;
        }
    }

    [XmlAnyElement(Order = 2)]
    public System.Xml.XmlElement[] Any
    {
        get
        {
            return this.anyField;
        }
        set
        {
            this.anyField = value;
        }
    }

    [XmlAttribute()]
    public bool DisableAccessPoint
    {
        get
        {
            return this.disableAccessPointField;
        }
        set
        {
            this.disableAccessPointField = value;
        }
    }

    [XmlAttribute()]
    public bool Duress
    {
        get
        {
            return this.duressField;
        }
        set
        {
            this.duressField = value;
        }
    }

    [XmlIgnore()]
    public bool DuressSpecified
    {
        get
        {
            return this.duressFieldSpecified;
        }
        set
        {
            this.duressFieldSpecified = value;
        }
    }

    [XmlAttribute()]
    public bool AnonymousAccess
    {
        get
        {
            return this.anonymousAccessField;
        }
        set
        {
            this.anonymousAccessField = value;
        }
    }

    [XmlIgnore()]
    public bool AnonymousAccessSpecified
    {
        get
        {
            return this.anonymousAccessFieldSpecified;
        }
        set
        {
            this.anonymousAccessFieldSpecified = value;
        }
    }

    [XmlAttribute()]
    public bool AccessTaken
    {
        get
        {
            return this.accessTakenField;
        }
        set
        {
            this.accessTakenField = value;
        }
    }

    [XmlIgnore()]
    public bool AccessTakenSpecified
    {
        get
        {
            return this.accessTakenFieldSpecified;
        }
        set
        {
            this.accessTakenFieldSpecified = value;
        }
    }

    [XmlAttribute()]
    public bool ExternalAuthorization
    {
        get
        {
            return this.externalAuthorizationField;
        }
        set
        {
            this.externalAuthorizationField = value;
        }
    }

    [XmlIgnore()]
    public bool ExternalAuthorizationSpecified
    {
        get
        {
            return this.externalAuthorizationFieldSpecified;
        }
        set
        {
            this.externalAuthorizationFieldSpecified = value;
        }
    }
}
