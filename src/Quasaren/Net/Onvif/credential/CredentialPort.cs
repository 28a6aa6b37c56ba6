namespace Quasaren.Net.Onvif.credential {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", ConfigurationName="Quasaren.Net.Onvif.credential.CredentialPort")]
    public interface CredentialPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        ServiceCapabilities GetServiceCapabilities();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetSupportedFormatTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSupportedFormatTypesResponse GetSupportedFormatTypes(GetSupportedFormatTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetSupportedFormatTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSupportedFormatTypesResponse> GetSupportedFormatTypesAsync(GetSupportedFormatTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetCredentialInfoResponse GetCredentialInfo(GetCredentialInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCredentialInfoResponse> GetCredentialInfoAsync(GetCredentialInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetCredentialInfoListResponse GetCredentialInfoList(GetCredentialInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCredentialInfoListResponse> GetCredentialInfoListAsync(GetCredentialInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentials", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetCredentialsResponse GetCredentials(GetCredentialsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentials", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCredentialsResponse> GetCredentialsAsync(GetCredentialsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetCredentialListResponse GetCredentialList(GetCredentialListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCredentialListResponse> GetCredentialListAsync(GetCredentialListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/CreateCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        string CreateCredential(Credential Credential, CredentialState State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/CreateCredential", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        System.Threading.Tasks.Task<string> CreateCredentialAsync(Credential Credential, CredentialState State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/SetCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void SetCredential(CredentialData CredentialData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/SetCredential", ReplyAction="*")]
        System.Threading.Tasks.Task SetCredentialAsync(CredentialData CredentialData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/ModifyCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void ModifyCredential(Credential Credential);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/ModifyCredential", ReplyAction="*")]
        System.Threading.Tasks.Task ModifyCredentialAsync(Credential Credential);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DeleteCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void DeleteCredential(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DeleteCredential", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteCredentialAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="State")]
        CredentialState GetCredentialState(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialState", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="State")]
        System.Threading.Tasks.Task<CredentialState> GetCredentialStateAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/EnableCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void EnableCredential(string Token, string Reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/EnableCredential", ReplyAction="*")]
        System.Threading.Tasks.Task EnableCredentialAsync(string Token, string Reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DisableCredential", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void DisableCredential(string Token, string Reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DisableCredential", ReplyAction="*")]
        System.Threading.Tasks.Task DisableCredentialAsync(string Token, string Reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/ResetAntipassbackViolation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void ResetAntipassbackViolation(string CredentialToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/ResetAntipassbackViolation", ReplyAction="*")]
        System.Threading.Tasks.Task ResetAntipassbackViolationAsync(string CredentialToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialIdentifiers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetCredentialIdentifiersResponse GetCredentialIdentifiers(GetCredentialIdentifiersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialIdentifiers", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCredentialIdentifiersResponse> GetCredentialIdentifiersAsync(GetCredentialIdentifiersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/SetCredentialIdentifier", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void SetCredentialIdentifier(string CredentialToken, CredentialIdentifier CredentialIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/SetCredentialIdentifier", ReplyAction="*")]
        System.Threading.Tasks.Task SetCredentialIdentifierAsync(string CredentialToken, CredentialIdentifier CredentialIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialIdentifier", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void DeleteCredentialIdentifier(string CredentialToken, string CredentialIdentifierTypeName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialIdentifier", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteCredentialIdentifierAsync(string CredentialToken, string CredentialIdentifierTypeName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialAccessProfiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetCredentialAccessProfilesResponse GetCredentialAccessProfiles(GetCredentialAccessProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/GetCredentialAccessProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCredentialAccessProfilesResponse> GetCredentialAccessProfilesAsync(GetCredentialAccessProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/SetCredentialAccessProfiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        SetCredentialAccessProfilesResponse SetCredentialAccessProfiles(SetCredentialAccessProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/SetCredentialAccessProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<SetCredentialAccessProfilesResponse> SetCredentialAccessProfilesAsync(SetCredentialAccessProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialAccessProfiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        DeleteCredentialAccessProfilesResponse DeleteCredentialAccessProfiles(DeleteCredentialAccessProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/credential/wsdl/DeleteCredentialAccessProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteCredentialAccessProfilesResponse> DeleteCredentialAccessProfilesAsync(DeleteCredentialAccessProfilesRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteCredentialAccessProfiles", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class DeleteCredentialAccessProfilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public string CredentialToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AccessProfileToken")]
        public string[] AccessProfileToken;
        
        public DeleteCredentialAccessProfilesRequest() {
        }
        
        public DeleteCredentialAccessProfilesRequest(string CredentialToken, string[] AccessProfileToken) {
            this.CredentialToken = CredentialToken;
            this.AccessProfileToken = AccessProfileToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteCredentialAccessProfilesResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class DeleteCredentialAccessProfilesResponse {
        
        public DeleteCredentialAccessProfilesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialAccessProfiles", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialAccessProfilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public string CredentialToken;
        
        public GetCredentialAccessProfilesRequest() {
        }
        
        public GetCredentialAccessProfilesRequest(string CredentialToken) {
            this.CredentialToken = CredentialToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialAccessProfilesResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialAccessProfilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CredentialAccessProfile")]
        public CredentialAccessProfile[] CredentialAccessProfile;
        
        public GetCredentialAccessProfilesResponse() {
        }
        
        public GetCredentialAccessProfilesResponse(CredentialAccessProfile[] CredentialAccessProfile) {
            this.CredentialAccessProfile = CredentialAccessProfile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialIdentifiers", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialIdentifiersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public string CredentialToken;
        
        public GetCredentialIdentifiersRequest() {
        }
        
        public GetCredentialIdentifiersRequest(string CredentialToken) {
            this.CredentialToken = CredentialToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialIdentifiersResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialIdentifiersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CredentialIdentifier")]
        public CredentialIdentifier[] CredentialIdentifier;
        
        public GetCredentialIdentifiersResponse() {
        }
        
        public GetCredentialIdentifiersResponse(CredentialIdentifier[] CredentialIdentifier) {
            this.CredentialIdentifier = CredentialIdentifier;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialInfoList", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=1)]
        public string StartReference;
        
        public GetCredentialInfoListRequest() {
        }
        
        public GetCredentialInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("CredentialInfo")]
        public CredentialInfo[] CredentialInfo;
        
        public GetCredentialInfoListResponse() {
        }
        
        public GetCredentialInfoListResponse(string NextStartReference, CredentialInfo[] CredentialInfo) {
            this.NextStartReference = NextStartReference;
            this.CredentialInfo = CredentialInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialInfo", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetCredentialInfoRequest() {
        }
        
        public GetCredentialInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CredentialInfo")]
        public CredentialInfo[] CredentialInfo;
        
        public GetCredentialInfoResponse() {
        }
        
        public GetCredentialInfoResponse(CredentialInfo[] CredentialInfo) {
            this.CredentialInfo = CredentialInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialList", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=1)]
        public string StartReference;
        
        public GetCredentialListRequest() {
        }
        
        public GetCredentialListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialListResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Credential")]
        public Credential[] Credential;
        
        public GetCredentialListResponse() {
        }
        
        public GetCredentialListResponse(string NextStartReference, Credential[] Credential) {
            this.NextStartReference = NextStartReference;
            this.Credential = Credential;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentials", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetCredentialsRequest() {
        }
        
        public GetCredentialsRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCredentialsResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetCredentialsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Credential")]
        public Credential[] Credential;
        
        public GetCredentialsResponse() {
        }
        
        public GetCredentialsResponse(Credential[] Credential) {
            this.Credential = Credential;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSupportedFormatTypes", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetSupportedFormatTypesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public string CredentialIdentifierTypeName;
        
        public GetSupportedFormatTypesRequest() {
        }
        
        public GetSupportedFormatTypesRequest(string CredentialIdentifierTypeName) {
            this.CredentialIdentifierTypeName = CredentialIdentifierTypeName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSupportedFormatTypesResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class GetSupportedFormatTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FormatTypeInfo")]
        public CredentialIdentifierFormatTypeInfo[] FormatTypeInfo;
        
        public GetSupportedFormatTypesResponse() {
        }
        
        public GetSupportedFormatTypesResponse(CredentialIdentifierFormatTypeInfo[] FormatTypeInfo) {
            this.FormatTypeInfo = FormatTypeInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCredentialAccessProfiles", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class SetCredentialAccessProfilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=0)]
        public string CredentialToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("CredentialAccessProfile")]
        public CredentialAccessProfile[] CredentialAccessProfile;
        
        public SetCredentialAccessProfilesRequest() {
        }
        
        public SetCredentialAccessProfilesRequest(string CredentialToken, CredentialAccessProfile[] CredentialAccessProfile) {
            this.CredentialToken = CredentialToken;
            this.CredentialAccessProfile = CredentialAccessProfile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetCredentialAccessProfilesResponse", WrapperNamespace="http://www.onvif.org/ver10/credential/wsdl", IsWrapped=true)]
    public partial class SetCredentialAccessProfilesResponse {
        
        public SetCredentialAccessProfilesResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class ServiceCapabilities {
        
        private string[] supportedIdentifierTypeField;
        
        private System.Xml.XmlElement[] anyField;
        
        private uint maxLimitField;
        
        private bool credentialValiditySupportedField;
        
        private bool credentialAccessProfileValiditySupportedField;
        
        private bool validitySupportsTimeValueField;
        
        private uint maxCredentialsField;
        
        private uint maxAccessProfilesPerCredentialField;
        
        private bool resetAntipassbackSupportedField;
        
        private bool clientSuppliedTokenSupportedField;
        
        [System.Xml.Serialization.XmlElementAttribute("SupportedIdentifierType", Order=0)]
        public string[] SupportedIdentifierType {
            get {
                return this.supportedIdentifierTypeField;
            }
            set {
                this.supportedIdentifierTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxLimit {
            get {
                return this.maxLimitField;
            }
            set {
                this.maxLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CredentialValiditySupported {
            get {
                return this.credentialValiditySupportedField;
            }
            set {
                this.credentialValiditySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CredentialAccessProfileValiditySupported {
            get {
                return this.credentialAccessProfileValiditySupportedField;
            }
            set {
                this.credentialAccessProfileValiditySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ValiditySupportsTimeValue {
            get {
                return this.validitySupportsTimeValueField;
            }
            set {
                this.validitySupportsTimeValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxCredentials {
            get {
                return this.maxCredentialsField;
            }
            set {
                this.maxCredentialsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAccessProfilesPerCredential {
            get {
                return this.maxAccessProfilesPerCredentialField;
            }
            set {
                this.maxAccessProfilesPerCredentialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ResetAntipassbackSupported {
            get {
                return this.resetAntipassbackSupportedField;
            }
            set {
                this.resetAntipassbackSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ClientSuppliedTokenSupported {
            get {
                return this.clientSuppliedTokenSupportedField;
            }
            set {
                this.clientSuppliedTokenSupportedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/pacs")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CredentialInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Credential))]
    public partial class DataEntity {
        
        private string tokenField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Credential))]
    public partial class CredentialInfo : DataEntity {
        
        private string descriptionField;
        
        private string credentialHolderReferenceField;
        
        private System.DateTime validFromField;
        
        private bool validFromFieldSpecified;
        
        private System.DateTime validToField;
        
        private bool validToFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CredentialHolderReference {
            get {
                return this.credentialHolderReferenceField;
            }
            set {
                this.credentialHolderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime ValidFrom {
            get {
                return this.validFromField;
            }
            set {
                this.validFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidFromSpecified {
            get {
                return this.validFromFieldSpecified;
            }
            set {
                this.validFromFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime ValidTo {
            get {
                return this.validToField;
            }
            set {
                this.validToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidToSpecified {
            get {
                return this.validToFieldSpecified;
            }
            set {
                this.validToFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class Credential : CredentialInfo {
        
        private CredentialIdentifier[] credentialIdentifierField;
        
        private CredentialAccessProfile[] credentialAccessProfileField;
        
        private bool extendedGrantTimeField;
        
        private bool extendedGrantTimeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("CredentialIdentifier", Order=0)]
        public CredentialIdentifier[] CredentialIdentifier {
            get {
                return this.credentialIdentifierField;
            }
            set {
                this.credentialIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CredentialAccessProfile", Order=1)]
        public CredentialAccessProfile[] CredentialAccessProfile {
            get {
                return this.credentialAccessProfileField;
            }
            set {
                this.credentialAccessProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ExtendedGrantTime {
            get {
                return this.extendedGrantTimeField;
            }
            set {
                this.extendedGrantTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedGrantTimeSpecified {
            get {
                return this.extendedGrantTimeFieldSpecified;
            }
            set {
                this.extendedGrantTimeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialIdentifierFormatTypeInfo {
        
        private string formatTypeField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FormatType {
            get {
                return this.formatTypeField;
            }
            set {
                this.formatTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialIdentifier {
        
        private CredentialIdentifierType typeField;
        
        private bool exemptedFromAuthenticationField;
        
        private byte[] valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CredentialIdentifierType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ExemptedFromAuthentication {
            get {
                return this.exemptedFromAuthenticationField;
            }
            set {
                this.exemptedFromAuthenticationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary", Order=2)]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialIdentifierType {
        
        private string nameField;
        
        private string formatTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FormatType {
            get {
                return this.formatTypeField;
            }
            set {
                this.formatTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialAccessProfile {
        
        private string accessProfileTokenField;
        
        private System.DateTime validFromField;
        
        private bool validFromFieldSpecified;
        
        private System.DateTime validToField;
        
        private bool validToFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AccessProfileToken {
            get {
                return this.accessProfileTokenField;
            }
            set {
                this.accessProfileTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime ValidFrom {
            get {
                return this.validFromField;
            }
            set {
                this.validFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidFromSpecified {
            get {
                return this.validFromFieldSpecified;
            }
            set {
                this.validFromFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime ValidTo {
            get {
                return this.validToField;
            }
            set {
                this.validToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidToSpecified {
            get {
                return this.validToFieldSpecified;
            }
            set {
                this.validToFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialState {
        
        private bool enabledField;
        
        private string reasonField;
        
        private AntipassbackState antipassbackStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AntipassbackState AntipassbackState {
            get {
                return this.antipassbackStateField;
            }
            set {
                this.antipassbackStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class AntipassbackState {
        
        private bool antipassbackViolatedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool AntipassbackViolated {
            get {
                return this.antipassbackViolatedField;
            }
            set {
                this.antipassbackViolatedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/credential/wsdl")]
    public partial class CredentialData {
        
        private Credential credentialField;
        
        private CredentialState credentialStateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Credential Credential {
            get {
                return this.credentialField;
            }
            set {
                this.credentialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CredentialState CredentialState {
            get {
                return this.credentialStateField;
            }
            set {
                this.credentialStateField = value;
            }
        }
    }
}
