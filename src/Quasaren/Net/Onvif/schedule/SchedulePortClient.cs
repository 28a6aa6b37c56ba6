namespace Quasaren.Net.Onvif.schedule
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    using System.Xml.Schema;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    public class SchedulePortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.schedule.SchedulePort>, Quasaren.Net.Onvif.schedule.SchedulePort {
        public SchedulePortClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ServiceCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.ServiceCapabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        public Quasaren.Net.Onvif.schedule.ScheduleState GetScheduleState(string Token) {
            return base.Channel.GetScheduleState(Token);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.ScheduleState> GetScheduleStateAsync(string Token) {
            return base.Channel.GetScheduleStateAsync(Token);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetScheduleInfoResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetScheduleInfo(Quasaren.Net.Onvif.schedule.GetScheduleInfoRequest request) {
            return base.Channel.GetScheduleInfo(request);
        }
        
        public Quasaren.Net.Onvif.schedule.ScheduleInfo[] GetScheduleInfo(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetScheduleInfoRequest inValue = new Quasaren.Net.Onvif.schedule.GetScheduleInfoRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.schedule.GetScheduleInfoResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetScheduleInfo(inValue);
            return retVal.ScheduleInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetScheduleInfoResponse> Quasaren.Net.Onvif.schedule.SchedulePort.GetScheduleInfoAsync(Quasaren.Net.Onvif.schedule.GetScheduleInfoRequest request) {
            return base.Channel.GetScheduleInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetScheduleInfoResponse> GetScheduleInfoAsync(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetScheduleInfoRequest inValue = new Quasaren.Net.Onvif.schedule.GetScheduleInfoRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetScheduleInfoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetScheduleInfoListResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetScheduleInfoList(Quasaren.Net.Onvif.schedule.GetScheduleInfoListRequest request) {
            return base.Channel.GetScheduleInfoList(request);
        }
        
        public string GetScheduleInfoList(int Limit, string StartReference, out Quasaren.Net.Onvif.schedule.ScheduleInfo[] ScheduleInfo) {
            Quasaren.Net.Onvif.schedule.GetScheduleInfoListRequest inValue = new Quasaren.Net.Onvif.schedule.GetScheduleInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.schedule.GetScheduleInfoListResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetScheduleInfoList(inValue);
            ScheduleInfo = retVal.ScheduleInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetScheduleInfoListResponse> GetScheduleInfoListAsync(Quasaren.Net.Onvif.schedule.GetScheduleInfoListRequest request) {
            return base.Channel.GetScheduleInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetSchedulesResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetSchedules(Quasaren.Net.Onvif.schedule.GetSchedulesRequest request) {
            return base.Channel.GetSchedules(request);
        }
        
        public Quasaren.Net.Onvif.schedule.Schedule[] GetSchedules(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetSchedulesRequest inValue = new Quasaren.Net.Onvif.schedule.GetSchedulesRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.schedule.GetSchedulesResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSchedules(inValue);
            return retVal.Schedule;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSchedulesResponse> Quasaren.Net.Onvif.schedule.SchedulePort.GetSchedulesAsync(Quasaren.Net.Onvif.schedule.GetSchedulesRequest request) {
            return base.Channel.GetSchedulesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSchedulesResponse> GetSchedulesAsync(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetSchedulesRequest inValue = new Quasaren.Net.Onvif.schedule.GetSchedulesRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSchedulesAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetScheduleListResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetScheduleList(Quasaren.Net.Onvif.schedule.GetScheduleListRequest request) {
            return base.Channel.GetScheduleList(request);
        }
        
        public string GetScheduleList(int Limit, string StartReference, out Quasaren.Net.Onvif.schedule.Schedule[] Schedule) {
            Quasaren.Net.Onvif.schedule.GetScheduleListRequest inValue = new Quasaren.Net.Onvif.schedule.GetScheduleListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.schedule.GetScheduleListResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetScheduleList(inValue);
            Schedule = retVal.Schedule;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetScheduleListResponse> GetScheduleListAsync(Quasaren.Net.Onvif.schedule.GetScheduleListRequest request) {
            return base.Channel.GetScheduleListAsync(request);
        }
        
        public string CreateSchedule(Quasaren.Net.Onvif.schedule.Schedule Schedule) {
            return base.Channel.CreateSchedule(Schedule);
        }
        
        public System.Threading.Tasks.Task<string> CreateScheduleAsync(Quasaren.Net.Onvif.schedule.Schedule Schedule) {
            return base.Channel.CreateScheduleAsync(Schedule);
        }
        
        public void SetSchedule(Quasaren.Net.Onvif.schedule.Schedule Schedule) {
            base.Channel.SetSchedule(Schedule);
        }
        
        public System.Threading.Tasks.Task SetScheduleAsync(Quasaren.Net.Onvif.schedule.Schedule Schedule) {
            return base.Channel.SetScheduleAsync(Schedule);
        }
        
        public void ModifySchedule(Quasaren.Net.Onvif.schedule.Schedule Schedule) {
            base.Channel.ModifySchedule(Schedule);
        }
        
        public System.Threading.Tasks.Task ModifyScheduleAsync(Quasaren.Net.Onvif.schedule.Schedule Schedule) {
            return base.Channel.ModifyScheduleAsync(Schedule);
        }
        
        public void DeleteSchedule(string Token) {
            base.Channel.DeleteSchedule(Token);
        }
        
        public System.Threading.Tasks.Task DeleteScheduleAsync(string Token) {
            return base.Channel.DeleteScheduleAsync(Token);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetSpecialDayGroupInfo(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoRequest request) {
            return base.Channel.GetSpecialDayGroupInfo(request);
        }
        
        public Quasaren.Net.Onvif.schedule.SpecialDayGroupInfo[] GetSpecialDayGroupInfo(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoRequest inValue = new Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSpecialDayGroupInfo(inValue);
            return retVal.SpecialDayGroupInfo;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoResponse> Quasaren.Net.Onvif.schedule.SchedulePort.GetSpecialDayGroupInfoAsync(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoRequest request) {
            return base.Channel.GetSpecialDayGroupInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoResponse> GetSpecialDayGroupInfoAsync(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoRequest inValue = new Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSpecialDayGroupInfoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoListResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetSpecialDayGroupInfoList(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoListRequest request) {
            return base.Channel.GetSpecialDayGroupInfoList(request);
        }
        
        public string GetSpecialDayGroupInfoList(int Limit, string StartReference, out Quasaren.Net.Onvif.schedule.SpecialDayGroupInfo[] SpecialDayGroupInfo) {
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoListRequest inValue = new Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoListResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSpecialDayGroupInfoList(inValue);
            SpecialDayGroupInfo = retVal.SpecialDayGroupInfo;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoListResponse> GetSpecialDayGroupInfoListAsync(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupInfoListRequest request) {
            return base.Channel.GetSpecialDayGroupInfoListAsync(request);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetSpecialDayGroups(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsRequest request) {
            return base.Channel.GetSpecialDayGroups(request);
        }
        
        public Quasaren.Net.Onvif.schedule.SpecialDayGroup[] GetSpecialDayGroups(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsRequest inValue = new Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsRequest();
            inValue.Token = Token;
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSpecialDayGroups(inValue);
            return retVal.SpecialDayGroup;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsResponse> Quasaren.Net.Onvif.schedule.SchedulePort.GetSpecialDayGroupsAsync(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsRequest request) {
            return base.Channel.GetSpecialDayGroupsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsResponse> GetSpecialDayGroupsAsync(string[] Token) {
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsRequest inValue = new Quasaren.Net.Onvif.schedule.GetSpecialDayGroupsRequest();
            inValue.Token = Token;
            return ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSpecialDayGroupsAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.schedule.GetSpecialDayGroupListResponse Quasaren.Net.Onvif.schedule.SchedulePort.GetSpecialDayGroupList(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupListRequest request) {
            return base.Channel.GetSpecialDayGroupList(request);
        }
        
        public string GetSpecialDayGroupList(int Limit, string StartReference, out Quasaren.Net.Onvif.schedule.SpecialDayGroup[] SpecialDayGroup) {
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupListRequest inValue = new Quasaren.Net.Onvif.schedule.GetSpecialDayGroupListRequest();
            inValue.Limit = Limit;
            inValue.StartReference = StartReference;
            Quasaren.Net.Onvif.schedule.GetSpecialDayGroupListResponse retVal = ((Quasaren.Net.Onvif.schedule.SchedulePort)(this)).GetSpecialDayGroupList(inValue);
            SpecialDayGroup = retVal.SpecialDayGroup;
            return retVal.NextStartReference;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.schedule.GetSpecialDayGroupListResponse> GetSpecialDayGroupListAsync(Quasaren.Net.Onvif.schedule.GetSpecialDayGroupListRequest request) {
            return base.Channel.GetSpecialDayGroupListAsync(request);
        }
        
        public string CreateSpecialDayGroup(Quasaren.Net.Onvif.schedule.SpecialDayGroup SpecialDayGroup) {
            return base.Channel.CreateSpecialDayGroup(SpecialDayGroup);
        }
        
        public System.Threading.Tasks.Task<string> CreateSpecialDayGroupAsync(Quasaren.Net.Onvif.schedule.SpecialDayGroup SpecialDayGroup) {
            return base.Channel.CreateSpecialDayGroupAsync(SpecialDayGroup);
        }
        
        public void SetSpecialDayGroup(Quasaren.Net.Onvif.schedule.SpecialDayGroup SpecialDayGroup) {
            base.Channel.SetSpecialDayGroup(SpecialDayGroup);
        }
        
        public System.Threading.Tasks.Task SetSpecialDayGroupAsync(Quasaren.Net.Onvif.schedule.SpecialDayGroup SpecialDayGroup) {
            return base.Channel.SetSpecialDayGroupAsync(SpecialDayGroup);
        }
        
        public void ModifySpecialDayGroup(Quasaren.Net.Onvif.schedule.SpecialDayGroup SpecialDayGroup) {
            base.Channel.ModifySpecialDayGroup(SpecialDayGroup);
        }
        
        public System.Threading.Tasks.Task ModifySpecialDayGroupAsync(Quasaren.Net.Onvif.schedule.SpecialDayGroup SpecialDayGroup) {
            return base.Channel.ModifySpecialDayGroupAsync(SpecialDayGroup);
        }
        
        public void DeleteSpecialDayGroup(string Token) {
            base.Channel.DeleteSpecialDayGroup(Token);
        }
        
        public System.Threading.Tasks.Task DeleteSpecialDayGroupAsync(string Token) {
            return base.Channel.DeleteSpecialDayGroupAsync(Token);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
