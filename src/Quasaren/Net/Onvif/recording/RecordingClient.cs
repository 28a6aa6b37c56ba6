namespace Quasaren.Net.Onvif.recording {
    using System.ServiceModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRecordingJobsResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class GetRecordingJobsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("JobItem")]
        public Quasaren.Net.Onvif.recording.GetRecordingJobsResponseItem[] JobItem;
        
        public GetRecordingJobsResponse() {
        }
        
        public GetRecordingJobsResponse(Quasaren.Net.Onvif.recording.GetRecordingJobsResponseItem[] JobItem) {
            this.JobItem = JobItem;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRecordingJobConfiguration", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class SetRecordingJobConfigurationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string JobToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        public Quasaren.Net.Onvif.recording.RecordingJobConfiguration JobConfiguration;
        
        public SetRecordingJobConfigurationRequest() {
        }
        
        public SetRecordingJobConfigurationRequest(string JobToken, Quasaren.Net.Onvif.recording.RecordingJobConfiguration JobConfiguration) {
            this.JobToken = JobToken;
            this.JobConfiguration = JobConfiguration;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRecordingJobConfigurationResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class SetRecordingJobConfigurationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public Quasaren.Net.Onvif.recording.RecordingJobConfiguration JobConfiguration;
        
        public SetRecordingJobConfigurationResponse() {
        }
        
        public SetRecordingJobConfigurationResponse(Quasaren.Net.Onvif.recording.RecordingJobConfiguration JobConfiguration) {
            this.JobConfiguration = JobConfiguration;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportRecordedData", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class ExportRecordedDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public System.DateTime StartPoint;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        public System.DateTime EndPoint;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=2)]
        public Quasaren.Net.Onvif.recording.SearchScope SearchScope;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=3)]
        public string FileFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=4)]
        public Quasaren.Net.Onvif.recording.StorageReferencePath StorageDestination;
        
        public ExportRecordedDataRequest() {
        }
        
        public ExportRecordedDataRequest(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.recording.SearchScope SearchScope, string FileFormat, Quasaren.Net.Onvif.recording.StorageReferencePath StorageDestination) {
            this.StartPoint = StartPoint;
            this.EndPoint = EndPoint;
            this.SearchScope = SearchScope;
            this.FileFormat = FileFormat;
            this.StorageDestination = StorageDestination;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportRecordedDataResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class ExportRecordedDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string OperationToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("FileNames")]
        public string[] FileNames;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=2)]
        public System.Xml.XmlElement Extension;
        
        public ExportRecordedDataResponse() {
        }
        
        public ExportRecordedDataResponse(string OperationToken, string[] FileNames, System.Xml.XmlElement Extension) {
            this.OperationToken = OperationToken;
            this.FileNames = FileNames;
            this.Extension = Extension;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StopExportRecordedData", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class StopExportRecordedDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string OperationToken;
        
        public StopExportRecordedDataRequest() {
        }
        
        public StopExportRecordedDataRequest(string OperationToken) {
            this.OperationToken = OperationToken;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StopExportRecordedDataResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class StopExportRecordedDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public float Progress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        public Quasaren.Net.Onvif.recording.ArrayOfFileProgress FileProgressStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any;
        
        public StopExportRecordedDataResponse() {
        }
        
        public StopExportRecordedDataResponse(float Progress, Quasaren.Net.Onvif.recording.ArrayOfFileProgress FileProgressStatus, System.Xml.XmlElement Any) {
            this.Progress = Progress;
            this.FileProgressStatus = FileProgressStatus;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExportRecordedDataState", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class GetExportRecordedDataStateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public string OperationToken;
        
        public GetExportRecordedDataStateRequest() {
        }
        
        public GetExportRecordedDataStateRequest(string OperationToken) {
            this.OperationToken = OperationToken;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetExportRecordedDataStateResponse", WrapperNamespace="http://www.onvif.org/ver10/recording/wsdl", 
        IsWrapped=true)]
    public class GetExportRecordedDataStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=0)]
        public float Progress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/recording/wsdl", Order=1)]
        public Quasaren.Net.Onvif.recording.ArrayOfFileProgress FileProgressStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any;
        
        public GetExportRecordedDataStateResponse() {
        }
        
        public GetExportRecordedDataStateResponse(float Progress, Quasaren.Net.Onvif.recording.ArrayOfFileProgress FileProgressStatus, System.Xml.XmlElement Any) {
            this.Progress = Progress;
            this.FileProgressStatus = FileProgressStatus;
            this.Any = Any;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RecordingPortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.recording.RecordingPort>, Quasaren.Net.Onvif.recording.RecordingPort {
        
        public RecordingPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Quasaren.Net.Onvif.recording.Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        public string CreateRecording(Quasaren.Net.Onvif.recording.RecordingConfiguration RecordingConfiguration) {
            return base.Channel.CreateRecording(RecordingConfiguration);
        }
        
        public System.Threading.Tasks.Task<string> CreateRecordingAsync(Quasaren.Net.Onvif.recording.RecordingConfiguration RecordingConfiguration) {
            return base.Channel.CreateRecordingAsync(RecordingConfiguration);
        }
        
        public void DeleteRecording(string RecordingToken) {
            base.Channel.DeleteRecording(RecordingToken);
        }
        
        public System.Threading.Tasks.Task DeleteRecordingAsync(string RecordingToken) {
            return base.Channel.DeleteRecordingAsync(RecordingToken);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.recording.GetRecordingsResponse Quasaren.Net.Onvif.recording.RecordingPort.GetRecordings(Quasaren.Net.Onvif.recording.GetRecordingsRequest request) {
            return base.Channel.GetRecordings(request);
        }
        
        public Quasaren.Net.Onvif.recording.GetRecordingsResponseItem[] GetRecordings() {
            Quasaren.Net.Onvif.recording.GetRecordingsRequest inValue = new Quasaren.Net.Onvif.recording.GetRecordingsRequest();
            Quasaren.Net.Onvif.recording.GetRecordingsResponse retVal = ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).GetRecordings(inValue);
            return retVal.RecordingItem;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.GetRecordingsResponse> Quasaren.Net.Onvif.recording.RecordingPort.GetRecordingsAsync(Quasaren.Net.Onvif.recording.GetRecordingsRequest request) {
            return base.Channel.GetRecordingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.GetRecordingsResponse> GetRecordingsAsync() {
            Quasaren.Net.Onvif.recording.GetRecordingsRequest inValue = new Quasaren.Net.Onvif.recording.GetRecordingsRequest();
            return ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).GetRecordingsAsync(inValue);
        }
        
        public void SetRecordingConfiguration(string RecordingToken, Quasaren.Net.Onvif.recording.RecordingConfiguration RecordingConfiguration) {
            base.Channel.SetRecordingConfiguration(RecordingToken, RecordingConfiguration);
        }
        
        public System.Threading.Tasks.Task SetRecordingConfigurationAsync(string RecordingToken, Quasaren.Net.Onvif.recording.RecordingConfiguration RecordingConfiguration) {
            return base.Channel.SetRecordingConfigurationAsync(RecordingToken, RecordingConfiguration);
        }
        
        public Quasaren.Net.Onvif.recording.RecordingConfiguration GetRecordingConfiguration(string RecordingToken) {
            return base.Channel.GetRecordingConfiguration(RecordingToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.RecordingConfiguration> GetRecordingConfigurationAsync(string RecordingToken) {
            return base.Channel.GetRecordingConfigurationAsync(RecordingToken);
        }
        
        public Quasaren.Net.Onvif.recording.RecordingOptions GetRecordingOptions(string RecordingToken) {
            return base.Channel.GetRecordingOptions(RecordingToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.RecordingOptions> GetRecordingOptionsAsync(string RecordingToken) {
            return base.Channel.GetRecordingOptionsAsync(RecordingToken);
        }
        
        public string CreateTrack(string RecordingToken, Quasaren.Net.Onvif.recording.TrackConfiguration TrackConfiguration) {
            return base.Channel.CreateTrack(RecordingToken, TrackConfiguration);
        }
        
        public System.Threading.Tasks.Task<string> CreateTrackAsync(string RecordingToken, Quasaren.Net.Onvif.recording.TrackConfiguration TrackConfiguration) {
            return base.Channel.CreateTrackAsync(RecordingToken, TrackConfiguration);
        }
        
        public void DeleteTrack(string RecordingToken, string TrackToken) {
            base.Channel.DeleteTrack(RecordingToken, TrackToken);
        }
        
        public System.Threading.Tasks.Task DeleteTrackAsync(string RecordingToken, string TrackToken) {
            return base.Channel.DeleteTrackAsync(RecordingToken, TrackToken);
        }
        
        public Quasaren.Net.Onvif.recording.TrackConfiguration GetTrackConfiguration(string RecordingToken, string TrackToken) {
            return base.Channel.GetTrackConfiguration(RecordingToken, TrackToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.TrackConfiguration> GetTrackConfigurationAsync(string RecordingToken, string TrackToken) {
            return base.Channel.GetTrackConfigurationAsync(RecordingToken, TrackToken);
        }
        
        public void SetTrackConfiguration(string RecordingToken, string TrackToken, Quasaren.Net.Onvif.recording.TrackConfiguration TrackConfiguration) {
            base.Channel.SetTrackConfiguration(RecordingToken, TrackToken, TrackConfiguration);
        }
        
        public System.Threading.Tasks.Task SetTrackConfigurationAsync(string RecordingToken, string TrackToken, Quasaren.Net.Onvif.recording.TrackConfiguration TrackConfiguration) {
            return base.Channel.SetTrackConfigurationAsync(RecordingToken, TrackToken, TrackConfiguration);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.recording.CreateRecordingJobResponse Quasaren.Net.Onvif.recording.RecordingPort.CreateRecordingJob(Quasaren.Net.Onvif.recording.CreateRecordingJobRequest request) {
            return base.Channel.CreateRecordingJob(request);
        }
        
        public string CreateRecordingJob(ref Quasaren.Net.Onvif.recording.RecordingJobConfiguration JobConfiguration) {
            Quasaren.Net.Onvif.recording.CreateRecordingJobRequest inValue = new Quasaren.Net.Onvif.recording.CreateRecordingJobRequest();
            inValue.JobConfiguration = JobConfiguration;
            Quasaren.Net.Onvif.recording.CreateRecordingJobResponse retVal = ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).CreateRecordingJob(inValue);
            JobConfiguration = retVal.JobConfiguration;
            return retVal.JobToken;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.CreateRecordingJobResponse> CreateRecordingJobAsync(Quasaren.Net.Onvif.recording.CreateRecordingJobRequest request) {
            return base.Channel.CreateRecordingJobAsync(request);
        }
        
        public void DeleteRecordingJob(string JobToken) {
            base.Channel.DeleteRecordingJob(JobToken);
        }
        
        public System.Threading.Tasks.Task DeleteRecordingJobAsync(string JobToken) {
            return base.Channel.DeleteRecordingJobAsync(JobToken);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.recording.GetRecordingJobsResponse Quasaren.Net.Onvif.recording.RecordingPort.GetRecordingJobs(Quasaren.Net.Onvif.recording.GetRecordingJobsRequest request) {
            return base.Channel.GetRecordingJobs(request);
        }
        
        public Quasaren.Net.Onvif.recording.GetRecordingJobsResponseItem[] GetRecordingJobs() {
            Quasaren.Net.Onvif.recording.GetRecordingJobsRequest inValue = new Quasaren.Net.Onvif.recording.GetRecordingJobsRequest();
            Quasaren.Net.Onvif.recording.GetRecordingJobsResponse retVal = ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).GetRecordingJobs(inValue);
            return retVal.JobItem;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.GetRecordingJobsResponse> Quasaren.Net.Onvif.recording.RecordingPort.GetRecordingJobsAsync(Quasaren.Net.Onvif.recording.GetRecordingJobsRequest request) {
            return base.Channel.GetRecordingJobsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.GetRecordingJobsResponse> GetRecordingJobsAsync() {
            Quasaren.Net.Onvif.recording.GetRecordingJobsRequest inValue = new Quasaren.Net.Onvif.recording.GetRecordingJobsRequest();
            return ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).GetRecordingJobsAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.recording.SetRecordingJobConfigurationResponse Quasaren.Net.Onvif.recording.RecordingPort.SetRecordingJobConfiguration(Quasaren.Net.Onvif.recording.SetRecordingJobConfigurationRequest request) {
            return base.Channel.SetRecordingJobConfiguration(request);
        }
        
        public void SetRecordingJobConfiguration(string JobToken, ref Quasaren.Net.Onvif.recording.RecordingJobConfiguration JobConfiguration) {
            Quasaren.Net.Onvif.recording.SetRecordingJobConfigurationRequest inValue = new Quasaren.Net.Onvif.recording.SetRecordingJobConfigurationRequest();
            inValue.JobToken = JobToken;
            inValue.JobConfiguration = JobConfiguration;
            Quasaren.Net.Onvif.recording.SetRecordingJobConfigurationResponse retVal = ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).SetRecordingJobConfiguration(inValue);
            JobConfiguration = retVal.JobConfiguration;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.SetRecordingJobConfigurationResponse> SetRecordingJobConfigurationAsync(Quasaren.Net.Onvif.recording.SetRecordingJobConfigurationRequest request) {
            return base.Channel.SetRecordingJobConfigurationAsync(request);
        }
        
        public Quasaren.Net.Onvif.recording.RecordingJobConfiguration GetRecordingJobConfiguration(string JobToken) {
            return base.Channel.GetRecordingJobConfiguration(JobToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.RecordingJobConfiguration> GetRecordingJobConfigurationAsync(string JobToken) {
            return base.Channel.GetRecordingJobConfigurationAsync(JobToken);
        }
        
        public void SetRecordingJobMode(string JobToken, string Mode) {
            base.Channel.SetRecordingJobMode(JobToken, Mode);
        }
        
        public System.Threading.Tasks.Task SetRecordingJobModeAsync(string JobToken, string Mode) {
            return base.Channel.SetRecordingJobModeAsync(JobToken, Mode);
        }
        
        public Quasaren.Net.Onvif.recording.RecordingJobStateInformation GetRecordingJobState(string JobToken) {
            return base.Channel.GetRecordingJobState(JobToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.RecordingJobStateInformation> GetRecordingJobStateAsync(string JobToken) {
            return base.Channel.GetRecordingJobStateAsync(JobToken);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.recording.ExportRecordedDataResponse Quasaren.Net.Onvif.recording.RecordingPort.ExportRecordedData(Quasaren.Net.Onvif.recording.ExportRecordedDataRequest request) {
            return base.Channel.ExportRecordedData(request);
        }
        
        public string ExportRecordedData(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.recording.SearchScope SearchScope, string FileFormat, Quasaren.Net.Onvif.recording.StorageReferencePath StorageDestination, out string[] FileNames, out System.Xml.XmlElement Extension) {
            Quasaren.Net.Onvif.recording.ExportRecordedDataRequest inValue = new Quasaren.Net.Onvif.recording.ExportRecordedDataRequest();
            inValue.StartPoint = StartPoint;
            inValue.EndPoint = EndPoint;
            inValue.SearchScope = SearchScope;
            inValue.FileFormat = FileFormat;
            inValue.StorageDestination = StorageDestination;
            Quasaren.Net.Onvif.recording.ExportRecordedDataResponse retVal = ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).ExportRecordedData(inValue);
            FileNames = retVal.FileNames;
            Extension = retVal.Extension;
            return retVal.OperationToken;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.ExportRecordedDataResponse> ExportRecordedDataAsync(Quasaren.Net.Onvif.recording.ExportRecordedDataRequest request) {
            return base.Channel.ExportRecordedDataAsync(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.recording.StopExportRecordedDataResponse Quasaren.Net.Onvif.recording.RecordingPort.StopExportRecordedData(Quasaren.Net.Onvif.recording.StopExportRecordedDataRequest request) {
            return base.Channel.StopExportRecordedData(request);
        }
        
        public float StopExportRecordedData(string OperationToken, out Quasaren.Net.Onvif.recording.ArrayOfFileProgress FileProgressStatus, out System.Xml.XmlElement Any) {
            Quasaren.Net.Onvif.recording.StopExportRecordedDataRequest inValue = new Quasaren.Net.Onvif.recording.StopExportRecordedDataRequest();
            inValue.OperationToken = OperationToken;
            Quasaren.Net.Onvif.recording.StopExportRecordedDataResponse retVal = ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).StopExportRecordedData(inValue);
            FileProgressStatus = retVal.FileProgressStatus;
            Any = retVal.Any;
            return retVal.Progress;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.StopExportRecordedDataResponse> StopExportRecordedDataAsync(Quasaren.Net.Onvif.recording.StopExportRecordedDataRequest request) {
            return base.Channel.StopExportRecordedDataAsync(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.recording.GetExportRecordedDataStateResponse Quasaren.Net.Onvif.recording.RecordingPort.GetExportRecordedDataState(Quasaren.Net.Onvif.recording.GetExportRecordedDataStateRequest request) {
            return base.Channel.GetExportRecordedDataState(request);
        }
        
        public float GetExportRecordedDataState(string OperationToken, out Quasaren.Net.Onvif.recording.ArrayOfFileProgress FileProgressStatus, out System.Xml.XmlElement Any) {
            Quasaren.Net.Onvif.recording.GetExportRecordedDataStateRequest inValue = new Quasaren.Net.Onvif.recording.GetExportRecordedDataStateRequest();
            inValue.OperationToken = OperationToken;
            Quasaren.Net.Onvif.recording.GetExportRecordedDataStateResponse retVal = ((Quasaren.Net.Onvif.recording.RecordingPort)(this)).GetExportRecordedDataState(inValue);
            FileProgressStatus = retVal.FileProgressStatus;
            Any = retVal.Any;
            return retVal.Progress;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.recording.GetExportRecordedDataStateResponse> GetExportRecordedDataStateAsync(Quasaren.Net.Onvif.recording.GetExportRecordedDataStateRequest request) {
            return base.Channel.GetExportRecordedDataStateAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
