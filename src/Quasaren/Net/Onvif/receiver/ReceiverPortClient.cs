#pragma warning disable 1591

namespace Quasaren.Net.Onvif.receiver {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ReceiverPortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.receiver.ReceiverPort>, Quasaren.Net.Onvif.receiver.ReceiverPort {
        
        public ReceiverPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Quasaren.Net.Onvif.receiver.Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.receiver.Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.receiver.GetReceiversResponse Quasaren.Net.Onvif.receiver.ReceiverPort.GetReceivers(Quasaren.Net.Onvif.receiver.GetReceiversRequest request) {
            return base.Channel.GetReceivers(request);
        }
        
        public Quasaren.Net.Onvif.receiver.Receiver[] GetReceivers() {
            Quasaren.Net.Onvif.receiver.GetReceiversRequest inValue = new Quasaren.Net.Onvif.receiver.GetReceiversRequest();
            Quasaren.Net.Onvif.receiver.GetReceiversResponse retVal = ((Quasaren.Net.Onvif.receiver.ReceiverPort)(this)).GetReceivers(inValue);
            return retVal.Receivers;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.receiver.GetReceiversResponse> Quasaren.Net.Onvif.receiver.ReceiverPort.GetReceiversAsync(Quasaren.Net.Onvif.receiver.GetReceiversRequest request) {
            return base.Channel.GetReceiversAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.receiver.GetReceiversResponse> GetReceiversAsync() {
            Quasaren.Net.Onvif.receiver.GetReceiversRequest inValue = new Quasaren.Net.Onvif.receiver.GetReceiversRequest();
            return ((Quasaren.Net.Onvif.receiver.ReceiverPort)(this)).GetReceiversAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.receiver.ReceiverStateInformation GetReceiverState(string ReceiverToken) {
            return base.Channel.GetReceiverState(ReceiverToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.receiver.ReceiverStateInformation> GetReceiverStateAsync(string ReceiverToken) {
            return base.Channel.GetReceiverStateAsync(ReceiverToken);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
#pragma warning restore 1591
