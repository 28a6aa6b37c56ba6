namespace Quasaren.Net.Onvif.devicemgmt {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public class DeviceClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.devicemgmt.Device>, Quasaren.Net.Onvif.devicemgmt.Device {
        
        public DeviceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetServicesResponse Device.GetServices(Quasaren.Net.Onvif.devicemgmt.GetServicesRequest request) {
            return base.Channel.GetServices(request);
        }
        
        public Service[] GetServices(bool IncludeCapability) {
            Quasaren.Net.Onvif.devicemgmt.GetServicesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetServicesRequest();
            inValue.IncludeCapability = IncludeCapability;
            Quasaren.Net.Onvif.devicemgmt.GetServicesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetServices(inValue);
            return retVal.Service;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetServicesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetServicesAsync(Quasaren.Net.Onvif.devicemgmt.GetServicesRequest request) {
            return base.Channel.GetServicesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetServicesResponse> GetServicesAsync(bool IncludeCapability) {
            Quasaren.Net.Onvif.devicemgmt.GetServicesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetServicesRequest();
            inValue.IncludeCapability = IncludeCapability;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetServicesAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.DeviceServiceCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeviceServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationResponse Device.GetDeviceInformation(Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationRequest request) {
            return base.Channel.GetDeviceInformation(request);
        }
        
        public string GetDeviceInformation(out string Model, out string FirmwareVersion, out string SerialNumber, out string HardwareId) {
            Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationRequest();
            Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetDeviceInformation(inValue);
            Model = retVal.Model;
            FirmwareVersion = retVal.FirmwareVersion;
            SerialNumber = retVal.SerialNumber;
            HardwareId = retVal.HardwareId;
            return retVal.Manufacturer;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationResponse> GetDeviceInformationAsync(Quasaren.Net.Onvif.devicemgmt.GetDeviceInformationRequest request) {
            return base.Channel.GetDeviceInformationAsync(request);
        }
        
        public void SetSystemDateAndTime(Quasaren.Net.Onvif.devicemgmt.SetDateTimeType DateTimeType, bool DaylightSavings, Quasaren.Net.Onvif.devicemgmt.TimeZone TimeZone, Quasaren.Net.Onvif.devicemgmt.DateTime UTCDateTime) {
            base.Channel.SetSystemDateAndTime(DateTimeType, DaylightSavings, TimeZone, UTCDateTime);
        }
        
        public System.Threading.Tasks.Task SetSystemDateAndTimeAsync(Quasaren.Net.Onvif.devicemgmt.SetDateTimeType DateTimeType, bool DaylightSavings, Quasaren.Net.Onvif.devicemgmt.TimeZone TimeZone, Quasaren.Net.Onvif.devicemgmt.DateTime UTCDateTime) {
            return base.Channel.SetSystemDateAndTimeAsync(DateTimeType, DaylightSavings, TimeZone, UTCDateTime);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.SystemDateTime GetSystemDateAndTime() {
            return base.Channel.GetSystemDateAndTime();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SystemDateTime> GetSystemDateAndTimeAsync() {
            return base.Channel.GetSystemDateAndTimeAsync();
        }
        
        public void SetSystemFactoryDefault(Quasaren.Net.Onvif.devicemgmt.FactoryDefaultType FactoryDefault) {
            base.Channel.SetSystemFactoryDefault(FactoryDefault);
        }
        
        public System.Threading.Tasks.Task SetSystemFactoryDefaultAsync(Quasaren.Net.Onvif.devicemgmt.FactoryDefaultType FactoryDefault) {
            return base.Channel.SetSystemFactoryDefaultAsync(FactoryDefault);
        }
        
        public string UpgradeSystemFirmware(Quasaren.Net.Onvif.devicemgmt.AttachmentData Firmware) {
            return base.Channel.UpgradeSystemFirmware(Firmware);
        }
        
        public System.Threading.Tasks.Task<string> UpgradeSystemFirmwareAsync(Quasaren.Net.Onvif.devicemgmt.AttachmentData Firmware) {
            return base.Channel.UpgradeSystemFirmwareAsync(Firmware);
        }
        
        public string SystemReboot() {
            return base.Channel.SystemReboot();
        }
        
        public System.Threading.Tasks.Task<string> SystemRebootAsync() {
            return base.Channel.SystemRebootAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.RestoreSystemResponse Device.RestoreSystem(Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest request) {
            return base.Channel.RestoreSystem(request);
        }
        
        public void RestoreSystem(Quasaren.Net.Onvif.devicemgmt.BackupFile[] BackupFiles) {
            Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest inValue = new Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest();
            inValue.BackupFiles = BackupFiles;
            Quasaren.Net.Onvif.devicemgmt.RestoreSystemResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).RestoreSystem(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.RestoreSystemResponse> Quasaren.Net.Onvif.devicemgmt.Device.RestoreSystemAsync(Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest request) {
            return base.Channel.RestoreSystemAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.RestoreSystemResponse> RestoreSystemAsync(Quasaren.Net.Onvif.devicemgmt.BackupFile[] BackupFiles) {
            Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest inValue = new Quasaren.Net.Onvif.devicemgmt.RestoreSystemRequest();
            inValue.BackupFiles = BackupFiles;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).RestoreSystemAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetSystemBackupResponse Device.GetSystemBackup(Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest request) {
            return base.Channel.GetSystemBackup(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.BackupFile[] GetSystemBackup() {
            Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest();
            Quasaren.Net.Onvif.devicemgmt.GetSystemBackupResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetSystemBackup(inValue);
            return retVal.BackupFiles;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetSystemBackupResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetSystemBackupAsync(Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest request) {
            return base.Channel.GetSystemBackupAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetSystemBackupResponse> GetSystemBackupAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetSystemBackupRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetSystemBackupAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.SystemLog GetSystemLog(Quasaren.Net.Onvif.devicemgmt.SystemLogType LogType) {
            return base.Channel.GetSystemLog(LogType);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SystemLog> GetSystemLogAsync(Quasaren.Net.Onvif.devicemgmt.SystemLogType LogType) {
            return base.Channel.GetSystemLogAsync(LogType);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.SupportInformation GetSystemSupportInformation() {
            return base.Channel.GetSystemSupportInformation();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SupportInformation> GetSystemSupportInformationAsync() {
            return base.Channel.GetSystemSupportInformationAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetScopesResponse Device.GetScopes(Quasaren.Net.Onvif.devicemgmt.GetScopesRequest request) {
            return base.Channel.GetScopes(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Scope[] GetScopes() {
            Quasaren.Net.Onvif.devicemgmt.GetScopesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetScopesRequest();
            Quasaren.Net.Onvif.devicemgmt.GetScopesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetScopes(inValue);
            return retVal.Scopes;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetScopesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetScopesAsync(Quasaren.Net.Onvif.devicemgmt.GetScopesRequest request) {
            return base.Channel.GetScopesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetScopesResponse> GetScopesAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetScopesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetScopesRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetScopesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetScopesResponse Device.SetScopes(Quasaren.Net.Onvif.devicemgmt.SetScopesRequest request) {
            return base.Channel.SetScopes(request);
        }
        
        public void SetScopes(string[] Scopes) {
            Quasaren.Net.Onvif.devicemgmt.SetScopesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetScopesRequest();
            inValue.Scopes = Scopes;
            Quasaren.Net.Onvif.devicemgmt.SetScopesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetScopes(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetScopesResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetScopesAsync(Quasaren.Net.Onvif.devicemgmt.SetScopesRequest request) {
            return base.Channel.SetScopesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetScopesResponse> SetScopesAsync(string[] Scopes) {
            Quasaren.Net.Onvif.devicemgmt.SetScopesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetScopesRequest();
            inValue.Scopes = Scopes;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetScopesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.AddScopesResponse Device.AddScopes(Quasaren.Net.Onvif.devicemgmt.AddScopesRequest request) {
            return base.Channel.AddScopes(request);
        }
        
        public void AddScopes(string[] ScopeItem) {
            Quasaren.Net.Onvif.devicemgmt.AddScopesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.AddScopesRequest();
            inValue.ScopeItem = ScopeItem;
            Quasaren.Net.Onvif.devicemgmt.AddScopesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).AddScopes(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.AddScopesResponse> Quasaren.Net.Onvif.devicemgmt.Device.AddScopesAsync(Quasaren.Net.Onvif.devicemgmt.AddScopesRequest request) {
            return base.Channel.AddScopesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.AddScopesResponse> AddScopesAsync(string[] ScopeItem) {
            Quasaren.Net.Onvif.devicemgmt.AddScopesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.AddScopesRequest();
            inValue.ScopeItem = ScopeItem;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).AddScopesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.RemoveScopesResponse Device.RemoveScopes(Quasaren.Net.Onvif.devicemgmt.RemoveScopesRequest request) {
            return base.Channel.RemoveScopes(request);
        }
        
        public void RemoveScopes(ref string[] ScopeItem) {
            Quasaren.Net.Onvif.devicemgmt.RemoveScopesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.RemoveScopesRequest();
            inValue.ScopeItem = ScopeItem;
            Quasaren.Net.Onvif.devicemgmt.RemoveScopesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).RemoveScopes(inValue);
            ScopeItem = retVal.ScopeItem;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.RemoveScopesResponse> RemoveScopesAsync(Quasaren.Net.Onvif.devicemgmt.RemoveScopesRequest request) {
            return base.Channel.RemoveScopesAsync(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.DiscoveryMode GetDiscoveryMode() {
            return base.Channel.GetDiscoveryMode();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DiscoveryMode> GetDiscoveryModeAsync() {
            return base.Channel.GetDiscoveryModeAsync();
        }
        
        public void SetDiscoveryMode(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode DiscoveryMode) {
            base.Channel.SetDiscoveryMode(DiscoveryMode);
        }
        
        public System.Threading.Tasks.Task SetDiscoveryModeAsync(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode DiscoveryMode) {
            return base.Channel.SetDiscoveryModeAsync(DiscoveryMode);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.DiscoveryMode GetRemoteDiscoveryMode() {
            return base.Channel.GetRemoteDiscoveryMode();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DiscoveryMode> GetRemoteDiscoveryModeAsync() {
            return base.Channel.GetRemoteDiscoveryModeAsync();
        }
        
        public void SetRemoteDiscoveryMode(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode RemoteDiscoveryMode) {
            base.Channel.SetRemoteDiscoveryMode(RemoteDiscoveryMode);
        }
        
        public System.Threading.Tasks.Task SetRemoteDiscoveryModeAsync(Quasaren.Net.Onvif.devicemgmt.DiscoveryMode RemoteDiscoveryMode) {
            return base.Channel.SetRemoteDiscoveryModeAsync(RemoteDiscoveryMode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetDPAddressesResponse Device.GetDPAddresses(Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest request) {
            return base.Channel.GetDPAddresses(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.NetworkHost[] GetDPAddresses() {
            Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest();
            Quasaren.Net.Onvif.devicemgmt.GetDPAddressesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetDPAddresses(inValue);
            return retVal.DPAddress;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDPAddressesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetDPAddressesAsync(Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest request) {
            return base.Channel.GetDPAddressesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDPAddressesResponse> GetDPAddressesAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetDPAddressesRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetDPAddressesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetDPAddressesResponse Device.SetDPAddresses(Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest request) {
            return base.Channel.SetDPAddresses(request);
        }
        
        public void SetDPAddresses(Quasaren.Net.Onvif.devicemgmt.NetworkHost[] DPAddress) {
            Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest();
            inValue.DPAddress = DPAddress;
            Quasaren.Net.Onvif.devicemgmt.SetDPAddressesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetDPAddresses(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDPAddressesResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetDPAddressesAsync(Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest request) {
            return base.Channel.SetDPAddressesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDPAddressesResponse> SetDPAddressesAsync(Quasaren.Net.Onvif.devicemgmt.NetworkHost[] DPAddress) {
            Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetDPAddressesRequest();
            inValue.DPAddress = DPAddress;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetDPAddressesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceResponse Device.GetEndpointReference(Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceRequest request) {
            return base.Channel.GetEndpointReference(request);
        }
        
        public string GetEndpointReference(out System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceRequest();
            Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetEndpointReference(inValue);
            Any = retVal.Any;
            return retVal.GUID;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceResponse> GetEndpointReferenceAsync(Quasaren.Net.Onvif.devicemgmt.GetEndpointReferenceRequest request) {
            return base.Channel.GetEndpointReferenceAsync(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.RemoteUser GetRemoteUser() {
            return base.Channel.GetRemoteUser();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.RemoteUser> GetRemoteUserAsync() {
            return base.Channel.GetRemoteUserAsync();
        }
        
        public void SetRemoteUser(Quasaren.Net.Onvif.devicemgmt.RemoteUser RemoteUser) {
            base.Channel.SetRemoteUser(RemoteUser);
        }
        
        public System.Threading.Tasks.Task SetRemoteUserAsync(Quasaren.Net.Onvif.devicemgmt.RemoteUser RemoteUser) {
            return base.Channel.SetRemoteUserAsync(RemoteUser);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetUsersResponse Device.GetUsers(Quasaren.Net.Onvif.devicemgmt.GetUsersRequest request) {
            return base.Channel.GetUsers(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.User[] GetUsers() {
            Quasaren.Net.Onvif.devicemgmt.GetUsersRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetUsersRequest();
            Quasaren.Net.Onvif.devicemgmt.GetUsersResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetUsers(inValue);
            return retVal.User;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetUsersResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetUsersAsync(Quasaren.Net.Onvif.devicemgmt.GetUsersRequest request) {
            return base.Channel.GetUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetUsersResponse> GetUsersAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetUsersRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetUsersRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.CreateUsersResponse Device.CreateUsers(Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest request) {
            return base.Channel.CreateUsers(request);
        }
        
        public void CreateUsers(Quasaren.Net.Onvif.devicemgmt.User[] User) {
            Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest inValue = new Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest();
            inValue.User = User;
            Quasaren.Net.Onvif.devicemgmt.CreateUsersResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).CreateUsers(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.CreateUsersResponse> Quasaren.Net.Onvif.devicemgmt.Device.CreateUsersAsync(Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest request) {
            return base.Channel.CreateUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.CreateUsersResponse> CreateUsersAsync(Quasaren.Net.Onvif.devicemgmt.User[] User) {
            Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest inValue = new Quasaren.Net.Onvif.devicemgmt.CreateUsersRequest();
            inValue.User = User;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).CreateUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.DeleteUsersResponse Device.DeleteUsers(Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest request) {
            return base.Channel.DeleteUsers(request);
        }
        
        public void DeleteUsers(string[] Username) {
            Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest();
            inValue.Username = Username;
            Quasaren.Net.Onvif.devicemgmt.DeleteUsersResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteUsers(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteUsersResponse> Quasaren.Net.Onvif.devicemgmt.Device.DeleteUsersAsync(Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest request) {
            return base.Channel.DeleteUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteUsersResponse> DeleteUsersAsync(string[] Username) {
            Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteUsersRequest();
            inValue.Username = Username;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetUserResponse Device.SetUser(Quasaren.Net.Onvif.devicemgmt.SetUserRequest request) {
            return base.Channel.SetUser(request);
        }
        
        public void SetUser(Quasaren.Net.Onvif.devicemgmt.User[] User) {
            Quasaren.Net.Onvif.devicemgmt.SetUserRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetUserRequest();
            inValue.User = User;
            Quasaren.Net.Onvif.devicemgmt.SetUserResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetUser(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetUserResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetUserAsync(Quasaren.Net.Onvif.devicemgmt.SetUserRequest request) {
            return base.Channel.SetUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetUserResponse> SetUserAsync(Quasaren.Net.Onvif.devicemgmt.User[] User) {
            Quasaren.Net.Onvif.devicemgmt.SetUserRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetUserRequest();
            inValue.User = User;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlResponse Device.GetWsdlUrl(Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest request) {
            return base.Channel.GetWsdlUrl(request);
        }
        
        public string GetWsdlUrl() {
            Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest();
            Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetWsdlUrl(inValue);
            return retVal.WsdlUrl;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetWsdlUrlAsync(Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest request) {
            return base.Channel.GetWsdlUrlAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlResponse> GetWsdlUrlAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetWsdlUrlRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetWsdlUrlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesResponse Device.GetCapabilities(Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest request) {
            return base.Channel.GetCapabilities(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Capabilities GetCapabilities(Quasaren.Net.Onvif.devicemgmt.CapabilityCategory[] Category) {
            Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest();
            inValue.Category = Category;
            Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCapabilities(inValue);
            return retVal.Capabilities;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetCapabilitiesAsync(Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest request) {
            return base.Channel.GetCapabilitiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesResponse> GetCapabilitiesAsync(Quasaren.Net.Onvif.devicemgmt.CapabilityCategory[] Category) {
            Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCapabilitiesRequest();
            inValue.Category = Category;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCapabilitiesAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.HostnameInformation GetHostname() {
            return base.Channel.GetHostname();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.HostnameInformation> GetHostnameAsync() {
            return base.Channel.GetHostnameAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetHostnameResponse Device.SetHostname(Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest request) {
            return base.Channel.SetHostname(request);
        }
        
        public void SetHostname(string Name) {
            Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest();
            inValue.Name = Name;
            Quasaren.Net.Onvif.devicemgmt.SetHostnameResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetHostname(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetHostnameResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetHostnameAsync(Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest request) {
            return base.Channel.SetHostnameAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetHostnameResponse> SetHostnameAsync(string Name) {
            Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetHostnameRequest();
            inValue.Name = Name;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetHostnameAsync(inValue);
        }
        
        public bool SetHostnameFromDHCP(bool FromDHCP) {
            return base.Channel.SetHostnameFromDHCP(FromDHCP);
        }
        
        public System.Threading.Tasks.Task<bool> SetHostnameFromDHCPAsync(bool FromDHCP) {
            return base.Channel.SetHostnameFromDHCPAsync(FromDHCP);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.DNSInformation GetDNS() {
            return base.Channel.GetDNS();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DNSInformation> GetDNSAsync() {
            return base.Channel.GetDNSAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetDNSResponse Device.SetDNS(Quasaren.Net.Onvif.devicemgmt.SetDNSRequest request) {
            return base.Channel.SetDNS(request);
        }
        
        public void SetDNS(bool FromDHCP, string[] SearchDomain, Quasaren.Net.Onvif.devicemgmt.IPAddress[] DNSManual) {
            Quasaren.Net.Onvif.devicemgmt.SetDNSRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetDNSRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.SearchDomain = SearchDomain;
            inValue.DNSManual = DNSManual;
            Quasaren.Net.Onvif.devicemgmt.SetDNSResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetDNS(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDNSResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetDNSAsync(Quasaren.Net.Onvif.devicemgmt.SetDNSRequest request) {
            return base.Channel.SetDNSAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDNSResponse> SetDNSAsync(bool FromDHCP, string[] SearchDomain, Quasaren.Net.Onvif.devicemgmt.IPAddress[] DNSManual) {
            Quasaren.Net.Onvif.devicemgmt.SetDNSRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetDNSRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.SearchDomain = SearchDomain;
            inValue.DNSManual = DNSManual;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetDNSAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.NTPInformation GetNTP() {
            return base.Channel.GetNTP();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.NTPInformation> GetNTPAsync() {
            return base.Channel.GetNTPAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetNTPResponse Device.SetNTP(Quasaren.Net.Onvif.devicemgmt.SetNTPRequest request) {
            return base.Channel.SetNTP(request);
        }
        
        public void SetNTP(bool FromDHCP, Quasaren.Net.Onvif.devicemgmt.NetworkHost[] NTPManual) {
            Quasaren.Net.Onvif.devicemgmt.SetNTPRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetNTPRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.NTPManual = NTPManual;
            Quasaren.Net.Onvif.devicemgmt.SetNTPResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetNTP(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNTPResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetNTPAsync(Quasaren.Net.Onvif.devicemgmt.SetNTPRequest request) {
            return base.Channel.SetNTPAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNTPResponse> SetNTPAsync(bool FromDHCP, Quasaren.Net.Onvif.devicemgmt.NetworkHost[] NTPManual) {
            Quasaren.Net.Onvif.devicemgmt.SetNTPRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetNTPRequest();
            inValue.FromDHCP = FromDHCP;
            inValue.NTPManual = NTPManual;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetNTPAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.DynamicDNSInformation GetDynamicDNS() {
            return base.Channel.GetDynamicDNS();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DynamicDNSInformation> GetDynamicDNSAsync() {
            return base.Channel.GetDynamicDNSAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSResponse Device.SetDynamicDNS(Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest request) {
            return base.Channel.SetDynamicDNS(request);
        }
        
        public void SetDynamicDNS(Quasaren.Net.Onvif.devicemgmt.DynamicDNSType Type, string Name, string TTL) {
            Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest();
            inValue.Type = Type;
            inValue.Name = Name;
            inValue.TTL = TTL;
            Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetDynamicDNS(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetDynamicDNSAsync(Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest request) {
            return base.Channel.SetDynamicDNSAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSResponse> SetDynamicDNSAsync(Quasaren.Net.Onvif.devicemgmt.DynamicDNSType Type, string Name, string TTL) {
            Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetDynamicDNSRequest();
            inValue.Type = Type;
            inValue.Name = Name;
            inValue.TTL = TTL;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetDynamicDNSAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesResponse Device.GetNetworkInterfaces(Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest request) {
            return base.Channel.GetNetworkInterfaces(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.NetworkInterface[] GetNetworkInterfaces() {
            Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest();
            Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetNetworkInterfaces(inValue);
            return retVal.NetworkInterfaces;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetNetworkInterfacesAsync(Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest request) {
            return base.Channel.GetNetworkInterfacesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesResponse> GetNetworkInterfacesAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetNetworkInterfacesRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetNetworkInterfacesAsync(inValue);
        }
        
        public bool SetNetworkInterfaces(string InterfaceToken, Quasaren.Net.Onvif.devicemgmt.NetworkInterfaceSetConfiguration NetworkInterface) {
            return base.Channel.SetNetworkInterfaces(InterfaceToken, NetworkInterface);
        }
        
        public System.Threading.Tasks.Task<bool> SetNetworkInterfacesAsync(string InterfaceToken, Quasaren.Net.Onvif.devicemgmt.NetworkInterfaceSetConfiguration NetworkInterface) {
            return base.Channel.SetNetworkInterfacesAsync(InterfaceToken, NetworkInterface);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsResponse Device.GetNetworkProtocols(Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest request) {
            return base.Channel.GetNetworkProtocols(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.NetworkProtocol[] GetNetworkProtocols() {
            Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest();
            Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetNetworkProtocols(inValue);
            return retVal.NetworkProtocols;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetNetworkProtocolsAsync(Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest request) {
            return base.Channel.GetNetworkProtocolsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsResponse> GetNetworkProtocolsAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetNetworkProtocolsRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetNetworkProtocolsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsResponse Device.SetNetworkProtocols(Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest request) {
            return base.Channel.SetNetworkProtocols(request);
        }
        
        public void SetNetworkProtocols(Quasaren.Net.Onvif.devicemgmt.NetworkProtocol[] NetworkProtocols) {
            Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest();
            inValue.NetworkProtocols = NetworkProtocols;
            Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetNetworkProtocols(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetNetworkProtocolsAsync(Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest request) {
            return base.Channel.SetNetworkProtocolsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsResponse> SetNetworkProtocolsAsync(Quasaren.Net.Onvif.devicemgmt.NetworkProtocol[] NetworkProtocols) {
            Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetNetworkProtocolsRequest();
            inValue.NetworkProtocols = NetworkProtocols;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetNetworkProtocolsAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.NetworkGateway GetNetworkDefaultGateway() {
            return base.Channel.GetNetworkDefaultGateway();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.NetworkGateway> GetNetworkDefaultGatewayAsync() {
            return base.Channel.GetNetworkDefaultGatewayAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayResponse Device.SetNetworkDefaultGateway(Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest request) {
            return base.Channel.SetNetworkDefaultGateway(request);
        }
        
        public void SetNetworkDefaultGateway(string[] IPv4Address, string[] IPv6Address) {
            Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest();
            inValue.IPv4Address = IPv4Address;
            inValue.IPv6Address = IPv6Address;
            Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetNetworkDefaultGateway(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetNetworkDefaultGatewayAsync(Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest request) {
            return base.Channel.SetNetworkDefaultGatewayAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayResponse> SetNetworkDefaultGatewayAsync(string[] IPv4Address, string[] IPv6Address) {
            Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetNetworkDefaultGatewayRequest();
            inValue.IPv4Address = IPv4Address;
            inValue.IPv6Address = IPv6Address;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetNetworkDefaultGatewayAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.NetworkZeroConfiguration GetZeroConfiguration() {
            return base.Channel.GetZeroConfiguration();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.NetworkZeroConfiguration> GetZeroConfigurationAsync() {
            return base.Channel.GetZeroConfigurationAsync();
        }
        
        public void SetZeroConfiguration(string InterfaceToken, bool Enabled) {
            base.Channel.SetZeroConfiguration(InterfaceToken, Enabled);
        }
        
        public System.Threading.Tasks.Task SetZeroConfigurationAsync(string InterfaceToken, bool Enabled) {
            return base.Channel.SetZeroConfigurationAsync(InterfaceToken, Enabled);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.IPAddressFilter GetIPAddressFilter() {
            return base.Channel.GetIPAddressFilter();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.IPAddressFilter> GetIPAddressFilterAsync() {
            return base.Channel.GetIPAddressFilterAsync();
        }
        
        public void SetIPAddressFilter(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter) {
            base.Channel.SetIPAddressFilter(IPAddressFilter);
        }
        
        public System.Threading.Tasks.Task SetIPAddressFilterAsync(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter) {
            return base.Channel.SetIPAddressFilterAsync(IPAddressFilter);
        }
        
        public void AddIPAddressFilter(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter) {
            base.Channel.AddIPAddressFilter(IPAddressFilter);
        }
        
        public System.Threading.Tasks.Task AddIPAddressFilterAsync(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter) {
            return base.Channel.AddIPAddressFilterAsync(IPAddressFilter);
        }
        
        public void RemoveIPAddressFilter(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter) {
            base.Channel.RemoveIPAddressFilter(IPAddressFilter);
        }
        
        public System.Threading.Tasks.Task RemoveIPAddressFilterAsync(Quasaren.Net.Onvif.devicemgmt.IPAddressFilter IPAddressFilter) {
            return base.Channel.RemoveIPAddressFilterAsync(IPAddressFilter);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.BinaryData GetAccessPolicy() {
            return base.Channel.GetAccessPolicy();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.BinaryData> GetAccessPolicyAsync() {
            return base.Channel.GetAccessPolicyAsync();
        }
        
        public void SetAccessPolicy(Quasaren.Net.Onvif.devicemgmt.BinaryData PolicyFile) {
            base.Channel.SetAccessPolicy(PolicyFile);
        }
        
        public System.Threading.Tasks.Task SetAccessPolicyAsync(Quasaren.Net.Onvif.devicemgmt.BinaryData PolicyFile) {
            return base.Channel.SetAccessPolicyAsync(PolicyFile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.CreateCertificateResponse Device.CreateCertificate(Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest request) {
            return base.Channel.CreateCertificate(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Certificate CreateCertificate(string CertificateID, string Subject, System.DateTime ValidNotBefore, System.DateTime ValidNotAfter) {
            Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest inValue = new Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.ValidNotBefore = ValidNotBefore;
            inValue.ValidNotAfter = ValidNotAfter;
            Quasaren.Net.Onvif.devicemgmt.CreateCertificateResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).CreateCertificate(inValue);
            return retVal.NvtCertificate;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.CreateCertificateResponse> Quasaren.Net.Onvif.devicemgmt.Device.CreateCertificateAsync(Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest request) {
            return base.Channel.CreateCertificateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.CreateCertificateResponse> CreateCertificateAsync(string CertificateID, string Subject, System.DateTime ValidNotBefore, System.DateTime ValidNotAfter) {
            Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest inValue = new Quasaren.Net.Onvif.devicemgmt.CreateCertificateRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.ValidNotBefore = ValidNotBefore;
            inValue.ValidNotAfter = ValidNotAfter;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).CreateCertificateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetCertificatesResponse Device.GetCertificates(Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest request) {
            return base.Channel.GetCertificates(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Certificate[] GetCertificates() {
            Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest();
            Quasaren.Net.Onvif.devicemgmt.GetCertificatesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCertificates(inValue);
            return retVal.NvtCertificate;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificatesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetCertificatesAsync(Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest request) {
            return base.Channel.GetCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificatesResponse> GetCertificatesAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCertificatesRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCertificatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusResponse Device.GetCertificatesStatus(Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest request) {
            return base.Channel.GetCertificatesStatus(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.CertificateStatus[] GetCertificatesStatus() {
            Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest();
            Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCertificatesStatus(inValue);
            return retVal.CertificateStatus;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetCertificatesStatusAsync(Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest request) {
            return base.Channel.GetCertificatesStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusResponse> GetCertificatesStatusAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCertificatesStatusRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCertificatesStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusResponse Device.SetCertificatesStatus(Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest request) {
            return base.Channel.SetCertificatesStatus(request);
        }
        
        public void SetCertificatesStatus(Quasaren.Net.Onvif.devicemgmt.CertificateStatus[] CertificateStatus) {
            Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest();
            inValue.CertificateStatus = CertificateStatus;
            Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetCertificatesStatus(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetCertificatesStatusAsync(Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest request) {
            return base.Channel.SetCertificatesStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusResponse> SetCertificatesStatusAsync(Quasaren.Net.Onvif.devicemgmt.CertificateStatus[] CertificateStatus) {
            Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetCertificatesStatusRequest();
            inValue.CertificateStatus = CertificateStatus;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetCertificatesStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesResponse Device.DeleteCertificates(Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest request) {
            return base.Channel.DeleteCertificates(request);
        }
        
        public void DeleteCertificates(string[] CertificateID) {
            Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest();
            inValue.CertificateID = CertificateID;
            Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteCertificates(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesResponse> Quasaren.Net.Onvif.devicemgmt.Device.DeleteCertificatesAsync(Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest request) {
            return base.Channel.DeleteCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesResponse> DeleteCertificatesAsync(string[] CertificateID) {
            Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteCertificatesRequest();
            inValue.CertificateID = CertificateID;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteCertificatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestResponse Device.GetPkcs10Request(Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest request) {
            return base.Channel.GetPkcs10Request(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.BinaryData GetPkcs10Request(string CertificateID, string Subject, Quasaren.Net.Onvif.devicemgmt.BinaryData Attributes) {
            Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.Attributes = Attributes;
            Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetPkcs10Request(inValue);
            return retVal.Pkcs10Request;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetPkcs10RequestAsync(Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest request) {
            return base.Channel.GetPkcs10RequestAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestResponse> GetPkcs10RequestAsync(string CertificateID, string Subject, Quasaren.Net.Onvif.devicemgmt.BinaryData Attributes) {
            Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetPkcs10RequestRequest();
            inValue.CertificateID = CertificateID;
            inValue.Subject = Subject;
            inValue.Attributes = Attributes;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetPkcs10RequestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.LoadCertificatesResponse Device.LoadCertificates(Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest request) {
            return base.Channel.LoadCertificates(request);
        }
        
        public void LoadCertificates(Quasaren.Net.Onvif.devicemgmt.Certificate[] NVTCertificate) {
            Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest();
            inValue.NVTCertificate = NVTCertificate;
            Quasaren.Net.Onvif.devicemgmt.LoadCertificatesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).LoadCertificates(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCertificatesResponse> Quasaren.Net.Onvif.devicemgmt.Device.LoadCertificatesAsync(Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest request) {
            return base.Channel.LoadCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCertificatesResponse> LoadCertificatesAsync(Quasaren.Net.Onvif.devicemgmt.Certificate[] NVTCertificate) {
            Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.LoadCertificatesRequest();
            inValue.NVTCertificate = NVTCertificate;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).LoadCertificatesAsync(inValue);
        }
        
        public bool GetClientCertificateMode() {
            return base.Channel.GetClientCertificateMode();
        }
        
        public System.Threading.Tasks.Task<bool> GetClientCertificateModeAsync() {
            return base.Channel.GetClientCertificateModeAsync();
        }
        
        public void SetClientCertificateMode(bool Enabled) {
            base.Channel.SetClientCertificateMode(Enabled);
        }
        
        public System.Threading.Tasks.Task SetClientCertificateModeAsync(bool Enabled) {
            return base.Channel.SetClientCertificateModeAsync(Enabled);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsResponse Device.GetRelayOutputs(Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest request) {
            return base.Channel.GetRelayOutputs(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.RelayOutput[] GetRelayOutputs() {
            Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest();
            Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetRelayOutputs(inValue);
            return retVal.RelayOutputs;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetRelayOutputsAsync(Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest request) {
            return base.Channel.GetRelayOutputsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsResponse> GetRelayOutputsAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetRelayOutputsRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetRelayOutputsAsync(inValue);
        }
        
        public void SetRelayOutputSettings(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayOutputSettings Properties) {
            base.Channel.SetRelayOutputSettings(RelayOutputToken, Properties);
        }
        
        public System.Threading.Tasks.Task SetRelayOutputSettingsAsync(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayOutputSettings Properties) {
            return base.Channel.SetRelayOutputSettingsAsync(RelayOutputToken, Properties);
        }
        
        public void SetRelayOutputState(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayLogicalState LogicalState) {
            base.Channel.SetRelayOutputState(RelayOutputToken, LogicalState);
        }
        
        public System.Threading.Tasks.Task SetRelayOutputStateAsync(string RelayOutputToken, Quasaren.Net.Onvif.devicemgmt.RelayLogicalState LogicalState) {
            return base.Channel.SetRelayOutputStateAsync(RelayOutputToken, LogicalState);
        }
        
        public string SendAuxiliaryCommand(string AuxiliaryCommand) {
            return base.Channel.SendAuxiliaryCommand(AuxiliaryCommand);
        }
        
        public System.Threading.Tasks.Task<string> SendAuxiliaryCommandAsync(string AuxiliaryCommand) {
            return base.Channel.SendAuxiliaryCommandAsync(AuxiliaryCommand);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetCACertificatesResponse Device.GetCACertificates(Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest request) {
            return base.Channel.GetCACertificates(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Certificate[] GetCACertificates() {
            Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest();
            Quasaren.Net.Onvif.devicemgmt.GetCACertificatesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCACertificates(inValue);
            return retVal.CACertificate;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCACertificatesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetCACertificatesAsync(Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest request) {
            return base.Channel.GetCACertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCACertificatesResponse> GetCACertificatesAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCACertificatesRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCACertificatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyResponse Device.LoadCertificateWithPrivateKey(Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest request) {
            return base.Channel.LoadCertificateWithPrivateKey(request);
        }
        
        public void LoadCertificateWithPrivateKey(Quasaren.Net.Onvif.devicemgmt.CertificateWithPrivateKey[] CertificateWithPrivateKey) {
            Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest inValue = new Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest();
            inValue.CertificateWithPrivateKey = CertificateWithPrivateKey;
            Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).LoadCertificateWithPrivateKey(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyResponse> Quasaren.Net.Onvif.devicemgmt.Device.LoadCertificateWithPrivateKeyAsync(Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest request) {
            return base.Channel.LoadCertificateWithPrivateKeyAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyResponse> LoadCertificateWithPrivateKeyAsync(Quasaren.Net.Onvif.devicemgmt.CertificateWithPrivateKey[] CertificateWithPrivateKey) {
            Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest inValue = new Quasaren.Net.Onvif.devicemgmt.LoadCertificateWithPrivateKeyRequest();
            inValue.CertificateWithPrivateKey = CertificateWithPrivateKey;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).LoadCertificateWithPrivateKeyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationResponse Device.GetCertificateInformation(Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest request) {
            return base.Channel.GetCertificateInformation(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.CertificateInformation GetCertificateInformation(string CertificateID) {
            Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest();
            inValue.CertificateID = CertificateID;
            Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCertificateInformation(inValue);
            return retVal.CertificateInformation;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetCertificateInformationAsync(Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest request) {
            return base.Channel.GetCertificateInformationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationResponse> GetCertificateInformationAsync(string CertificateID) {
            Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetCertificateInformationRequest();
            inValue.CertificateID = CertificateID;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetCertificateInformationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesResponse Device.LoadCACertificates(Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest request) {
            return base.Channel.LoadCACertificates(request);
        }
        
        public void LoadCACertificates(Quasaren.Net.Onvif.devicemgmt.Certificate[] CACertificate) {
            Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest();
            inValue.CACertificate = CACertificate;
            Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).LoadCACertificates(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesResponse> Quasaren.Net.Onvif.devicemgmt.Device.LoadCACertificatesAsync(Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest request) {
            return base.Channel.LoadCACertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesResponse> LoadCACertificatesAsync(Quasaren.Net.Onvif.devicemgmt.Certificate[] CACertificate) {
            Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.LoadCACertificatesRequest();
            inValue.CACertificate = CACertificate;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).LoadCACertificatesAsync(inValue);
        }
        
        public void CreateDot1XConfiguration(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration) {
            base.Channel.CreateDot1XConfiguration(Dot1XConfiguration);
        }
        
        public System.Threading.Tasks.Task CreateDot1XConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration) {
            return base.Channel.CreateDot1XConfigurationAsync(Dot1XConfiguration);
        }
        
        public void SetDot1XConfiguration(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration) {
            base.Channel.SetDot1XConfiguration(Dot1XConfiguration);
        }
        
        public System.Threading.Tasks.Task SetDot1XConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration Dot1XConfiguration) {
            return base.Channel.SetDot1XConfigurationAsync(Dot1XConfiguration);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration GetDot1XConfiguration(string Dot1XConfigurationToken) {
            return base.Channel.GetDot1XConfiguration(Dot1XConfigurationToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration> GetDot1XConfigurationAsync(string Dot1XConfigurationToken) {
            return base.Channel.GetDot1XConfigurationAsync(Dot1XConfigurationToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsResponse Device.GetDot1XConfigurations(Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest request) {
            return base.Channel.GetDot1XConfigurations(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Dot1XConfiguration[] GetDot1XConfigurations() {
            Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest();
            Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetDot1XConfigurations(inValue);
            return retVal.Dot1XConfiguration;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetDot1XConfigurationsAsync(Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest request) {
            return base.Channel.GetDot1XConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsResponse> GetDot1XConfigurationsAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetDot1XConfigurationsRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetDot1XConfigurationsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationResponse Device.DeleteDot1XConfiguration(Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest request) {
            return base.Channel.DeleteDot1XConfiguration(request);
        }
        
        public void DeleteDot1XConfiguration(string[] Dot1XConfigurationToken) {
            Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest();
            inValue.Dot1XConfigurationToken = Dot1XConfigurationToken;
            Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteDot1XConfiguration(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationResponse> Quasaren.Net.Onvif.devicemgmt.Device.DeleteDot1XConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest request) {
            return base.Channel.DeleteDot1XConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationResponse> DeleteDot1XConfigurationAsync(string[] Dot1XConfigurationToken) {
            Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteDot1XConfigurationRequest();
            inValue.Dot1XConfigurationToken = Dot1XConfigurationToken;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteDot1XConfigurationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesResponse Device.GetDot11Capabilities(Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest request) {
            return base.Channel.GetDot11Capabilities(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Dot11Capabilities GetDot11Capabilities(System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest();
            inValue.Any = Any;
            Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetDot11Capabilities(inValue);
            return retVal.Capabilities;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetDot11CapabilitiesAsync(Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest request) {
            return base.Channel.GetDot11CapabilitiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesResponse> GetDot11CapabilitiesAsync(System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetDot11CapabilitiesRequest();
            inValue.Any = Any;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetDot11CapabilitiesAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Dot11Status GetDot11Status(string InterfaceToken) {
            return base.Channel.GetDot11Status(InterfaceToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.Dot11Status> GetDot11StatusAsync(string InterfaceToken) {
            return base.Channel.GetDot11StatusAsync(InterfaceToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksResponse Device.ScanAvailableDot11Networks(Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest request) {
            return base.Channel.ScanAvailableDot11Networks(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.Dot11AvailableNetworks[] ScanAvailableDot11Networks(string InterfaceToken) {
            Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest inValue = new Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest();
            inValue.InterfaceToken = InterfaceToken;
            Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).ScanAvailableDot11Networks(inValue);
            return retVal.Networks;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksResponse> Quasaren.Net.Onvif.devicemgmt.Device.ScanAvailableDot11NetworksAsync(Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest request) {
            return base.Channel.ScanAvailableDot11NetworksAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksResponse> ScanAvailableDot11NetworksAsync(string InterfaceToken) {
            Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest inValue = new Quasaren.Net.Onvif.devicemgmt.ScanAvailableDot11NetworksRequest();
            inValue.InterfaceToken = InterfaceToken;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).ScanAvailableDot11NetworksAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetSystemUrisResponse Device.GetSystemUris(Quasaren.Net.Onvif.devicemgmt.GetSystemUrisRequest request) {
            return base.Channel.GetSystemUris(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.SystemLogUri[] GetSystemUris(out string SupportInfoUri, out string SystemBackupUri, out Quasaren.Net.Onvif.devicemgmt.GetSystemUrisResponseExtension Extension) {
            Quasaren.Net.Onvif.devicemgmt.GetSystemUrisRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetSystemUrisRequest();
            Quasaren.Net.Onvif.devicemgmt.GetSystemUrisResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetSystemUris(inValue);
            SupportInfoUri = retVal.SupportInfoUri;
            SystemBackupUri = retVal.SystemBackupUri;
            Extension = retVal.Extension;
            return retVal.SystemLogUris;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetSystemUrisResponse> GetSystemUrisAsync(Quasaren.Net.Onvif.devicemgmt.GetSystemUrisRequest request) {
            return base.Channel.GetSystemUrisAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeResponse Device.StartFirmwareUpgrade(Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeRequest request) {
            return base.Channel.StartFirmwareUpgrade(request);
        }
        
        public string StartFirmwareUpgrade(out string UploadDelay, out string ExpectedDownTime) {
            Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeRequest inValue = new Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeRequest();
            Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).StartFirmwareUpgrade(inValue);
            UploadDelay = retVal.UploadDelay;
            ExpectedDownTime = retVal.ExpectedDownTime;
            return retVal.UploadUri;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync(Quasaren.Net.Onvif.devicemgmt.StartFirmwareUpgradeRequest request) {
            return base.Channel.StartFirmwareUpgradeAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreResponse Device.StartSystemRestore(Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreRequest request) {
            return base.Channel.StartSystemRestore(request);
        }
        
        public string StartSystemRestore(out string ExpectedDownTime) {
            Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreRequest inValue = new Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreRequest();
            Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).StartSystemRestore(inValue);
            ExpectedDownTime = retVal.ExpectedDownTime;
            return retVal.UploadUri;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreResponse> StartSystemRestoreAsync(Quasaren.Net.Onvif.devicemgmt.StartSystemRestoreRequest request) {
            return base.Channel.StartSystemRestoreAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsResponse Device.GetStorageConfigurations(Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest request) {
            return base.Channel.GetStorageConfigurations(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.StorageConfiguration[] GetStorageConfigurations() {
            Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest();
            Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetStorageConfigurations(inValue);
            return retVal.StorageConfigurations;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetStorageConfigurationsAsync(Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest request) {
            return base.Channel.GetStorageConfigurationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsResponse> GetStorageConfigurationsAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetStorageConfigurationsRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetStorageConfigurationsAsync(inValue);
        }
        
        public string CreateStorageConfiguration(Quasaren.Net.Onvif.devicemgmt.StorageConfigurationData StorageConfiguration) {
            return base.Channel.CreateStorageConfiguration(StorageConfiguration);
        }
        
        public System.Threading.Tasks.Task<string> CreateStorageConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.StorageConfigurationData StorageConfiguration) {
            return base.Channel.CreateStorageConfigurationAsync(StorageConfiguration);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.StorageConfiguration GetStorageConfiguration(string Token) {
            return base.Channel.GetStorageConfiguration(Token);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.StorageConfiguration> GetStorageConfigurationAsync(string Token) {
            return base.Channel.GetStorageConfigurationAsync(Token);
        }
        
        public void SetStorageConfiguration(Quasaren.Net.Onvif.devicemgmt.StorageConfiguration StorageConfiguration) {
            base.Channel.SetStorageConfiguration(StorageConfiguration);
        }
        
        public System.Threading.Tasks.Task SetStorageConfigurationAsync(Quasaren.Net.Onvif.devicemgmt.StorageConfiguration StorageConfiguration) {
            return base.Channel.SetStorageConfigurationAsync(StorageConfiguration);
        }
        
        public void DeleteStorageConfiguration(string Token) {
            base.Channel.DeleteStorageConfiguration(Token);
        }
        
        public System.Threading.Tasks.Task DeleteStorageConfigurationAsync(string Token) {
            return base.Channel.DeleteStorageConfigurationAsync(Token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.GetGeoLocationResponse Device.GetGeoLocation(Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest request) {
            return base.Channel.GetGeoLocation(request);
        }
        
        public Quasaren.Net.Onvif.devicemgmt.LocationEntity[] GetGeoLocation() {
            Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest();
            Quasaren.Net.Onvif.devicemgmt.GetGeoLocationResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetGeoLocation(inValue);
            return retVal.Location;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetGeoLocationResponse> Quasaren.Net.Onvif.devicemgmt.Device.GetGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest request) {
            return base.Channel.GetGeoLocationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.GetGeoLocationResponse> GetGeoLocationAsync() {
            Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.GetGeoLocationRequest();
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).GetGeoLocationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.SetGeoLocationResponse Device.SetGeoLocation(Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest request) {
            return base.Channel.SetGeoLocation(request);
        }
        
        public void SetGeoLocation(Quasaren.Net.Onvif.devicemgmt.LocationEntity[] Location) {
            Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest();
            inValue.Location = Location;
            Quasaren.Net.Onvif.devicemgmt.SetGeoLocationResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetGeoLocation(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetGeoLocationResponse> Quasaren.Net.Onvif.devicemgmt.Device.SetGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest request) {
            return base.Channel.SetGeoLocationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.SetGeoLocationResponse> SetGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.LocationEntity[] Location) {
            Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.SetGeoLocationRequest();
            inValue.Location = Location;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).SetGeoLocationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationResponse Device.DeleteGeoLocation(Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest request) {
            return base.Channel.DeleteGeoLocation(request);
        }
        
        public void DeleteGeoLocation(Quasaren.Net.Onvif.devicemgmt.LocationEntity[] Location) {
            Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest();
            inValue.Location = Location;
            Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationResponse retVal = ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteGeoLocation(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationResponse> Quasaren.Net.Onvif.devicemgmt.Device.DeleteGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest request) {
            return base.Channel.DeleteGeoLocationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationResponse> DeleteGeoLocationAsync(Quasaren.Net.Onvif.devicemgmt.LocationEntity[] Location) {
            Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest inValue = new Quasaren.Net.Onvif.devicemgmt.DeleteGeoLocationRequest();
            inValue.Location = Location;
            return ((Quasaren.Net.Onvif.devicemgmt.Device)(this)).DeleteGeoLocationAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
