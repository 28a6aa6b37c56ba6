using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
namespace Quasaren.Net.Onvif.events;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
public partial class SubscriptionManagerClient : System.ServiceModel.ClientBase<SubscriptionManager>, SubscriptionManager {
    
    public SubscriptionManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    RenewResponse1 SubscriptionManager.Renew(RenewRequest request) {
        return base.Channel.Renew(request);
    }
    
    public RenewResponse Renew(Renew Renew1) {
        RenewRequest inValue = new RenewRequest();
        inValue.Renew = Renew1;
        RenewResponse1 retVal = ((SubscriptionManager)(this)).Renew(inValue);
        return retVal.RenewResponse;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<RenewResponse1> SubscriptionManager.RenewAsync(RenewRequest request) {
        return base.Channel.RenewAsync(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    UnsubscribeResponse1 SubscriptionManager.Unsubscribe(UnsubscribeRequest request) {
        return base.Channel.Unsubscribe(request);
    }
    
    public UnsubscribeResponse Unsubscribe(Unsubscribe Unsubscribe1) {
        UnsubscribeRequest inValue = new UnsubscribeRequest();
        inValue.Unsubscribe = Unsubscribe1;
        UnsubscribeResponse1 retVal = ((SubscriptionManager)(this)).Unsubscribe(inValue);
        return retVal.UnsubscribeResponse;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<UnsubscribeResponse1> SubscriptionManager.UnsubscribeAsync(UnsubscribeRequest request) {
        return base.Channel.UnsubscribeAsync(request);
    }
}
