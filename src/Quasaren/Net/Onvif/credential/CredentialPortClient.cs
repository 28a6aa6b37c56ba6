#pragma warning disable 1591

namespace Quasaren.Net.Onvif.credential {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public class CredentialPortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.credential.CredentialPort>, Quasaren.Net.Onvif.credential.CredentialPort {
        
        public CredentialPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Quasaren.Net.Onvif.credential.ServiceCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.ServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.GetSupportedFormatTypesResponse Quasaren.Net.Onvif.credential.CredentialPort.GetSupportedFormatTypes(Quasaren.Net.Onvif.credential.GetSupportedFormatTypesRequest request) {
            return base.Channel.GetSupportedFormatTypes(request);
        }
        
        public Quasaren.Net.Onvif.credential.CredentialIdentifierFormatTypeInfo[] GetSupportedFormatTypes(string CredentialIdentifierTypeName) {
            Quasaren.Net.Onvif.credential.GetSupportedFormatTypesRequest inValue = new Quasaren.Net.Onvif.credential.GetSupportedFormatTypesRequest();
            inValue.CredentialIdentifierTypeName = CredentialIdentifierTypeName;
            Quasaren.Net.Onvif.credential.GetSupportedFormatTypesResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetSupportedFormatTypes(inValue);
            return retVal.FormatTypeInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetSupportedFormatTypesResponse> Quasaren.Net.Onvif.credential.CredentialPort.GetSupportedFormatTypesAsync(Quasaren.Net.Onvif.credential.GetSupportedFormatTypesRequest request) {
            return base.Channel.GetSupportedFormatTypesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetSupportedFormatTypesResponse> GetSupportedFormatTypesAsync(string CredentialIdentifierTypeName) {
            Quasaren.Net.Onvif.credential.GetSupportedFormatTypesRequest inValue = new Quasaren.Net.Onvif.credential.GetSupportedFormatTypesRequest();
            inValue.CredentialIdentifierTypeName = CredentialIdentifierTypeName;
            return ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetSupportedFormatTypesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.GetCredentialInfoResponse Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialInfo(Quasaren.Net.Onvif.credential.GetCredentialInfoRequest request) {
            return base.Channel.GetCredentialInfo(request);
        }
        
        public Quasaren.Net.Onvif.credential.CredentialInfo[] GetCredentialInfo(string[] Token) {
            Quasaren.Net.Onvif.credential.GetCredentialInfoRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialInfoRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.credential.GetCredentialInfoResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialInfo(inValue);
            return retVal.CredentialInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialInfoResponse> Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialInfoAsync(Quasaren.Net.Onvif.credential.GetCredentialInfoRequest request) {
            return base.Channel.GetCredentialInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialInfoResponse> GetCredentialInfoAsync(string[] Token) {
            Quasaren.Net.Onvif.credential.GetCredentialInfoRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialInfoRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.GetCredentialInfoListResponse Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialInfoList(Quasaren.Net.Onvif.credential.GetCredentialInfoListRequest request) {
            return base.Channel.GetCredentialInfoList(request);
        }
        
        public string GetCredentialInfoList(int Limit, string StartReference, out Quasaren.Net.Onvif.credential.CredentialInfo[] CredentialInfo) {
            Quasaren.Net.Onvif.credential.GetCredentialInfoListRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.credential.GetCredentialInfoListResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialInfoList(inValue);
            CredentialInfo = retVal.CredentialInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialInfoListResponse> GetCredentialInfoListAsync(Quasaren.Net.Onvif.credential.GetCredentialInfoListRequest request) {
            return base.Channel.GetCredentialInfoListAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.GetCredentialsResponse Quasaren.Net.Onvif.credential.CredentialPort.GetCredentials(Quasaren.Net.Onvif.credential.GetCredentialsRequest request) {
            return base.Channel.GetCredentials(request);
        }
        
        public Quasaren.Net.Onvif.credential.Credential[] GetCredentials(string[] Token) {
            Quasaren.Net.Onvif.credential.GetCredentialsRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialsRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.credential.GetCredentialsResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentials(inValue);
            return retVal.Credential;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialsResponse> Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialsAsync(Quasaren.Net.Onvif.credential.GetCredentialsRequest request) {
            return base.Channel.GetCredentialsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialsResponse> GetCredentialsAsync(string[] Token) {
            Quasaren.Net.Onvif.credential.GetCredentialsRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialsRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.GetCredentialListResponse Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialList(Quasaren.Net.Onvif.credential.GetCredentialListRequest request) {
            return base.Channel.GetCredentialList(request);
        }
        
        public string GetCredentialList(int Limit, string StartReference, out Quasaren.Net.Onvif.credential.Credential[] Credential) {
            Quasaren.Net.Onvif.credential.GetCredentialListRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.credential.GetCredentialListResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialList(inValue);
            Credential = retVal.Credential;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialListResponse> GetCredentialListAsync(Quasaren.Net.Onvif.credential.GetCredentialListRequest request) {
            return base.Channel.GetCredentialListAsync(request);
        }
        
        public string CreateCredential(Quasaren.Net.Onvif.credential.Credential Credential, Quasaren.Net.Onvif.credential.CredentialState State) {
            return base.Channel.CreateCredential(Credential, State);
        }
        
        public System.Threading.Tasks.Task<string> CreateCredentialAsync(Quasaren.Net.Onvif.credential.Credential Credential, Quasaren.Net.Onvif.credential.CredentialState State) {
            return base.Channel.CreateCredentialAsync(Credential, State);
        }
        
        public void SetCredential(Quasaren.Net.Onvif.credential.CredentialData CredentialData) {
            base.Channel.SetCredential(CredentialData);
        }
        
        public System.Threading.Tasks.Task SetCredentialAsync(Quasaren.Net.Onvif.credential.CredentialData CredentialData) {
            return base.Channel.SetCredentialAsync(CredentialData);
        }
        
        public void ModifyCredential(Quasaren.Net.Onvif.credential.Credential Credential) {
            base.Channel.ModifyCredential(Credential);
        }
        
        public System.Threading.Tasks.Task ModifyCredentialAsync(Quasaren.Net.Onvif.credential.Credential Credential) {
            return base.Channel.ModifyCredentialAsync(Credential);
        }
        
        public void DeleteCredential(string Token) {
            base.Channel.DeleteCredential(Token);
        }
        
        public System.Threading.Tasks.Task DeleteCredentialAsync(string Token) {
            return base.Channel.DeleteCredentialAsync(Token);
        }
        
        public Quasaren.Net.Onvif.credential.CredentialState GetCredentialState(string Token) {
            return base.Channel.GetCredentialState(Token);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.CredentialState> GetCredentialStateAsync(string Token) {
            return base.Channel.GetCredentialStateAsync(Token);
        }
        
        public void EnableCredential(string Token, string Reason) {
            base.Channel.EnableCredential(Token, Reason);
        }
        
        public System.Threading.Tasks.Task EnableCredentialAsync(string Token, string Reason) {
            return base.Channel.EnableCredentialAsync(Token, Reason);
        }
        
        public void DisableCredential(string Token, string Reason) {
            base.Channel.DisableCredential(Token, Reason);
        }
        
        public System.Threading.Tasks.Task DisableCredentialAsync(string Token, string Reason) {
            return base.Channel.DisableCredentialAsync(Token, Reason);
        }
        
        public void ResetAntipassbackViolation(string CredentialToken) {
            base.Channel.ResetAntipassbackViolation(CredentialToken);
        }
        
        public System.Threading.Tasks.Task ResetAntipassbackViolationAsync(string CredentialToken) {
            return base.Channel.ResetAntipassbackViolationAsync(CredentialToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.GetCredentialIdentifiersResponse Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialIdentifiers(Quasaren.Net.Onvif.credential.GetCredentialIdentifiersRequest request) {
            return base.Channel.GetCredentialIdentifiers(request);
        }
        
        public Quasaren.Net.Onvif.credential.CredentialIdentifier[] GetCredentialIdentifiers(string CredentialToken) {
            Quasaren.Net.Onvif.credential.GetCredentialIdentifiersRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialIdentifiersRequest();
            inValue.CredentialToken = CredentialToken;
            Quasaren.Net.Onvif.credential.GetCredentialIdentifiersResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialIdentifiers(inValue);
            return retVal.CredentialIdentifier;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialIdentifiersResponse> Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialIdentifiersAsync(Quasaren.Net.Onvif.credential.GetCredentialIdentifiersRequest request) {
            return base.Channel.GetCredentialIdentifiersAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialIdentifiersResponse> GetCredentialIdentifiersAsync(string CredentialToken) {
            Quasaren.Net.Onvif.credential.GetCredentialIdentifiersRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialIdentifiersRequest();
            inValue.CredentialToken = CredentialToken;
            return ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialIdentifiersAsync(inValue);
        }
        
        public void SetCredentialIdentifier(string CredentialToken, Quasaren.Net.Onvif.credential.CredentialIdentifier CredentialIdentifier) {
            base.Channel.SetCredentialIdentifier(CredentialToken, CredentialIdentifier);
        }
        
        public System.Threading.Tasks.Task SetCredentialIdentifierAsync(string CredentialToken, Quasaren.Net.Onvif.credential.CredentialIdentifier CredentialIdentifier) {
            return base.Channel.SetCredentialIdentifierAsync(CredentialToken, CredentialIdentifier);
        }
        
        public void DeleteCredentialIdentifier(string CredentialToken, string CredentialIdentifierTypeName) {
            base.Channel.DeleteCredentialIdentifier(CredentialToken, CredentialIdentifierTypeName);
        }
        
        public System.Threading.Tasks.Task DeleteCredentialIdentifierAsync(string CredentialToken, string CredentialIdentifierTypeName) {
            return base.Channel.DeleteCredentialIdentifierAsync(CredentialToken, CredentialIdentifierTypeName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesResponse Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialAccessProfiles(Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesRequest request) {
            return base.Channel.GetCredentialAccessProfiles(request);
        }
        
        public Quasaren.Net.Onvif.credential.CredentialAccessProfile[] GetCredentialAccessProfiles(string CredentialToken) {
            Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesRequest();
            inValue.CredentialToken = CredentialToken;
            Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialAccessProfiles(inValue);
            return retVal.CredentialAccessProfile;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesResponse> Quasaren.Net.Onvif.credential.CredentialPort.GetCredentialAccessProfilesAsync(Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesRequest request) {
            return base.Channel.GetCredentialAccessProfilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesResponse> GetCredentialAccessProfilesAsync(string CredentialToken) {
            Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesRequest inValue = new Quasaren.Net.Onvif.credential.GetCredentialAccessProfilesRequest();
            inValue.CredentialToken = CredentialToken;
            return ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).GetCredentialAccessProfilesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesResponse Quasaren.Net.Onvif.credential.CredentialPort.SetCredentialAccessProfiles(Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesRequest request) {
            return base.Channel.SetCredentialAccessProfiles(request);
        }
        
        public void SetCredentialAccessProfiles(string CredentialToken, Quasaren.Net.Onvif.credential.CredentialAccessProfile[] CredentialAccessProfile) {
            Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesRequest inValue = new Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesRequest();
            inValue.CredentialToken = CredentialToken;
            inValue.CredentialAccessProfile = CredentialAccessProfile;
            Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).SetCredentialAccessProfiles(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesResponse> Quasaren.Net.Onvif.credential.CredentialPort.SetCredentialAccessProfilesAsync(Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesRequest request) {
            return base.Channel.SetCredentialAccessProfilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesResponse> SetCredentialAccessProfilesAsync(string CredentialToken, Quasaren.Net.Onvif.credential.CredentialAccessProfile[] CredentialAccessProfile) {
            Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesRequest inValue = new Quasaren.Net.Onvif.credential.SetCredentialAccessProfilesRequest();
            inValue.CredentialToken = CredentialToken;
            inValue.CredentialAccessProfile = CredentialAccessProfile;
            return ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).SetCredentialAccessProfilesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesResponse Quasaren.Net.Onvif.credential.CredentialPort.DeleteCredentialAccessProfiles(Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesRequest request) {
            return base.Channel.DeleteCredentialAccessProfiles(request);
        }
        
        public void DeleteCredentialAccessProfiles(string CredentialToken, string[] AccessProfileToken) {
            Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesRequest inValue = new Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesRequest();
            inValue.CredentialToken = CredentialToken;
            inValue.AccessProfileToken = AccessProfileToken;
            Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesResponse retVal = ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).DeleteCredentialAccessProfiles(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesResponse> Quasaren.Net.Onvif.credential.CredentialPort.DeleteCredentialAccessProfilesAsync(Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesRequest request) {
            return base.Channel.DeleteCredentialAccessProfilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesResponse> DeleteCredentialAccessProfilesAsync(string CredentialToken, string[] AccessProfileToken) {
            Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesRequest inValue = new Quasaren.Net.Onvif.credential.DeleteCredentialAccessProfilesRequest();
            inValue.CredentialToken = CredentialToken;
            inValue.AccessProfileToken = AccessProfileToken;
            return ((Quasaren.Net.Onvif.credential.CredentialPort)(this)).DeleteCredentialAccessProfilesAsync(inValue);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
#pragma warning restore 1591
