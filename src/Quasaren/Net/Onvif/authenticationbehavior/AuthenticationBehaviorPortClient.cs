namespace Quasaren.Net.Onvif.authenticationbehavior {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AuthenticationBehaviorPortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort>, Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort {

        /// <remarks/>
        public AuthenticationBehaviorPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        public Quasaren.Net.Onvif.authenticationbehavior.ServiceCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.ServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetAuthenticationProfileInfo(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoRequest request) {
            return base.Channel.GetAuthenticationProfileInfo(request);
        }

        /// <remarks/>
        public Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfileInfo[] GetAuthenticationProfileInfo(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetAuthenticationProfileInfo(inValue);
            return retVal.AuthenticationProfileInfo;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoResponse> Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetAuthenticationProfileInfoAsync(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoRequest request) {
            return base.Channel.GetAuthenticationProfileInfoAsync(request);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetAuthenticationProfileInfoAsync(inValue);
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoListResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetAuthenticationProfileInfoList(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoListRequest request) {
            return base.Channel.GetAuthenticationProfileInfoList(request);
        }

        /// <remarks/>
        public string GetAuthenticationProfileInfoList(int Limit, string StartReference, out Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfileInfo[] AuthenticationProfileInfo) {
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoListRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoListResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetAuthenticationProfileInfoList(inValue);
            AuthenticationProfileInfo = retVal.AuthenticationProfileInfo;
            return retVal.NextStartReference;
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileInfoListRequest request) {
            return base.Channel.GetAuthenticationProfileInfoListAsync(request);
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetAuthenticationProfiles(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesRequest request) {
            return base.Channel.GetAuthenticationProfiles(request);
        }

        /// <remarks/>
        public Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile[] GetAuthenticationProfiles(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetAuthenticationProfiles(inValue);
            return retVal.AuthenticationProfile;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesResponse> Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetAuthenticationProfilesAsync(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesRequest request) {
            return base.Channel.GetAuthenticationProfilesAsync(request);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfilesRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetAuthenticationProfilesAsync(inValue);
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileListResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetAuthenticationProfileList(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileListRequest request) {
            return base.Channel.GetAuthenticationProfileList(request);
        }

        /// <remarks/>
        public string GetAuthenticationProfileList(int Limit, string StartReference, out Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile[] AuthenticationProfile) {
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileListRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileListResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetAuthenticationProfileList(inValue);
            AuthenticationProfile = retVal.AuthenticationProfile;
            return retVal.NextStartReference;
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(Quasaren.Net.Onvif.authenticationbehavior.GetAuthenticationProfileListRequest request) {
            return base.Channel.GetAuthenticationProfileListAsync(request);
        }

        /// <remarks/>
        public string CreateAuthenticationProfile(Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile AuthenticationProfile) {
            return base.Channel.CreateAuthenticationProfile(AuthenticationProfile);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<string> CreateAuthenticationProfileAsync(Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile AuthenticationProfile) {
            return base.Channel.CreateAuthenticationProfileAsync(AuthenticationProfile);
        }

        /// <remarks/>
        public void SetAuthenticationProfile(Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile AuthenticationProfile) {
            base.Channel.SetAuthenticationProfile(AuthenticationProfile);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task SetAuthenticationProfileAsync(Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile AuthenticationProfile) {
            return base.Channel.SetAuthenticationProfileAsync(AuthenticationProfile);
        }

        /// <remarks/>
        public void ModifyAuthenticationProfile(Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile AuthenticationProfile) {
            base.Channel.ModifyAuthenticationProfile(AuthenticationProfile);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task ModifyAuthenticationProfileAsync(Quasaren.Net.Onvif.authenticationbehavior.AuthenticationProfile AuthenticationProfile) {
            return base.Channel.ModifyAuthenticationProfileAsync(AuthenticationProfile);
        }

        /// <remarks/>
        public void DeleteAuthenticationProfile(string Token) {
            base.Channel.DeleteAuthenticationProfile(Token);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task DeleteAuthenticationProfileAsync(string Token) {
            return base.Channel.DeleteAuthenticationProfileAsync(Token);
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetSecurityLevelInfo(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoRequest request) {
            return base.Channel.GetSecurityLevelInfo(request);
        }

        /// <remarks/>
        public Quasaren.Net.Onvif.authenticationbehavior.SecurityLevelInfo[] GetSecurityLevelInfo(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetSecurityLevelInfo(inValue);
            return retVal.SecurityLevelInfo;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoResponse> Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetSecurityLevelInfoAsync(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoRequest request) {
            return base.Channel.GetSecurityLevelInfoAsync(request);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetSecurityLevelInfoAsync(inValue);
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoListResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetSecurityLevelInfoList(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoListRequest request) {
            return base.Channel.GetSecurityLevelInfoList(request);
        }

        /// <remarks/>
        public string GetSecurityLevelInfoList(int Limit, string StartReference, out Quasaren.Net.Onvif.authenticationbehavior.SecurityLevelInfo[] SecurityLevelInfo) {
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoListRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoListResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetSecurityLevelInfoList(inValue);
            SecurityLevelInfo = retVal.SecurityLevelInfo;
            return retVal.NextStartReference;
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelInfoListRequest request) {
            return base.Channel.GetSecurityLevelInfoListAsync(request);
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetSecurityLevels(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsRequest request) {
            return base.Channel.GetSecurityLevels(request);
        }

        /// <remarks/>
        public Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel[] GetSecurityLevels(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetSecurityLevels(inValue);
            return retVal.SecurityLevel;
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsResponse> Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetSecurityLevelsAsync(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsRequest request) {
            return base.Channel.GetSecurityLevelsAsync(request);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsResponse> GetSecurityLevelsAsync(string[] Token) {
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelsRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetSecurityLevelsAsync(inValue);
        }

        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelListResponse Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort.GetSecurityLevelList(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelListRequest request) {
            return base.Channel.GetSecurityLevelList(request);
        }

        /// <remarks/>
        public string GetSecurityLevelList(int Limit, string StartReference, out Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel[] SecurityLevel) {
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelListRequest inValue = new Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelListResponse retVal = ((Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort)(this)).GetSecurityLevelList(inValue);
            SecurityLevel = retVal.SecurityLevel;
            return retVal.NextStartReference;
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelListResponse> GetSecurityLevelListAsync(Quasaren.Net.Onvif.authenticationbehavior.GetSecurityLevelListRequest request) {
            return base.Channel.GetSecurityLevelListAsync(request);
        }

        /// <remarks/>
        public string CreateSecurityLevel(Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel SecurityLevel) {
            return base.Channel.CreateSecurityLevel(SecurityLevel);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<string> CreateSecurityLevelAsync(Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel SecurityLevel) {
            return base.Channel.CreateSecurityLevelAsync(SecurityLevel);
        }

        /// <remarks/>
        public void SetSecurityLevel(Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel SecurityLevel) {
            base.Channel.SetSecurityLevel(SecurityLevel);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task SetSecurityLevelAsync(Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel SecurityLevel) {
            return base.Channel.SetSecurityLevelAsync(SecurityLevel);
        }

        /// <remarks/>
        public void ModifySecurityLevel(Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel SecurityLevel) {
            base.Channel.ModifySecurityLevel(SecurityLevel);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task ModifySecurityLevelAsync(Quasaren.Net.Onvif.authenticationbehavior.SecurityLevel SecurityLevel) {
            return base.Channel.ModifySecurityLevelAsync(SecurityLevel);
        }

        /// <remarks/>
        public void DeleteSecurityLevel(string Token) {
            base.Channel.DeleteSecurityLevel(Token);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task DeleteSecurityLevelAsync(string Token) {
            return base.Channel.DeleteSecurityLevelAsync(Token);
        }

        /// <remarks/>
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }

}
