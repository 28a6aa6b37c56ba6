using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
namespace Quasaren.Net.Onvif.events;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[DebuggerStepThrough()]
public partial class PullPointSubscriptionClient : System.ServiceModel.ClientBase<PullPointSubscription>, PullPointSubscription {
    
    public PullPointSubscriptionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    PullMessagesResponse PullPointSubscription.PullMessages(PullMessagesRequest request) {
        return base.Channel.PullMessages(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<PullMessagesResponse> PullPointSubscription.PullMessagesAsync(PullMessagesRequest request) {
        return base.Channel.PullMessagesAsync(request);
    }
    
    /// <summary>
    /// Runs the synchronous operation on a task: Mono's WCF does not map a Task-returning operation
    /// onto its message contract (it reads the reply as a data contract named PullMessagesAsyncResponse
    /// and fails), so the channel's own asynchronous operation can't be used there.
    /// </summary>
    public System.Threading.Tasks.Task<PullMessagesResponse> PullMessagesAsync(PullMessagesRequest request) {
        return System.Threading.Tasks.Task.Run(() => ((PullPointSubscription)(this)).PullMessages(request));
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    SeekResponse PullPointSubscription.Seek(SeekRequest request) {
        return base.Channel.Seek(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<SeekResponse> PullPointSubscription.SeekAsync(SeekRequest request) {
        return base.Channel.SeekAsync(request);
    }
    
    public void SetSynchronizationPoint() {
        base.Channel.SetSynchronizationPoint();
    }
    
    public System.Threading.Tasks.Task SetSynchronizationPointAsync() {
        return base.Channel.SetSynchronizationPointAsync();
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    UnsubscribeResponse1 PullPointSubscription.Unsubscribe(UnsubscribeRequest request) {
        return base.Channel.Unsubscribe(request);
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    System.Threading.Tasks.Task<UnsubscribeResponse1> PullPointSubscription.UnsubscribeAsync(UnsubscribeRequest request) {
        return base.Channel.UnsubscribeAsync(request);
    }
}
