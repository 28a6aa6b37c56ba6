using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
namespace Quasaren.Net.Onvif.accessrules;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
public class AccessRulesPortClient : System.ServiceModel.ClientBase<AccessRulesPort>, AccessRulesPort {
    
    public AccessRulesPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public ServiceCapabilities GetServiceCapabilities() {
        return base.Channel.GetServiceCapabilities();
    }
    
    public System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync() {
        return base.Channel.GetServiceCapabilitiesAsync();
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    GetAccessProfileInfoResponse AccessRulesPort.GetAccessProfileInfo(GetAccessProfileInfoRequest request) {
        return base.Channel.GetAccessProfileInfo(request);
    }
    
    public AccessProfileInfo[] GetAccessProfileInfo(string[] Token) {
        GetAccessProfileInfoRequest inValue = new GetAccessProfileInfoRequest();
        inValue.Token = Token;
        GetAccessProfileInfoResponse retVal = ((AccessRulesPort)(this)).GetAccessProfileInfo(inValue);
        return retVal.AccessProfileInfo;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetAccessProfileInfoResponse> AccessRulesPort.GetAccessProfileInfoAsync(GetAccessProfileInfoRequest request) {
        return base.Channel.GetAccessProfileInfoAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetAccessProfileInfoResponse> GetAccessProfileInfoAsync(string[] Token) {
        GetAccessProfileInfoRequest inValue = new GetAccessProfileInfoRequest();
        inValue.Token = Token;
        return ((AccessRulesPort)(this)).GetAccessProfileInfoAsync(inValue);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    GetAccessProfileInfoListResponse AccessRulesPort.GetAccessProfileInfoList(GetAccessProfileInfoListRequest request) {
        return base.Channel.GetAccessProfileInfoList(request);
    }
    
    public string GetAccessProfileInfoList(int Limit, string StartReference, out AccessProfileInfo[] AccessProfileInfo) {
        GetAccessProfileInfoListRequest inValue = new GetAccessProfileInfoListRequest();
        inValue.Limit = Limit;
        inValue.StartReference = StartReference;
        GetAccessProfileInfoListResponse retVal = ((AccessRulesPort)(this)).GetAccessProfileInfoList(inValue);
        AccessProfileInfo = retVal.AccessProfileInfo;
        return retVal.NextStartReference;
    }
    
    public System.Threading.Tasks.Task<GetAccessProfileInfoListResponse> GetAccessProfileInfoListAsync(GetAccessProfileInfoListRequest request) {
        return base.Channel.GetAccessProfileInfoListAsync(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    GetAccessProfilesResponse AccessRulesPort.GetAccessProfiles(GetAccessProfilesRequest request) {
        return base.Channel.GetAccessProfiles(request);
    }
    
    public AccessProfile[] GetAccessProfiles(string[] Token) {
        GetAccessProfilesRequest inValue = new GetAccessProfilesRequest();
        inValue.Token = Token;
        GetAccessProfilesResponse retVal = ((AccessRulesPort)(this)).GetAccessProfiles(inValue);
        return retVal.AccessProfile;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetAccessProfilesResponse> AccessRulesPort.GetAccessProfilesAsync(GetAccessProfilesRequest request) {
        return base.Channel.GetAccessProfilesAsync(request);
    }
    
    public System.Threading.Tasks.Task<GetAccessProfilesResponse> GetAccessProfilesAsync(string[] Token) {
        GetAccessProfilesRequest inValue = new GetAccessProfilesRequest();
        inValue.Token = Token;
        return ((AccessRulesPort)(this)).GetAccessProfilesAsync(inValue);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    GetAccessProfileListResponse AccessRulesPort.GetAccessProfileList(GetAccessProfileListRequest request) {
        return base.Channel.GetAccessProfileList(request);
    }
    
    public string GetAccessProfileList(int Limit, string StartReference, out AccessProfile[] AccessProfile) {
        GetAccessProfileListRequest inValue = new GetAccessProfileListRequest();
        inValue.Limit = Limit;
        inValue.StartReference = StartReference;
        GetAccessProfileListResponse retVal = ((AccessRulesPort)(this)).GetAccessProfileList(inValue);
        AccessProfile = retVal.AccessProfile;
        return retVal.NextStartReference;
    }
    
    public System.Threading.Tasks.Task<GetAccessProfileListResponse> GetAccessProfileListAsync(GetAccessProfileListRequest request) {
        return base.Channel.GetAccessProfileListAsync(request);
    }
    
    public string CreateAccessProfile(AccessProfile AccessProfile) {
        return base.Channel.CreateAccessProfile(AccessProfile);
    }
    
    public System.Threading.Tasks.Task<string> CreateAccessProfileAsync(AccessProfile AccessProfile) {
        return base.Channel.CreateAccessProfileAsync(AccessProfile);
    }
    
    public void ModifyAccessProfile(AccessProfile AccessProfile) {
        base.Channel.ModifyAccessProfile(AccessProfile);
    }
    
    public System.Threading.Tasks.Task ModifyAccessProfileAsync(AccessProfile AccessProfile) {
        return base.Channel.ModifyAccessProfileAsync(AccessProfile);
    }
    
    public void SetAccessProfile(AccessProfile AccessProfile) {
        base.Channel.SetAccessProfile(AccessProfile);
    }
    
    public System.Threading.Tasks.Task SetAccessProfileAsync(AccessProfile AccessProfile) {
        return base.Channel.SetAccessProfileAsync(AccessProfile);
    }
    
    public void DeleteAccessProfile(string Token) {
        base.Channel.DeleteAccessProfile(Token);
    }
    
    public System.Threading.Tasks.Task DeleteAccessProfileAsync(string Token) {
        return base.Channel.DeleteAccessProfileAsync(Token);
    }
    
    public virtual System.Threading.Tasks.Task OpenAsync() {
        return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
    }    
}
