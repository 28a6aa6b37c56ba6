using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
namespace Quasaren.Net.Onvif.events;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
public partial class EventPortTypeClient : System.ServiceModel.ClientBase<EventPortType>, EventPortType {
    
    public EventPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public Capabilities GetServiceCapabilities() {
        return base.Channel.GetServiceCapabilities();
    }
    
    public System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync() {
        return base.Channel.GetServiceCapabilitiesAsync();
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    CreatePullPointSubscriptionResponse EventPortType.CreatePullPointSubscription(CreatePullPointSubscriptionRequest request) {
        return base.Channel.CreatePullPointSubscription(request);
    }
    
    public EndpointReferenceType CreatePullPointSubscription(FilterType Filter, string InitialTerminationTime, CreatePullPointSubscriptionSubscriptionPolicy SubscriptionPolicy, out System.Xml.XmlElement[] Any, out System.DateTime CurrentTime, out System.Nullable<System.DateTime> TerminationTime) {
        CreatePullPointSubscriptionRequest inValue = new CreatePullPointSubscriptionRequest();
        inValue.Filter = Filter;
        inValue.InitialTerminationTime = InitialTerminationTime;
        inValue.SubscriptionPolicy = SubscriptionPolicy;
        CreatePullPointSubscriptionResponse retVal = ((EventPortType)(this)).CreatePullPointSubscription(inValue);
        Any = retVal.Any;
        CurrentTime = retVal.CurrentTime;
        TerminationTime = retVal.TerminationTime;
        return retVal.SubscriptionReference;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<CreatePullPointSubscriptionResponse> EventPortType.CreatePullPointSubscriptionAsync(CreatePullPointSubscriptionRequest request) {
        return base.Channel.CreatePullPointSubscriptionAsync(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    GetEventPropertiesResponse EventPortType.GetEventProperties(GetEventPropertiesRequest request) {
        return base.Channel.GetEventProperties(request);
    }
    
    public string[] GetEventProperties(out bool FixedTopicSet, out TopicSetType TopicSet, out string[] TopicExpressionDialect, out string[] MessageContentFilterDialect, out string[] ProducerPropertiesFilterDialect, out string[] MessageContentSchemaLocation, out System.Xml.XmlElement[] Any) {
        GetEventPropertiesRequest inValue = new GetEventPropertiesRequest();
        GetEventPropertiesResponse retVal = ((EventPortType)(this)).GetEventProperties(inValue);
        FixedTopicSet = retVal.FixedTopicSet;
        TopicSet = retVal.TopicSet;
        TopicExpressionDialect = retVal.TopicExpressionDialect;
        MessageContentFilterDialect = retVal.MessageContentFilterDialect;
        ProducerPropertiesFilterDialect = retVal.ProducerPropertiesFilterDialect;
        MessageContentSchemaLocation = retVal.MessageContentSchemaLocation;
        Any = retVal.Any;
        return retVal.TopicNamespaceLocation;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetEventPropertiesResponse> EventPortType.GetEventPropertiesAsync(GetEventPropertiesRequest request) {
        return base.Channel.GetEventPropertiesAsync(request);
    }
}
