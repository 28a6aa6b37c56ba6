namespace Quasaren.Net.Onvif.search
{
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindPTZPositionResponse", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class FindPTZPositionResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public string SearchToken;
        
        public FindPTZPositionResponse()
        {
        }
        
        public FindPTZPositionResponse(string SearchToken)
        {
            this.SearchToken = SearchToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPTZPositionSearchResults", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class GetPTZPositionSearchResultsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public string SearchToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=1)]
        public int MinResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=2)]
        public int MaxResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string WaitTime;
        
        public GetPTZPositionSearchResultsRequest()
        {
        }
        
        public GetPTZPositionSearchResultsRequest(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            this.SearchToken = SearchToken;
            this.MinResults = MinResults;
            this.MaxResults = MaxResults;
            this.WaitTime = WaitTime;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPTZPositionSearchResultsResponse", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class GetPTZPositionSearchResultsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public FindPTZPositionResultList ResultList;
        
        public GetPTZPositionSearchResultsResponse()
        {
        }
        
        public GetPTZPositionSearchResultsResponse(FindPTZPositionResultList ResultList)
        {
            this.ResultList = ResultList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindMetadata", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class FindMetadataRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public System.DateTime StartPoint;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=1)]
        public System.DateTime EndPoint;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=2)]
        public Quasaren.Net.Onvif.search.SearchScope Scope;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=3)]
        public Quasaren.Net.Onvif.search.MetadataFilter MetadataFilter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=4)]
        public int MaxMatches;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string KeepAliveTime;
        
        public FindMetadataRequest()
        {
        }
        
        public FindMetadataRequest(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.search.SearchScope Scope, Quasaren.Net.Onvif.search.MetadataFilter MetadataFilter, int MaxMatches, string KeepAliveTime)
        {
            this.StartPoint = StartPoint;
            this.EndPoint = EndPoint;
            this.Scope = Scope;
            this.MetadataFilter = MetadataFilter;
            this.MaxMatches = MaxMatches;
            this.KeepAliveTime = KeepAliveTime;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindMetadataResponse", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class FindMetadataResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public string SearchToken;
        
        public FindMetadataResponse()
        {
        }
        
        public FindMetadataResponse(string SearchToken)
        {
            this.SearchToken = SearchToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMetadataSearchResults", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class GetMetadataSearchResultsRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public string SearchToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=1)]
        public int MinResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=2)]
        public int MaxResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string WaitTime;
        
        public GetMetadataSearchResultsRequest()
        {
        }
        
        public GetMetadataSearchResultsRequest(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            this.SearchToken = SearchToken;
            this.MinResults = MinResults;
            this.MaxResults = MaxResults;
            this.WaitTime = WaitTime;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMetadataSearchResultsResponse", WrapperNamespace="http://www.onvif.org/ver10/search/wsdl", IsWrapped=true)]
    public class GetMetadataSearchResultsResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/search/wsdl", Order=0)]
        public FindMetadataResultList ResultList;
        
        public GetMetadataSearchResultsResponse()
        {
        }
        
        public GetMetadataSearchResultsResponse(FindMetadataResultList ResultList)
        {
            this.ResultList = ResultList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public class SearchPortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.search.SearchPort>, Quasaren.Net.Onvif.search.SearchPort
    {
        
        public SearchPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public Quasaren.Net.Onvif.search.Capabilities GetServiceCapabilities()
        {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.Capabilities> GetServiceCapabilitiesAsync()
        {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        public Quasaren.Net.Onvif.search.RecordingSummary GetRecordingSummary()
        {
            return base.Channel.GetRecordingSummary();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.RecordingSummary> GetRecordingSummaryAsync()
        {
            return base.Channel.GetRecordingSummaryAsync();
        }
        
        public Quasaren.Net.Onvif.search.RecordingInformation GetRecordingInformation(string RecordingToken)
        {
            return base.Channel.GetRecordingInformation(RecordingToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.RecordingInformation> GetRecordingInformationAsync(string RecordingToken)
        {
            return base.Channel.GetRecordingInformationAsync(RecordingToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.GetMediaAttributesResponse Quasaren.Net.Onvif.search.SearchPort.GetMediaAttributes(Quasaren.Net.Onvif.search.GetMediaAttributesRequest request)
        {
            return base.Channel.GetMediaAttributes(request);
        }
        
        public Quasaren.Net.Onvif.search.MediaAttributes[] GetMediaAttributes(string[] RecordingTokens, System.DateTime Time)
        {
            Quasaren.Net.Onvif.search.GetMediaAttributesRequest inValue = new Quasaren.Net.Onvif.search.GetMediaAttributesRequest();
            inValue.RecordingTokens = RecordingTokens;
            inValue.Time = Time;
            Quasaren.Net.Onvif.search.GetMediaAttributesResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetMediaAttributes(inValue);
            return retVal.MediaAttributes;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetMediaAttributesResponse> Quasaren.Net.Onvif.search.SearchPort.GetMediaAttributesAsync(Quasaren.Net.Onvif.search.GetMediaAttributesRequest request)
        {
            return base.Channel.GetMediaAttributesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetMediaAttributesResponse> GetMediaAttributesAsync(string[] RecordingTokens, System.DateTime Time)
        {
            Quasaren.Net.Onvif.search.GetMediaAttributesRequest inValue = new Quasaren.Net.Onvif.search.GetMediaAttributesRequest();
            inValue.RecordingTokens = RecordingTokens;
            inValue.Time = Time;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetMediaAttributesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.FindRecordingsResponse Quasaren.Net.Onvif.search.SearchPort.FindRecordings(Quasaren.Net.Onvif.search.FindRecordingsRequest request)
        {
            return base.Channel.FindRecordings(request);
        }
        
        public string FindRecordings(Quasaren.Net.Onvif.search.SearchScope Scope, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindRecordingsRequest inValue = new Quasaren.Net.Onvif.search.FindRecordingsRequest();
            inValue.Scope = Scope;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            Quasaren.Net.Onvif.search.FindRecordingsResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindRecordings(inValue);
            return retVal.SearchToken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindRecordingsResponse> Quasaren.Net.Onvif.search.SearchPort.FindRecordingsAsync(Quasaren.Net.Onvif.search.FindRecordingsRequest request)
        {
            return base.Channel.FindRecordingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindRecordingsResponse> FindRecordingsAsync(Quasaren.Net.Onvif.search.SearchScope Scope, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindRecordingsRequest inValue = new Quasaren.Net.Onvif.search.FindRecordingsRequest();
            inValue.Scope = Scope;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindRecordingsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.GetRecordingSearchResultsResponse Quasaren.Net.Onvif.search.SearchPort.GetRecordingSearchResults(Quasaren.Net.Onvif.search.GetRecordingSearchResultsRequest request)
        {
            return base.Channel.GetRecordingSearchResults(request);
        }
        
        public Quasaren.Net.Onvif.search.FindRecordingResultList GetRecordingSearchResults(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetRecordingSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetRecordingSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            Quasaren.Net.Onvif.search.GetRecordingSearchResultsResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetRecordingSearchResults(inValue);
            return retVal.ResultList;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetRecordingSearchResultsResponse> Quasaren.Net.Onvif.search.SearchPort.GetRecordingSearchResultsAsync(Quasaren.Net.Onvif.search.GetRecordingSearchResultsRequest request)
        {
            return base.Channel.GetRecordingSearchResultsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetRecordingSearchResultsResponse> GetRecordingSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetRecordingSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetRecordingSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetRecordingSearchResultsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.FindEventsResponse Quasaren.Net.Onvif.search.SearchPort.FindEvents(Quasaren.Net.Onvif.search.FindEventsRequest request)
        {
            return base.Channel.FindEvents(request);
        }
        
        public string FindEvents(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.search.SearchScope Scope, Quasaren.Net.Onvif.search.EventFilter SearchFilter, bool IncludeStartState, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindEventsRequest inValue = new Quasaren.Net.Onvif.search.FindEventsRequest();
            inValue.StartPoint = StartPoint;
            inValue.EndPoint = EndPoint;
            inValue.Scope = Scope;
            inValue.SearchFilter = SearchFilter;
            inValue.IncludeStartState = IncludeStartState;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            Quasaren.Net.Onvif.search.FindEventsResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindEvents(inValue);
            return retVal.SearchToken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindEventsResponse> Quasaren.Net.Onvif.search.SearchPort.FindEventsAsync(Quasaren.Net.Onvif.search.FindEventsRequest request)
        {
            return base.Channel.FindEventsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindEventsResponse> FindEventsAsync(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.search.SearchScope Scope, Quasaren.Net.Onvif.search.EventFilter SearchFilter, bool IncludeStartState, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindEventsRequest inValue = new Quasaren.Net.Onvif.search.FindEventsRequest();
            inValue.StartPoint = StartPoint;
            inValue.EndPoint = EndPoint;
            inValue.Scope = Scope;
            inValue.SearchFilter = SearchFilter;
            inValue.IncludeStartState = IncludeStartState;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindEventsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.GetEventSearchResultsResponse Quasaren.Net.Onvif.search.SearchPort.GetEventSearchResults(Quasaren.Net.Onvif.search.GetEventSearchResultsRequest request)
        {
            return base.Channel.GetEventSearchResults(request);
        }
        
        public Quasaren.Net.Onvif.search.FindEventResultList GetEventSearchResults(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetEventSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetEventSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            Quasaren.Net.Onvif.search.GetEventSearchResultsResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetEventSearchResults(inValue);
            return retVal.ResultList;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetEventSearchResultsResponse> Quasaren.Net.Onvif.search.SearchPort.GetEventSearchResultsAsync(Quasaren.Net.Onvif.search.GetEventSearchResultsRequest request)
        {
            return base.Channel.GetEventSearchResultsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetEventSearchResultsResponse> GetEventSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetEventSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetEventSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetEventSearchResultsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.FindPTZPositionResponse Quasaren.Net.Onvif.search.SearchPort.FindPTZPosition(Quasaren.Net.Onvif.search.FindPTZPositionRequest request)
        {
            return base.Channel.FindPTZPosition(request);
        }
        
        public string FindPTZPosition(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.search.SearchScope Scope, Quasaren.Net.Onvif.search.PTZPositionFilter SearchFilter, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindPTZPositionRequest inValue = new Quasaren.Net.Onvif.search.FindPTZPositionRequest();
            inValue.StartPoint = StartPoint;
            inValue.EndPoint = EndPoint;
            inValue.Scope = Scope;
            inValue.SearchFilter = SearchFilter;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            Quasaren.Net.Onvif.search.FindPTZPositionResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindPTZPosition(inValue);
            return retVal.SearchToken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindPTZPositionResponse> Quasaren.Net.Onvif.search.SearchPort.FindPTZPositionAsync(Quasaren.Net.Onvif.search.FindPTZPositionRequest request)
        {
            return base.Channel.FindPTZPositionAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindPTZPositionResponse> FindPTZPositionAsync(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.search.SearchScope Scope, Quasaren.Net.Onvif.search.PTZPositionFilter SearchFilter, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindPTZPositionRequest inValue = new Quasaren.Net.Onvif.search.FindPTZPositionRequest();
            inValue.StartPoint = StartPoint;
            inValue.EndPoint = EndPoint;
            inValue.Scope = Scope;
            inValue.SearchFilter = SearchFilter;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindPTZPositionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsResponse Quasaren.Net.Onvif.search.SearchPort.GetPTZPositionSearchResults(Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsRequest request)
        {
            return base.Channel.GetPTZPositionSearchResults(request);
        }
        
        public Quasaren.Net.Onvif.search.FindPTZPositionResultList GetPTZPositionSearchResults(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetPTZPositionSearchResults(inValue);
            return retVal.ResultList;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsResponse> Quasaren.Net.Onvif.search.SearchPort.GetPTZPositionSearchResultsAsync(Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsRequest request)
        {
            return base.Channel.GetPTZPositionSearchResultsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsResponse> GetPTZPositionSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetPTZPositionSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetPTZPositionSearchResultsAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.search.SearchState GetSearchState(string SearchToken)
        {
            return base.Channel.GetSearchState(SearchToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.SearchState> GetSearchStateAsync(string SearchToken)
        {
            return base.Channel.GetSearchStateAsync(SearchToken);
        }
        
        public System.DateTime EndSearch(string SearchToken)
        {
            return base.Channel.EndSearch(SearchToken);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> EndSearchAsync(string SearchToken)
        {
            return base.Channel.EndSearchAsync(SearchToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.FindMetadataResponse Quasaren.Net.Onvif.search.SearchPort.FindMetadata(Quasaren.Net.Onvif.search.FindMetadataRequest request)
        {
            return base.Channel.FindMetadata(request);
        }
        
        public string FindMetadata(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.search.SearchScope Scope, Quasaren.Net.Onvif.search.MetadataFilter MetadataFilter, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindMetadataRequest inValue = new Quasaren.Net.Onvif.search.FindMetadataRequest();
            inValue.StartPoint = StartPoint;
            inValue.EndPoint = EndPoint;
            inValue.Scope = Scope;
            inValue.MetadataFilter = MetadataFilter;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            Quasaren.Net.Onvif.search.FindMetadataResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindMetadata(inValue);
            return retVal.SearchToken;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindMetadataResponse> Quasaren.Net.Onvif.search.SearchPort.FindMetadataAsync(Quasaren.Net.Onvif.search.FindMetadataRequest request)
        {
            return base.Channel.FindMetadataAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.FindMetadataResponse> FindMetadataAsync(System.DateTime StartPoint, System.DateTime EndPoint, Quasaren.Net.Onvif.search.SearchScope Scope, Quasaren.Net.Onvif.search.MetadataFilter MetadataFilter, int MaxMatches, string KeepAliveTime)
        {
            Quasaren.Net.Onvif.search.FindMetadataRequest inValue = new Quasaren.Net.Onvif.search.FindMetadataRequest();
            inValue.StartPoint = StartPoint;
            inValue.EndPoint = EndPoint;
            inValue.Scope = Scope;
            inValue.MetadataFilter = MetadataFilter;
            inValue.MaxMatches = MaxMatches;
            inValue.KeepAliveTime = KeepAliveTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).FindMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.search.GetMetadataSearchResultsResponse Quasaren.Net.Onvif.search.SearchPort.GetMetadataSearchResults(Quasaren.Net.Onvif.search.GetMetadataSearchResultsRequest request)
        {
            return base.Channel.GetMetadataSearchResults(request);
        }
        
        public Quasaren.Net.Onvif.search.FindMetadataResultList GetMetadataSearchResults(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetMetadataSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetMetadataSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            Quasaren.Net.Onvif.search.GetMetadataSearchResultsResponse retVal = ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetMetadataSearchResults(inValue);
            return retVal.ResultList;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetMetadataSearchResultsResponse> Quasaren.Net.Onvif.search.SearchPort.GetMetadataSearchResultsAsync(Quasaren.Net.Onvif.search.GetMetadataSearchResultsRequest request)
        {
            return base.Channel.GetMetadataSearchResultsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.search.GetMetadataSearchResultsResponse> GetMetadataSearchResultsAsync(string SearchToken, int MinResults, int MaxResults, string WaitTime)
        {
            Quasaren.Net.Onvif.search.GetMetadataSearchResultsRequest inValue = new Quasaren.Net.Onvif.search.GetMetadataSearchResultsRequest();
            inValue.SearchToken = SearchToken;
            inValue.MinResults = MinResults;
            inValue.MaxResults = MaxResults;
            inValue.WaitTime = WaitTime;
            return ((Quasaren.Net.Onvif.search.SearchPort)(this)).GetMetadataSearchResultsAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
