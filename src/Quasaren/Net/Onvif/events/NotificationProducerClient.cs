using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
namespace Quasaren.Net.Onvif.events;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
public partial class NotificationProducerClient : System.ServiceModel.ClientBase<NotificationProducer>, NotificationProducer {
    
    public NotificationProducerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    SubscribeResponse1 NotificationProducer.Subscribe(SubscribeRequest request) {
        return base.Channel.Subscribe(request);
    }
    
    public SubscribeResponse Subscribe(Subscribe Subscribe1) {
        SubscribeRequest inValue = new SubscribeRequest();
        inValue.Subscribe = Subscribe1;
        SubscribeResponse1 retVal = ((NotificationProducer)(this)).Subscribe(inValue);
        return retVal.SubscribeResponse;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<SubscribeResponse1> NotificationProducer.SubscribeAsync(SubscribeRequest request) {
        return base.Channel.SubscribeAsync(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    GetCurrentMessageResponse1 NotificationProducer.GetCurrentMessage(GetCurrentMessageRequest request) {
        return base.Channel.GetCurrentMessage(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<GetCurrentMessageResponse1> NotificationProducer.GetCurrentMessageAsync(GetCurrentMessageRequest request) {
        return base.Channel.GetCurrentMessageAsync(request);
    }
}
