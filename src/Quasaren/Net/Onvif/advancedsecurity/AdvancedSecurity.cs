using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Quasaren.Net.Onvif.advancedsecurity
{
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CreateCertPathValidationPolicyResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class CreateCertPathValidationPolicyResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        [XmlElement(DataType = "NCName")]
        public string CertPathValidationPolicyID;
        public CreateCertPathValidationPolicyResponse()
        {
        }

        public CreateCertPathValidationPolicyResponse(string CertPathValidationPolicyID)
        {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetCertPathValidationPolicy", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetCertPathValidationPolicyRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        [XmlElement(DataType = "NCName")]
        public string CertPathValidationPolicyID;
        public GetCertPathValidationPolicyRequest()
        {
        }

        public GetCertPathValidationPolicyRequest(string CertPathValidationPolicyID)
        {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetCertPathValidationPolicyResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetCertPathValidationPolicyResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        public CertPathValidationPolicy CertPathValidationPolicy;
        public GetCertPathValidationPolicyResponse()
        {
        }

        public GetCertPathValidationPolicyResponse(CertPathValidationPolicy CertPathValidationPolicy)
        {
            this.CertPathValidationPolicy = CertPathValidationPolicy;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetAllCertPathValidationPolicies", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetAllCertPathValidationPoliciesRequest
    {
        public GetAllCertPathValidationPoliciesRequest() { }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetAllCertPathValidationPoliciesResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetAllCertPathValidationPoliciesResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        [XmlElement("CertPathValidationPolicy")]
        public CertPathValidationPolicy[] CertPathValidationPolicy;
        public GetAllCertPathValidationPoliciesResponse()
        {
        }

        public GetAllCertPathValidationPoliciesResponse(CertPathValidationPolicy[] CertPathValidationPolicy)
        {
            this.CertPathValidationPolicy = CertPathValidationPolicy;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteCertPathValidationPolicy", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class DeleteCertPathValidationPolicyRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        [XmlElement(DataType = "NCName")]
        public string CertPathValidationPolicyID;
        public DeleteCertPathValidationPolicyRequest()
        {
        }

        public DeleteCertPathValidationPolicyRequest(string CertPathValidationPolicyID)
        {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteCertPathValidationPolicyResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class DeleteCertPathValidationPolicyResponse
    {
        public DeleteCertPathValidationPolicyResponse() { }
    }
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateCertPathValidationPolicyAnyParameters
    {
        private System.Xml.XmlElement[] anyField;

        [XmlAnyElement(Order = 0)]
        public System.Xml.XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CreateCertPathValidationPolicy", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class CreateCertPathValidationPolicyRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        public string Alias;
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 1)]
        public CertPathValidationParameters Parameters;
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 2)]
        [XmlElement("TrustAnchor")]
        public TrustAnchor[] TrustAnchor;
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 3)]
        public CreateCertPathValidationPolicyAnyParameters anyParameters;
        public CreateCertPathValidationPolicyRequest()
        {
        }

        public CreateCertPathValidationPolicyRequest(string Alias, CertPathValidationParameters Parameters, TrustAnchor[] TrustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters)
        {
            this.Alias = Alias;
            this.Parameters = Parameters;
            this.TrustAnchor = TrustAnchor;
            this.anyParameters = anyParameters;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetCRL", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetCRLRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        [XmlElement(DataType = "NCName")]
        public string CrlID;
        public GetCRLRequest()
        {
        }

        public GetCRLRequest(string CrlID)
        {
            this.CrlID = CrlID;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetCRLResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetCRLResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        public CRL Crl;
        public GetCRLResponse()
        {
        }

        public GetCRLResponse(CRL Crl)
        {
            this.Crl = Crl;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetAllCRLs", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetAllCRLsRequest
    {
        public GetAllCRLsRequest() { }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetAllCRLsResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class GetAllCRLsResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        [XmlElement("Crl")]
        public CRL[] Crl;
        public GetAllCRLsResponse()
        {
        }

        public GetAllCRLsResponse(CRL[] Crl)
        {
            this.Crl = Crl;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteCRL", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class DeleteCRLRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", Order = 0)]
        [XmlElement(DataType = "NCName")]
        public string CrlID;
        public DeleteCRLRequest()
        {
        }

        public DeleteCRLRequest(string CrlID)
        {
            this.CrlID = CrlID;
        }
    }
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DeleteCRLResponse", WrapperNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped = true)]
    public class DeleteCRLResponse
    {
        public DeleteCRLResponse() { }
    }
}
