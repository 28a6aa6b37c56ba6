namespace Quasaren.Net.Onvif.authenticationbehavior {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl", ConfigurationName="Quasaren.Net.Onvif.authenticationbehavior.AuthenticationBehaviorPort")]
    public interface AuthenticationBehaviorPort
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        ServiceCapabilities GetServiceCapabilities();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AuthenticationProfileInfo")]
        GetAuthenticationProfileInfoResponse GetAuthenticationProfileInfo(GetAuthenticationProfileInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfileInfoResponse> GetAuthenticationProfileInfoAsync(GetAuthenticationProfileInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetAuthenticationProfileInfoListResponse GetAuthenticationProfileInfoList(GetAuthenticationProfileInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfileInfoListResponse> GetAuthenticationProfileInfoListAsync(GetAuthenticationProfileInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AuthenticationProfile")]
        GetAuthenticationProfilesResponse GetAuthenticationProfiles(GetAuthenticationProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfiles", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfilesResponse> GetAuthenticationProfilesAsync(GetAuthenticationProfilesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetAuthenticationProfileListResponse GetAuthenticationProfileList(GetAuthenticationProfileListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetAuthenticationProfileList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthenticationProfileListResponse> GetAuthenticationProfileListAsync(GetAuthenticationProfileListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateAuthenticationProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        string CreateAuthenticationProfile(AuthenticationProfile AuthenticationProfile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateAuthenticationProfile", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        System.Threading.Tasks.Task<string> CreateAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetAuthenticationProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void SetAuthenticationProfile(AuthenticationProfile AuthenticationProfile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetAuthenticationProfile", ReplyAction="*")]
        System.Threading.Tasks.Task SetAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifyAuthenticationProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void ModifyAuthenticationProfile(AuthenticationProfile AuthenticationProfile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifyAuthenticationProfile", ReplyAction="*")]
        System.Threading.Tasks.Task ModifyAuthenticationProfileAsync(AuthenticationProfile AuthenticationProfile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteAuthenticationProfile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void DeleteAuthenticationProfile(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteAuthenticationProfile", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteAuthenticationProfileAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SecurityLevelInfo")]
        GetSecurityLevelInfoResponse GetSecurityLevelInfo(GetSecurityLevelInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelInfoResponse> GetSecurityLevelInfoAsync(GetSecurityLevelInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSecurityLevelInfoListResponse GetSecurityLevelInfoList(GetSecurityLevelInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelInfoListResponse> GetSecurityLevelInfoListAsync(GetSecurityLevelInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevels", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SecurityLevel")]
        GetSecurityLevelsResponse GetSecurityLevels(GetSecurityLevelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevels", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelsResponse> GetSecurityLevelsAsync(GetSecurityLevelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSecurityLevelListResponse GetSecurityLevelList(GetSecurityLevelListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/GetSecurityLevelList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSecurityLevelListResponse> GetSecurityLevelListAsync(GetSecurityLevelListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateSecurityLevel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        string CreateSecurityLevel(SecurityLevel SecurityLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/CreateSecurityLevel", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        System.Threading.Tasks.Task<string> CreateSecurityLevelAsync(SecurityLevel SecurityLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetSecurityLevel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void SetSecurityLevel(SecurityLevel SecurityLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/SetSecurityLevel", ReplyAction="*")]
        System.Threading.Tasks.Task SetSecurityLevelAsync(SecurityLevel SecurityLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifySecurityLevel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void ModifySecurityLevel(SecurityLevel SecurityLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/ModifySecurityLevel", ReplyAction="*")]
        System.Threading.Tasks.Task ModifySecurityLevelAsync(SecurityLevel SecurityLevel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteSecurityLevel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void DeleteSecurityLevel(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/authenticationbehavior/wsdl/DeleteSecurityLevel", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteSecurityLevelAsync(string Token);
    }
}
