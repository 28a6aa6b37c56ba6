namespace Quasaren.Net.Onvif.devicemgmt {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/device/wsdl", ConfigurationName="Quasaren.Net.Onvif.devicemgmt.Device")]
    public interface Device {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetServices", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetServicesResponse GetServices(Quasaren.Net.Onvif.devicemgmt.GetServicesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetServices", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetServicesResponse> GetServicesAsync(Quasaren.Net.Onvif.devicemgmt.GetServicesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        Quasaren.Net.Onvif.devicemgmt.DeviceServiceCapabilities GetServiceCapabilities();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeviceServiceCapabilities> GetServiceCapabilitiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDeviceInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationResponse GetDeviceInformation(Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDeviceInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationResponse> GetDeviceInformationAsync(Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetSystemDateAndTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetSystemDateAndTime(Quasaren.Net.Onvif.devicemgmt.SetDateTimeType DateTimeType, bool DaylightSavings, Quasaren.Net.Onvif.devicemgmt.TimeZone TimeZone, Quasaren.Net.Onvif.devicemgmt.DateTime UTCDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetSystemDateAndTime", ReplyAction="*")]
        System.Threading.Tasks.Task SetSystemDateAndTimeAsync(Quasaren.Net.Onvif.devicemgmt.SetDateTimeType DateTimeType, bool DaylightSavings, Quasaren.Net.Onvif.devicemgmt.TimeZone TimeZone, Quasaren.Net.Onvif.devicemgmt.DateTime UTCDateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SystemDateAndTime")]
        Quasaren.Net.Onvif.devicemgmt.SystemDateTime GetSystemDateAndTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SystemDateAndTime")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SystemDateTime> GetSystemDateAndTimeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetSystemFactoryDefault", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetSystemFactoryDefault(Quasaren.Net.Onvif.devicemgmt.FactoryDefaultType FactoryDefault);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetSystemFactoryDefault", ReplyAction="*")]
        System.Threading.Tasks.Task SetSystemFactoryDefaultAsync(Quasaren.Net.Onvif.devicemgmt.FactoryDefaultType FactoryDefault);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/UpgradeSystemFirmware", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        string UpgradeSystemFirmware(Quasaren.Net.Onvif.devicemgmt.AttachmentData Firmware);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/UpgradeSystemFirmware", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        System.Threading.Tasks.Task<string> UpgradeSystemFirmwareAsync(Quasaren.Net.Onvif.devicemgmt.AttachmentData Firmware);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SystemReboot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        string SystemReboot();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SystemReboot", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        System.Threading.Tasks.Task<string> SystemRebootAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/RestoreSystem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.RestoreSystemResponse RestoreSystem(Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/RestoreSystem", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.RestoreSystemResponse> RestoreSystemAsync(Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemBackup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetSystemBackupResponse GetSystemBackup(Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemBackup", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetSystemBackupResponse> GetSystemBackupAsync(Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SystemLog")]
        Quasaren.Net.Onvif.devicemgmt.SystemLog GetSystemLog(Quasaren.Net.Onvif.devicemgmt.SystemLogType LogType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemLog", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SystemLog")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SystemLog> GetSystemLogAsync(Quasaren.Net.Onvif.devicemgmt.SystemLogType LogType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemSupportInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportInformation")]
        Quasaren.Net.Onvif.devicemgmt.SupportInformation GetSystemSupportInformation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemSupportInformation", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportInformation")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SupportInformation> GetSystemSupportInformationAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetScopes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetScopesResponse GetScopes(Quasaren.Net.Onvif.devicemgmt.GetScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetScopes", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetScopesResponse> GetScopesAsync(Quasaren.Net.Onvif.devicemgmt.GetScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetScopes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetScopesResponse SetScopes(Quasaren.Net.Onvif.devicemgmt.SetScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetScopes", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetScopesResponse> SetScopesAsync(Quasaren.Net.Onvif.devicemgmt.SetScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/AddScopes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.AddScopesResponse AddScopes(Quasaren.Net.Onvif.devicemgmt.AddScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/AddScopes", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.AddScopesResponse> AddScopesAsync(Quasaren.Net.Onvif.devicemgmt.AddScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/RemoveScopes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.RemoveScopesResponse RemoveScopes(Quasaren.Net.Onvif.devicemgmt.RemoveScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/RemoveScopes", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.RemoveScopesResponse> RemoveScopesAsync(Quasaren.Net.Onvif.devicemgmt.RemoveScopesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDiscoveryMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DiscoveryMode")]
        Quasaren.Net.Onvif.devicemgmt.DiscoveryMode GetDiscoveryMode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDiscoveryMode", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DiscoveryMode")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DiscoveryMode> GetDiscoveryModeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDiscoveryMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetDiscoveryMode(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode DiscoveryMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDiscoveryMode", ReplyAction="*")]
        System.Threading.Tasks.Task SetDiscoveryModeAsync(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode DiscoveryMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetRemoteDiscoveryMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RemoteDiscoveryMode")]
        Quasaren.Net.Onvif.devicemgmt.DiscoveryMode GetRemoteDiscoveryMode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetRemoteDiscoveryMode", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RemoteDiscoveryMode")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DiscoveryMode> GetRemoteDiscoveryModeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRemoteDiscoveryMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRemoteDiscoveryMode(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode RemoteDiscoveryMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRemoteDiscoveryMode", ReplyAction="*")]
        System.Threading.Tasks.Task SetRemoteDiscoveryModeAsync(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode RemoteDiscoveryMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDPAddresses", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetDPAddressesResponse GetDPAddresses(Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDPAddresses", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDPAddressesResponse> GetDPAddressesAsync(Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDPAddresses", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetDPAddressesResponse SetDPAddresses(Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDPAddresses", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDPAddressesResponse> SetDPAddressesAsync(Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetEndpointReference", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceResponse GetEndpointReference(Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetEndpointReference", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceResponse> GetEndpointReferenceAsync(Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetRemoteUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RemoteUser")]
        Quasaren.Net.Onvif.devicemgmt.RemoteUser GetRemoteUser();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetRemoteUser", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RemoteUser")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.RemoteUser> GetRemoteUserAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRemoteUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRemoteUser(Quasaren.Net.Onvif.devicemgmt.RemoteUser RemoteUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRemoteUser", ReplyAction="*")]
        System.Threading.Tasks.Task SetRemoteUserAsync(Quasaren.Net.Onvif.devicemgmt.RemoteUser RemoteUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetUsers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetUsersResponse GetUsers(Quasaren.Net.Onvif.devicemgmt.GetUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetUsers", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetUsersResponse> GetUsersAsync(Quasaren.Net.Onvif.devicemgmt.GetUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateUsers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.CreateUsersResponse CreateUsers(Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateUsers", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.CreateUsersResponse> CreateUsersAsync(Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteUsers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.DeleteUsersResponse DeleteUsers(Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteUsers", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteUsersResponse> DeleteUsersAsync(Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetUserResponse SetUser(Quasaren.Net.Onvif.devicemgmt.SetUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetUser", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetUserResponse> SetUserAsync(Quasaren.Net.Onvif.devicemgmt.SetUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetWsdlUrl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlResponse GetWsdlUrl(Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetWsdlUrl", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlResponse> GetWsdlUrlAsync(Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesResponse GetCapabilities(Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCapabilities", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesResponse> GetCapabilitiesAsync(Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetHostname", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="HostnameInformation")]
        Quasaren.Net.Onvif.devicemgmt.HostnameInformation GetHostname();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetHostname", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="HostnameInformation")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.HostnameInformation> GetHostnameAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetHostname", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetHostnameResponse SetHostname(Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetHostname", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetHostnameResponse> SetHostnameAsync(Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetHostnameFromDHCP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RebootNeeded")]
        bool SetHostnameFromDHCP(bool FromDHCP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetHostnameFromDHCP", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RebootNeeded")]
        System.Threading.Tasks.Task<bool> SetHostnameFromDHCPAsync(bool FromDHCP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDNS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DNSInformation")]
        Quasaren.Net.Onvif.devicemgmt.DNSInformation GetDNS();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDNS", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DNSInformation")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DNSInformation> GetDNSAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDNS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetDNSResponse SetDNS(Quasaren.Net.Onvif.devicemgmt.SetDNSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDNS", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDNSResponse> SetDNSAsync(Quasaren.Net.Onvif.devicemgmt.SetDNSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNTP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="NTPInformation")]
        Quasaren.Net.Onvif.devicemgmt.NTPInformation GetNTP();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNTP", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="NTPInformation")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.NTPInformation> GetNTPAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNTP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetNTPResponse SetNTP(Quasaren.Net.Onvif.devicemgmt.SetNTPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNTP", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNTPResponse> SetNTPAsync(Quasaren.Net.Onvif.devicemgmt.SetNTPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDynamicDNS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DynamicDNSInformation")]
        Quasaren.Net.Onvif.devicemgmt.DynamicDNSInformation GetDynamicDNS();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDynamicDNS", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="DynamicDNSInformation")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DynamicDNSInformation> GetDynamicDNSAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDynamicDNS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSResponse SetDynamicDNS(Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDynamicDNS", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSResponse> SetDynamicDNSAsync(Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNetworkInterfaces", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesResponse GetNetworkInterfaces(Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNetworkInterfaces", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesResponse> GetNetworkInterfacesAsync(Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNetworkInterfaces", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RebootNeeded")]
        bool SetNetworkInterfaces(string InterfaceToken, Quasaren.Net.Onvif.devicemgmt.NetworkInterfaceSetConfiguration NetworkInterface);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNetworkInterfaces", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="RebootNeeded")]
        System.Threading.Tasks.Task<bool> SetNetworkInterfacesAsync(string InterfaceToken, Quasaren.Net.Onvif.devicemgmt.NetworkInterfaceSetConfiguration NetworkInterface);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNetworkProtocols", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsResponse GetNetworkProtocols(Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNetworkProtocols", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsResponse> GetNetworkProtocolsAsync(Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNetworkProtocols", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsResponse SetNetworkProtocols(Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNetworkProtocols", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNetworkDefaultGateway", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="NetworkGateway")]
        Quasaren.Net.Onvif.devicemgmt.NetworkGateway GetNetworkDefaultGateway();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetNetworkDefaultGateway", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="NetworkGateway")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.NetworkGateway> GetNetworkDefaultGatewayAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNetworkDefaultGateway", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayResponse SetNetworkDefaultGateway(Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetNetworkDefaultGateway", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetZeroConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ZeroConfiguration")]
        Quasaren.Net.Onvif.devicemgmt.NetworkZeroConfiguration GetZeroConfiguration();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetZeroConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ZeroConfiguration")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.NetworkZeroConfiguration> GetZeroConfigurationAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetZeroConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetZeroConfiguration(string InterfaceToken, bool Enabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetZeroConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task SetZeroConfigurationAsync(string InterfaceToken, bool Enabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetIPAddressFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IPAddressFilter")]
        Quasaren.Net.Onvif.devicemgmt.IPAddressFilter GetIPAddressFilter();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetIPAddressFilter", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="IPAddressFilter")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.IPAddressFilter> GetIPAddressFilterAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetIPAddressFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetIPAddressFilter(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetIPAddressFilter", ReplyAction="*")]
        System.Threading.Tasks.Task SetIPAddressFilterAsync(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/AddIPAddressFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void AddIPAddressFilter(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/AddIPAddressFilter", ReplyAction="*")]
        System.Threading.Tasks.Task AddIPAddressFilterAsync(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/RemoveIPAddressFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveIPAddressFilter(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/RemoveIPAddressFilter", ReplyAction="*")]
        System.Threading.Tasks.Task RemoveIPAddressFilterAsync(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetAccessPolicy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="PolicyFile")]
        Quasaren.Net.Onvif.devicemgmt.BinaryData GetAccessPolicy();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetAccessPolicy", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="PolicyFile")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.BinaryData> GetAccessPolicyAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetAccessPolicy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetAccessPolicy(Quasaren.Net.Onvif.devicemgmt.BinaryData PolicyFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetAccessPolicy", ReplyAction="*")]
        System.Threading.Tasks.Task SetAccessPolicyAsync(Quasaren.Net.Onvif.devicemgmt.BinaryData PolicyFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateCertificate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.CreateCertificateResponse CreateCertificate(Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateCertificate", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.CreateCertificateResponse> CreateCertificateAsync(Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCertificates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetCertificatesResponse GetCertificates(Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCertificates", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificatesResponse> GetCertificatesAsync(Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCertificatesStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusResponse GetCertificatesStatus(Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCertificatesStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusResponse> GetCertificatesStatusAsync(Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetCertificatesStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusResponse SetCertificatesStatus(Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetCertificatesStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusResponse> SetCertificatesStatusAsync(Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteCertificates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesResponse DeleteCertificates(Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteCertificates", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesResponse> DeleteCertificatesAsync(Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetPkcs10Request", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestResponse GetPkcs10Request(Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetPkcs10Request", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestResponse> GetPkcs10RequestAsync(Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/LoadCertificates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.LoadCertificatesResponse LoadCertificates(Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/LoadCertificates", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCertificatesResponse> LoadCertificatesAsync(Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetClientCertificateMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Enabled")]
        bool GetClientCertificateMode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetClientCertificateMode", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Enabled")]
        System.Threading.Tasks.Task<bool> GetClientCertificateModeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetClientCertificateMode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetClientCertificateMode(bool Enabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetClientCertificateMode", ReplyAction="*")]
        System.Threading.Tasks.Task SetClientCertificateModeAsync(bool Enabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetRelayOutputs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsResponse GetRelayOutputs(Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetRelayOutputs", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsResponse> GetRelayOutputsAsync(Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRelayOutputSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRelayOutputSettings(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayOutputSettings Properties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRelayOutputSettings", ReplyAction="*")]
        System.Threading.Tasks.Task SetRelayOutputSettingsAsync(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayOutputSettings Properties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRelayOutputState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetRelayOutputState(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayLogicalState LogicalState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetRelayOutputState", ReplyAction="*")]
        System.Threading.Tasks.Task SetRelayOutputStateAsync(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayLogicalState LogicalState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SendAuxiliaryCommand", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AuxiliaryCommandResponse")]
        string SendAuxiliaryCommand(string AuxiliaryCommand);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SendAuxiliaryCommand", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AuxiliaryCommandResponse")]
        System.Threading.Tasks.Task<string> SendAuxiliaryCommandAsync(string AuxiliaryCommand);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCACertificates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetCACertificatesResponse GetCACertificates(Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCACertificates", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCACertificatesResponse> GetCACertificatesAsync(Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/LoadCertificateWithPrivateKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyResponse LoadCertificateWithPrivateKey(Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/LoadCertificateWithPrivateKey", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCertificateInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationResponse GetCertificateInformation(Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetCertificateInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationResponse> GetCertificateInformationAsync(Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/LoadCACertificates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesResponse LoadCACertificates(Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/LoadCACertificates", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesResponse> LoadCACertificatesAsync(Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateDot1XConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateDot1XConfiguration(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateDot1XConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task CreateDot1XConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDot1XConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetDot1XConfiguration(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetDot1XConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task SetDot1XConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot1XConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Dot1XConfiguration")]
        Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration GetDot1XConfiguration(string Dot1XConfigurationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot1XConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Dot1XConfiguration")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration> GetDot1XConfigurationAsync(string Dot1XConfigurationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot1XConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsResponse GetDot1XConfigurations(Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot1XConfigurations", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync(Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteDot1XConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationResponse DeleteDot1XConfiguration(Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteDot1XConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot11Capabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesResponse GetDot11Capabilities(Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot11Capabilities", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot11Status", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Status")]
        Quasaren.Net.Onvif.devicemgmt.Dot11Status GetDot11Status(string InterfaceToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetDot11Status", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Status")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.Dot11Status> GetDot11StatusAsync(string InterfaceToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/ScanAvailableDot11Networks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksResponse ScanAvailableDot11Networks(Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/ScanAvailableDot11Networks", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemUris", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetSystemUrisResponse GetSystemUris(Quasaren.Net.Onvif.devicemgmt.GetSystemUrisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetSystemUris", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetSystemUrisResponse> GetSystemUrisAsync(Quasaren.Net.Onvif.devicemgmt.GetSystemUrisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/StartFirmwareUpgrade", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeResponse StartFirmwareUpgrade(Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/StartFirmwareUpgrade", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/StartSystemRestore", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreResponse StartSystemRestore(Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/StartSystemRestore", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreResponse> StartSystemRestoreAsync(Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetStorageConfigurations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsResponse GetStorageConfigurations(Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetStorageConfigurations", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsResponse> GetStorageConfigurationsAsync(Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateStorageConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        string CreateStorageConfiguration(Quasaren.Net.Onvif.devicemgmt.StorageConfigurationData StorageConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/CreateStorageConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        System.Threading.Tasks.Task<string> CreateStorageConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.StorageConfigurationData StorageConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetStorageConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="StorageConfiguration")]
        Quasaren.Net.Onvif.devicemgmt.StorageConfiguration GetStorageConfiguration(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetStorageConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="StorageConfiguration")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.StorageConfiguration> GetStorageConfigurationAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetStorageConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetStorageConfiguration(Quasaren.Net.Onvif.devicemgmt.StorageConfiguration StorageConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetStorageConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task SetStorageConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.StorageConfiguration StorageConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteStorageConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteStorageConfiguration(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteStorageConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteStorageConfigurationAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetGeoLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.GetGeoLocationResponse GetGeoLocation(Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/GetGeoLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetGeoLocationResponse> GetGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetGeoLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.SetGeoLocationResponse SetGeoLocation(Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/SetGeoLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetGeoLocationResponse> SetGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteGeoLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationResponse DeleteGeoLocation(Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/device/wsdl/DeleteGeoLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationResponse> DeleteGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest request);
    }
}
