namespace Quasaren.Net.Onvif.authenticationbehavior {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfoList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        
        public GetAuthenticationProfileInfoListRequest() {
        }
        
        public GetAuthenticationProfileInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfileInfo")]
        public AuthenticationProfileInfo[] AuthenticationProfileInfo;
        
        public GetAuthenticationProfileInfoListResponse() {
        }
        
        public GetAuthenticationProfileInfoListResponse(string NextStartReference, AuthenticationProfileInfo[] AuthenticationProfileInfo) {
            this.NextStartReference = NextStartReference;
            this.AuthenticationProfileInfo = AuthenticationProfileInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfo", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetAuthenticationProfileInfoRequest() {
        }
        
        public GetAuthenticationProfileInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfileInfo")]
        public AuthenticationProfileInfo[] AuthenticationProfileInfo;
        
        public GetAuthenticationProfileInfoResponse() {
        }
        
        public GetAuthenticationProfileInfoResponse(AuthenticationProfileInfo[] AuthenticationProfileInfo) {
            this.AuthenticationProfileInfo = AuthenticationProfileInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        
        public GetAuthenticationProfileListRequest() {
        }
        
        public GetAuthenticationProfileListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfileListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfileListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfile")]
        public AuthenticationProfile[] AuthenticationProfile;
        
        public GetAuthenticationProfileListResponse() {
        }
        
        public GetAuthenticationProfileListResponse(string NextStartReference, AuthenticationProfile[] AuthenticationProfile) {
            this.NextStartReference = NextStartReference;
            this.AuthenticationProfile = AuthenticationProfile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfiles", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetAuthenticationProfilesRequest() {
        }
        
        public GetAuthenticationProfilesRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticationProfilesResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetAuthenticationProfilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationProfile")]
        public AuthenticationProfile[] AuthenticationProfile;
        
        public GetAuthenticationProfilesResponse() {
        }
        
        public GetAuthenticationProfilesResponse(AuthenticationProfile[] AuthenticationProfile) {
            this.AuthenticationProfile = AuthenticationProfile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfoList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        
        public GetSecurityLevelInfoListRequest() {
        }
        
        public GetSecurityLevelInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevelInfo")]
        public SecurityLevelInfo[] SecurityLevelInfo;
        
        public GetSecurityLevelInfoListResponse() {
        }
        
        public GetSecurityLevelInfoListResponse(string NextStartReference, SecurityLevelInfo[] SecurityLevelInfo) {
            this.NextStartReference = NextStartReference;
            this.SecurityLevelInfo = SecurityLevelInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfo", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetSecurityLevelInfoRequest() {
        }
        
        public GetSecurityLevelInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevelInfo")]
        public SecurityLevelInfo[] SecurityLevelInfo;
        
        public GetSecurityLevelInfoResponse() {
        }
        
        public GetSecurityLevelInfoResponse(SecurityLevelInfo[] SecurityLevelInfo) {
            this.SecurityLevelInfo = SecurityLevelInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelList", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        public string StartReference;
        
        public GetSecurityLevelListRequest() {
        }
        
        public GetSecurityLevelListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelListResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevel")]
        public SecurityLevel[] SecurityLevel;
        
        public GetSecurityLevelListResponse() {
        }
        
        public GetSecurityLevelListResponse(string NextStartReference, SecurityLevel[] SecurityLevel) {
            this.NextStartReference = NextStartReference;
            this.SecurityLevel = SecurityLevel;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevels", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetSecurityLevelsRequest() {
        }
        
        public GetSecurityLevelsRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSecurityLevelsResponse", WrapperNamespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", IsWrapped=true)]
    public partial class GetSecurityLevelsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevel")]
        public SecurityLevel[] SecurityLevel;
        
        public GetSecurityLevelsResponse() {
        }
        
        public GetSecurityLevelsResponse(SecurityLevel[] SecurityLevel) {
            this.SecurityLevel = SecurityLevel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/pacs")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticationProfileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticationProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityLevelInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityLevel))]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticationProfile))]
    public partial class AuthenticationProfileInfo : DataEntity {
        
        private string nameField;
        
        private string descriptionField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class AuthenticationProfile : AuthenticationProfileInfo {
        
        private string defaultSecurityLevelTokenField;
        
        private AuthenticationPolicy[] authenticationPolicyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DefaultSecurityLevelToken {
            get {
                return this.defaultSecurityLevelTokenField;
            }
            set {
                this.defaultSecurityLevelTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationPolicy", Order=1)]
        public AuthenticationPolicy[] AuthenticationPolicy {
            get {
                return this.authenticationPolicyField;
            }
            set {
                this.authenticationPolicyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class AuthenticationPolicy {
        
        private string scheduleTokenField;
        
        private SecurityLevelConstraint[] securityLevelConstraintField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ScheduleToken {
            get {
                return this.scheduleTokenField;
            }
            set {
                this.scheduleTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SecurityLevelConstraint", Order=1)]
        public SecurityLevelConstraint[] SecurityLevelConstraint {
            get {
                return this.securityLevelConstraintField;
            }
            set {
                this.securityLevelConstraintField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class SecurityLevelConstraint {
        
        private bool activeRegularScheduleField;
        
        private bool activeSpecialDayScheduleField;
        
        private string authenticationModeField;
        
        private string securityLevelTokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ActiveRegularSchedule {
            get {
                return this.activeRegularScheduleField;
            }
            set {
                this.activeRegularScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ActiveSpecialDaySchedule {
            get {
                return this.activeSpecialDayScheduleField;
            }
            set {
                this.activeSpecialDayScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AuthenticationMode {
            get {
                return this.authenticationModeField;
            }
            set {
                this.authenticationModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SecurityLevelToken {
            get {
                return this.securityLevelTokenField;
            }
            set {
                this.securityLevelTokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityLevel))]
    public partial class SecurityLevelInfo : DataEntity {
        
        private string nameField;
        
        private int priorityField;
        
        private string descriptionField;
        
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
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class SecurityLevel : SecurityLevelInfo {
        
        private RecognitionGroup[] recognitionGroupField;
        
        [System.Xml.Serialization.XmlElementAttribute("RecognitionGroup", Order=0)]
        public RecognitionGroup[] RecognitionGroup {
            get {
                return this.recognitionGroupField;
            }
            set {
                this.recognitionGroupField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class RecognitionMethodExtension {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public partial class RecognitionGroupExtension {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
