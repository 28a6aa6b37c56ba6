namespace Quasaren.Net.Onvif.schedule {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", ConfigurationName="Quasaren.Net.Onvif.schedule.SchedulePort")]
    public interface SchedulePort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        ServiceCapabilities GetServiceCapabilities();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<ServiceCapabilities> GetServiceCapabilitiesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ScheduleState")]
        ScheduleState GetScheduleState(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleState", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ScheduleState")]
        System.Threading.Tasks.Task<ScheduleState> GetScheduleStateAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetScheduleInfoResponse GetScheduleInfo(GetScheduleInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduleInfoResponse> GetScheduleInfoAsync(GetScheduleInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetScheduleInfoListResponse GetScheduleInfoList(GetScheduleInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduleInfoListResponse> GetScheduleInfoListAsync(GetScheduleInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSchedules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSchedulesResponse GetSchedules(GetSchedulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSchedules", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSchedulesResponse> GetSchedulesAsync(GetSchedulesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetScheduleListResponse GetScheduleList(GetScheduleListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetScheduleList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScheduleListResponse> GetScheduleListAsync(GetScheduleListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/CreateSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        string CreateSchedule(Schedule Schedule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/CreateSchedule", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        System.Threading.Tasks.Task<string> CreateScheduleAsync(Schedule Schedule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/SetSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void SetSchedule(Schedule Schedule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/SetSchedule", ReplyAction="*")]
        System.Threading.Tasks.Task SetScheduleAsync(Schedule Schedule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ModifySchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void ModifySchedule(Schedule Schedule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ModifySchedule", ReplyAction="*")]
        System.Threading.Tasks.Task ModifyScheduleAsync(Schedule Schedule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/DeleteSchedule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void DeleteSchedule(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/DeleteSchedule", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteScheduleAsync(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSpecialDayGroupInfoResponse GetSpecialDayGroupInfo(GetSpecialDayGroupInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSpecialDayGroupInfoResponse> GetSpecialDayGroupInfoAsync(GetSpecialDayGroupInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfoList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSpecialDayGroupInfoListResponse GetSpecialDayGroupInfoList(GetSpecialDayGroupInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupInfoList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSpecialDayGroupInfoListResponse> GetSpecialDayGroupInfoListAsync(GetSpecialDayGroupInfoListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroups", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSpecialDayGroupsResponse GetSpecialDayGroups(GetSpecialDayGroupsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroups", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSpecialDayGroupsResponse> GetSpecialDayGroupsAsync(GetSpecialDayGroupsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        GetSpecialDayGroupListResponse GetSpecialDayGroupList(GetSpecialDayGroupListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/GetSpecialDayGroupList", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSpecialDayGroupListResponse> GetSpecialDayGroupListAsync(GetSpecialDayGroupListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/CreateSpecialDayGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        string CreateSpecialDayGroup(SpecialDayGroup SpecialDayGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/CreateSpecialDayGroup", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Token")]
        System.Threading.Tasks.Task<string> CreateSpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/SetSpecialDayGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void SetSpecialDayGroup(SpecialDayGroup SpecialDayGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/SetSpecialDayGroup", ReplyAction="*")]
        System.Threading.Tasks.Task SetSpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ModifySpecialDayGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void ModifySpecialDayGroup(SpecialDayGroup SpecialDayGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/ModifySpecialDayGroup", ReplyAction="*")]
        System.Threading.Tasks.Task ModifySpecialDayGroupAsync(SpecialDayGroup SpecialDayGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/DeleteSpecialDayGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DataEntity))]
        void DeleteSpecialDayGroup(string Token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/schedule/wsdl/DeleteSpecialDayGroup", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteSpecialDayGroupAsync(string Token);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetScheduleInfoList", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetScheduleInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        public string StartReference;
        
        public GetScheduleInfoListRequest() {
        }
        
        public GetScheduleInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetScheduleInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetScheduleInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ScheduleInfo")]
        public ScheduleInfo[] ScheduleInfo;
        
        public GetScheduleInfoListResponse() {
        }
        
        public GetScheduleInfoListResponse(string NextStartReference, ScheduleInfo[] ScheduleInfo) {
            this.NextStartReference = NextStartReference;
            this.ScheduleInfo = ScheduleInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetScheduleInfo", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetScheduleInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetScheduleInfoRequest() {
        }
        
        public GetScheduleInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetScheduleInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetScheduleInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ScheduleInfo")]
        public ScheduleInfo[] ScheduleInfo;
        
        public GetScheduleInfoResponse() {
        }
        
        public GetScheduleInfoResponse(ScheduleInfo[] ScheduleInfo) {
            this.ScheduleInfo = ScheduleInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetScheduleList", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetScheduleListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        public string StartReference;
        
        public GetScheduleListRequest() {
        }
        
        public GetScheduleListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetScheduleListResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetScheduleListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Schedule")]
        public Schedule[] Schedule;
        
        public GetScheduleListResponse() {
        }
        
        public GetScheduleListResponse(string NextStartReference, Schedule[] Schedule) {
            this.NextStartReference = NextStartReference;
            this.Schedule = Schedule;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSchedules", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSchedulesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetSchedulesRequest() {
        }
        
        public GetSchedulesRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSchedulesResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSchedulesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Schedule")]
        public Schedule[] Schedule;
        
        public GetSchedulesResponse() {
        }
        
        public GetSchedulesResponse(Schedule[] Schedule) {
            this.Schedule = Schedule;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroupInfoList", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupInfoListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        public string StartReference;
        
        public GetSpecialDayGroupInfoListRequest() {
        }
        
        public GetSpecialDayGroupInfoListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroupInfoListResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupInfoListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("SpecialDayGroupInfo")]
        public SpecialDayGroupInfo[] SpecialDayGroupInfo;
        
        public GetSpecialDayGroupInfoListResponse() {
        }
        
        public GetSpecialDayGroupInfoListResponse(string NextStartReference, SpecialDayGroupInfo[] SpecialDayGroupInfo) {
            this.NextStartReference = NextStartReference;
            this.SpecialDayGroupInfo = SpecialDayGroupInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroupInfo", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetSpecialDayGroupInfoRequest() {
        }
        
        public GetSpecialDayGroupInfoRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroupInfoResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SpecialDayGroupInfo")]
        public SpecialDayGroupInfo[] SpecialDayGroupInfo;
        
        public GetSpecialDayGroupInfoResponse() {
        }
        
        public GetSpecialDayGroupInfoResponse(SpecialDayGroupInfo[] SpecialDayGroupInfo) {
            this.SpecialDayGroupInfo = SpecialDayGroupInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroupList", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public int Limit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        public string StartReference;
        
        public GetSpecialDayGroupListRequest() {
        }
        
        public GetSpecialDayGroupListRequest(int Limit, string StartReference) {
            this.Limit = Limit;
            this.StartReference = StartReference;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroupListResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        public string NextStartReference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("SpecialDayGroup")]
        public SpecialDayGroup[] SpecialDayGroup;
        
        public GetSpecialDayGroupListResponse() {
        }
        
        public GetSpecialDayGroupListResponse(string NextStartReference, SpecialDayGroup[] SpecialDayGroup) {
            this.NextStartReference = NextStartReference;
            this.SpecialDayGroup = SpecialDayGroup;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroups", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Token")]
        public string[] Token;
        
        public GetSpecialDayGroupsRequest() {
        }
        
        public GetSpecialDayGroupsRequest(string[] Token) {
            this.Token = Token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialDayGroupsResponse", WrapperNamespace="http://www.onvif.org/ver10/schedule/wsdl", IsWrapped=true)]
    public partial class GetSpecialDayGroupsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SpecialDayGroup")]
        public SpecialDayGroup[] SpecialDayGroup;
        
        public GetSpecialDayGroupsResponse() {
        }
        
        public GetSpecialDayGroupsResponse(SpecialDayGroup[] SpecialDayGroup) {
            this.SpecialDayGroup = SpecialDayGroup;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/pacs")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Schedule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecialDayGroupInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecialDayGroup))]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Schedule))]
    public partial class ScheduleInfo : DataEntity {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public partial class Schedule : ScheduleInfo {
        
        private string standardField;
        
        private SpecialDaysSchedule[] specialDaysField;
        
        private ScheduleExtension extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Standard {
            get {
                return this.standardField;
            }
            set {
                this.standardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecialDays", Order=1)]
        public SpecialDaysSchedule[] SpecialDays {
            get {
                return this.specialDaysField;
            }
            set {
                this.specialDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ScheduleExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public partial class SpecialDaysSchedule {
        
        private string groupTokenField;
        
        private TimePeriod[] timeRangeField;
        
        private SpecialDaysScheduleExtension extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GroupToken {
            get {
                return this.groupTokenField;
            }
            set {
                this.groupTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TimeRange", Order=1)]
        public TimePeriod[] TimeRange {
            get {
                return this.timeRangeField;
            }
            set {
                this.timeRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SpecialDaysScheduleExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public partial class TimePeriod {
        
        private System.DateTime fromField;
        
        private System.DateTime untilField;
        
        private bool untilFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=0)]
        public System.DateTime From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=1)]
        public System.DateTime Until {
            get {
                return this.untilField;
            }
            set {
                this.untilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UntilSpecified {
            get {
                return this.untilFieldSpecified;
            }
            set {
                this.untilFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public partial class ScheduleState {
        
        private bool activeField;
        
        private bool specialDayField;
        
        private bool specialDayFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool SpecialDay {
            get {
                return this.specialDayField;
            }
            set {
                this.specialDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialDaySpecified {
            get {
                return this.specialDayFieldSpecified;
            }
            set {
                this.specialDayFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecialDayGroup))]
    public partial class SpecialDayGroupInfo : DataEntity {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public partial class SpecialDayGroup : SpecialDayGroupInfo {
        
        private string daysField;
        
        private SpecialDayGroupExtension extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Days {
            get {
                return this.daysField;
            }
            set {
                this.daysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SpecialDayGroupExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
    }
}
