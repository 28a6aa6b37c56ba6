namespace Quasaren.Net.Onvif.advancedsecurity {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddServerCertificateAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddServerCertificateAssignmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertificationPathID;
        
        public AddServerCertificateAssignmentRequest() {
        }
        
        public AddServerCertificateAssignmentRequest(string CertificationPathID) {
            this.CertificationPathID = CertificationPathID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddServerCertificateAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddServerCertificateAssignmentResponse {
        
        public AddServerCertificateAssignmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveServerCertificateAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveServerCertificateAssignmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertificationPathID;
        
        public RemoveServerCertificateAssignmentRequest() {
        }
        
        public RemoveServerCertificateAssignmentRequest(string CertificationPathID) {
            this.CertificationPathID = CertificationPathID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveServerCertificateAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveServerCertificateAssignmentResponse {
        
        public RemoveServerCertificateAssignmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceServerCertificateAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceServerCertificateAssignmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string OldCertificationPathID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string NewCertificationPathID;
        
        public ReplaceServerCertificateAssignmentRequest() {
        }
        
        public ReplaceServerCertificateAssignmentRequest(string OldCertificationPathID, string NewCertificationPathID) {
            this.OldCertificationPathID = OldCertificationPathID;
            this.NewCertificationPathID = NewCertificationPathID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceServerCertificateAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceServerCertificateAssignmentResponse {
        
        public ReplaceServerCertificateAssignmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedServerCertificates", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedServerCertificatesRequest {
        
        public GetAssignedServerCertificatesRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedServerCertificatesResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedServerCertificatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CertificationPathID", DataType="NCName")]
        public string[] CertificationPathID;
        
        public GetAssignedServerCertificatesResponse() {
        }
        
        public GetAssignedServerCertificatesResponse(string[] CertificationPathID) {
            this.CertificationPathID = CertificationPathID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddCertPathValidationPolicyAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddCertPathValidationPolicyAssignmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertPathValidationPolicyID;
        
        public AddCertPathValidationPolicyAssignmentRequest() {
        }
        
        public AddCertPathValidationPolicyAssignmentRequest(string CertPathValidationPolicyID) {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddCertPathValidationPolicyAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class AddCertPathValidationPolicyAssignmentResponse {
        
        public AddCertPathValidationPolicyAssignmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveCertPathValidationPolicyAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveCertPathValidationPolicyAssignmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string CertPathValidationPolicyID;
        
        public RemoveCertPathValidationPolicyAssignmentRequest() {
        }
        
        public RemoveCertPathValidationPolicyAssignmentRequest(string CertPathValidationPolicyID) {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveCertPathValidationPolicyAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class RemoveCertPathValidationPolicyAssignmentResponse {
        
        public RemoveCertPathValidationPolicyAssignmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceCertPathValidationPolicyAssignment", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceCertPathValidationPolicyAssignmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string OldCertPathValidationPolicyID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string NewCertPathValidationPolicyID;
        
        public ReplaceCertPathValidationPolicyAssignmentRequest() {
        }
        
        public ReplaceCertPathValidationPolicyAssignmentRequest(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID) {
            this.OldCertPathValidationPolicyID = OldCertPathValidationPolicyID;
            this.NewCertPathValidationPolicyID = NewCertPathValidationPolicyID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReplaceCertPathValidationPolicyAssignmentResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class ReplaceCertPathValidationPolicyAssignmentResponse {
        
        public ReplaceCertPathValidationPolicyAssignmentResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedCertPathValidationPolicies", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedCertPathValidationPoliciesRequest {
        
        public GetAssignedCertPathValidationPoliciesRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAssignedCertPathValidationPoliciesResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public partial class GetAssignedCertPathValidationPoliciesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CertPathValidationPolicyID", DataType="NCName")]
        public string[] CertPathValidationPolicyID;
        
        public GetAssignedCertPathValidationPoliciesResponse() {
        }
        
        public GetAssignedCertPathValidationPoliciesResponse(string[] CertPathValidationPolicyID) {
            this.CertPathValidationPolicyID = CertPathValidationPolicyID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public partial class TLSServerClient : System.ServiceModel.ClientBase<TLSServer>, TLSServer {
        
        public TLSServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentResponse TLSServer.AddServerCertificateAssignment(Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentRequest request) {
            return base.Channel.AddServerCertificateAssignment(request);
        }
        
        public void AddServerCertificateAssignment(string CertificationPathID) {
            Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentResponse retVal = ((TLSServer)(this)).AddServerCertificateAssignment(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentResponse> TLSServer.AddServerCertificateAssignmentAsync(Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentRequest request) {
            return base.Channel.AddServerCertificateAssignmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentResponse> AddServerCertificateAssignmentAsync(string CertificationPathID) {
            Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.AddServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((TLSServer)(this)).AddServerCertificateAssignmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentResponse TLSServer.RemoveServerCertificateAssignment(Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentRequest request) {
            return base.Channel.RemoveServerCertificateAssignment(request);
        }
        
        public void RemoveServerCertificateAssignment(string CertificationPathID) {
            Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentResponse retVal = ((TLSServer)(this)).RemoveServerCertificateAssignment(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentResponse> TLSServer.RemoveServerCertificateAssignmentAsync(Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentRequest request) {
            return base.Channel.RemoveServerCertificateAssignmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentResponse> RemoveServerCertificateAssignmentAsync(string CertificationPathID) {
            Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.RemoveServerCertificateAssignmentRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((TLSServer)(this)).RemoveServerCertificateAssignmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentResponse TLSServer.ReplaceServerCertificateAssignment(Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentRequest request) {
            return base.Channel.ReplaceServerCertificateAssignment(request);
        }
        
        public void ReplaceServerCertificateAssignment(string OldCertificationPathID, string NewCertificationPathID) {
            Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentRequest();
            inValue.OldCertificationPathID = OldCertificationPathID;
            inValue.NewCertificationPathID = NewCertificationPathID;
            Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentResponse retVal = ((TLSServer)(this)).ReplaceServerCertificateAssignment(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentResponse> TLSServer.ReplaceServerCertificateAssignmentAsync(Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentRequest request) {
            return base.Channel.ReplaceServerCertificateAssignmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentResponse> ReplaceServerCertificateAssignmentAsync(string OldCertificationPathID, string NewCertificationPathID) {
            Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.ReplaceServerCertificateAssignmentRequest();
            inValue.OldCertificationPathID = OldCertificationPathID;
            inValue.NewCertificationPathID = NewCertificationPathID;
            return ((TLSServer)(this)).ReplaceServerCertificateAssignmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesResponse TLSServer.GetAssignedServerCertificates(Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesRequest request) {
            return base.Channel.GetAssignedServerCertificates(request);
        }
        
        public string[] GetAssignedServerCertificates() {
            Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesRequest();
            Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesResponse retVal = ((TLSServer)(this)).GetAssignedServerCertificates(inValue);
            return retVal.CertificationPathID;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesResponse> TLSServer.GetAssignedServerCertificatesAsync(Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesRequest request) {
            return base.Channel.GetAssignedServerCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesResponse> GetAssignedServerCertificatesAsync() {
            Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.GetAssignedServerCertificatesRequest();
            return ((TLSServer)(this)).GetAssignedServerCertificatesAsync(inValue);
        }
        
        public void SetClientAuthenticationRequired(bool clientAuthenticationRequired) {
            base.Channel.SetClientAuthenticationRequired(clientAuthenticationRequired);
        }
        
        public System.Threading.Tasks.Task SetClientAuthenticationRequiredAsync(bool clientAuthenticationRequired) {
            return base.Channel.SetClientAuthenticationRequiredAsync(clientAuthenticationRequired);
        }
        
        public bool GetClientAuthenticationRequired() {
            return base.Channel.GetClientAuthenticationRequired();
        }
        
        public System.Threading.Tasks.Task<bool> GetClientAuthenticationRequiredAsync() {
            return base.Channel.GetClientAuthenticationRequiredAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentResponse TLSServer.AddCertPathValidationPolicyAssignment(Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.AddCertPathValidationPolicyAssignment(request);
        }
        
        public void AddCertPathValidationPolicyAssignment(string CertPathValidationPolicyID) {
            Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentResponse retVal = ((TLSServer)(this)).AddCertPathValidationPolicyAssignment(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentResponse> TLSServer.AddCertPathValidationPolicyAssignmentAsync(Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.AddCertPathValidationPolicyAssignmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentResponse> AddCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID) {
            Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.AddCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((TLSServer)(this)).AddCertPathValidationPolicyAssignmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentResponse TLSServer.RemoveCertPathValidationPolicyAssignment(Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.RemoveCertPathValidationPolicyAssignment(request);
        }
        
        public void RemoveCertPathValidationPolicyAssignment(string CertPathValidationPolicyID) {
            Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentResponse retVal = ((TLSServer)(this)).RemoveCertPathValidationPolicyAssignment(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentResponse> TLSServer.RemoveCertPathValidationPolicyAssignmentAsync(Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.RemoveCertPathValidationPolicyAssignmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentResponse> RemoveCertPathValidationPolicyAssignmentAsync(string CertPathValidationPolicyID) {
            Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.RemoveCertPathValidationPolicyAssignmentRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((TLSServer)(this)).RemoveCertPathValidationPolicyAssignmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentResponse TLSServer.ReplaceCertPathValidationPolicyAssignment(Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.ReplaceCertPathValidationPolicyAssignment(request);
        }
        
        public void ReplaceCertPathValidationPolicyAssignment(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID) {
            Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentRequest();
            inValue.OldCertPathValidationPolicyID = OldCertPathValidationPolicyID;
            inValue.NewCertPathValidationPolicyID = NewCertPathValidationPolicyID;
            Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentResponse retVal = ((TLSServer)(this)).ReplaceCertPathValidationPolicyAssignment(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentResponse> TLSServer.ReplaceCertPathValidationPolicyAssignmentAsync(Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentRequest request) {
            return base.Channel.ReplaceCertPathValidationPolicyAssignmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentResponse> ReplaceCertPathValidationPolicyAssignmentAsync(string OldCertPathValidationPolicyID, string NewCertPathValidationPolicyID) {
            Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.ReplaceCertPathValidationPolicyAssignmentRequest();
            inValue.OldCertPathValidationPolicyID = OldCertPathValidationPolicyID;
            inValue.NewCertPathValidationPolicyID = NewCertPathValidationPolicyID;
            return ((TLSServer)(this)).ReplaceCertPathValidationPolicyAssignmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesResponse TLSServer.GetAssignedCertPathValidationPolicies(Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAssignedCertPathValidationPolicies(request);
        }
        
        public string[] GetAssignedCertPathValidationPolicies() {
            Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesRequest();
            Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesResponse retVal = ((TLSServer)(this)).GetAssignedCertPathValidationPolicies(inValue);
            return retVal.CertPathValidationPolicyID;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesResponse> TLSServer.GetAssignedCertPathValidationPoliciesAsync(Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAssignedCertPathValidationPoliciesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesResponse> GetAssignedCertPathValidationPoliciesAsync() {
            Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesRequest inValue = new Quasaren.Net.Onvif.advancedsecurity.GetAssignedCertPathValidationPoliciesRequest();
            return ((TLSServer)(this)).GetAssignedCertPathValidationPoliciesAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
