namespace Quasaren.Net.Onvif.replay
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/replay/wsdl")]
    public class Capabilities {
        
        private System.Xml.XmlElement[] anyField;
        
        private bool reversePlaybackField;
        
        private bool reversePlaybackFieldSpecified;
        
        private float[] sessionTimeoutRangeField;
        
        private bool rTP_RTSP_TCPField;
        
        private bool rTP_RTSP_TCPFieldSpecified;
        
        private string rTSPWebSocketUriField;
        
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public bool ReversePlayback {
            get {
                return this.reversePlaybackField;
            }
            set {
                this.reversePlaybackField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool ReversePlaybackSpecified {
            get {
                return this.reversePlaybackFieldSpecified;
            }
            set {
                this.reversePlaybackFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public float[] SessionTimeoutRange {
            get {
                return this.sessionTimeoutRangeField;
            }
            set {
                this.sessionTimeoutRangeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public bool RTP_RTSP_TCP {
            get {
                return this.rTP_RTSP_TCPField;
            }
            set {
                this.rTP_RTSP_TCPField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool RTP_RTSP_TCPSpecified {
            get {
                return this.rTP_RTSP_TCPFieldSpecified;
            }
            set {
                this.rTP_RTSP_TCPFieldSpecified = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="anyURI")]
        public string RTSPWebSocketUri {
            get {
                return this.rTSPWebSocketUriField;
            }
            set {
                this.rTSPWebSocketUriField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class ReplayConfiguration {
        
        private string sessionTimeoutField;
        
        private System.Xml.XmlElement[] anyField;
        
        [XmlElementAttribute(DataType="duration", Order=0)]
        public string SessionTimeout {
            get {
                return this.sessionTimeoutField;
            }
            set {
                this.sessionTimeoutField = value;
            }
        }
        
        [XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class Transport {
        
        private TransportProtocol protocolField;
        
        private Transport tunnelField;
        
        [XmlElementAttribute(Order=0)]
        public TransportProtocol Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public Transport Tunnel {
            get {
                return this.tunnelField;
            }
            set {
                this.tunnelField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class StreamSetup {
        
        private StreamType streamField;
        
        private Transport transportField;
        
        private System.Xml.XmlElement[] anyField;
        
        [XmlElementAttribute(Order=0)]
        public StreamType Stream {
            get {
                return this.streamField;
            }
            set {
                this.streamField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public Transport Transport {
            get {
                return this.transportField;
            }
            set {
                this.transportField = value;
            }
        }
        
        [XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    public class ReplayPortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.replay.ReplayPort>, Quasaren.Net.Onvif.replay.ReplayPort {
        public ReplayPortClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.replay.Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.replay.GetReplayUriResponse Quasaren.Net.Onvif.replay.ReplayPort.GetReplayUri(Quasaren.Net.Onvif.replay.GetReplayUriRequest request) {
            return base.Channel.GetReplayUri(request);
        }
        
        public string GetReplayUri(StreamSetup StreamSetup, string RecordingToken) {
            Quasaren.Net.Onvif.replay.GetReplayUriRequest inValue = new Quasaren.Net.Onvif.replay.GetReplayUriRequest();
            inValue.StreamSetup = StreamSetup;
            inValue.RecordingToken = RecordingToken;
            Quasaren.Net.Onvif.replay.GetReplayUriResponse retVal = ((Quasaren.Net.Onvif.replay.ReplayPort)(this)).GetReplayUri(inValue);
            return retVal.Uri;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.replay.GetReplayUriResponse> Quasaren.Net.Onvif.replay.ReplayPort.GetReplayUriAsync(Quasaren.Net.Onvif.replay.GetReplayUriRequest request) {
            return base.Channel.GetReplayUriAsync(request);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.replay.GetReplayUriResponse> GetReplayUriAsync(StreamSetup StreamSetup, string RecordingToken) {
            Quasaren.Net.Onvif.replay.GetReplayUriRequest inValue = new Quasaren.Net.Onvif.replay.GetReplayUriRequest();
            inValue.StreamSetup = StreamSetup;
            inValue.RecordingToken = RecordingToken;
            return ((Quasaren.Net.Onvif.replay.ReplayPort)(this)).GetReplayUriAsync(inValue);
        }
        
        public ReplayConfiguration GetReplayConfiguration() {
            return base.Channel.GetReplayConfiguration();
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.replay.ReplayConfiguration> GetReplayConfigurationAsync() {
            return base.Channel.GetReplayConfigurationAsync();
        }
        
        public void SetReplayConfiguration(ReplayConfiguration Configuration) {
            base.Channel.SetReplayConfiguration(Configuration);
        }
        
        public System.Threading.Tasks.Task SetReplayConfigurationAsync(Quasaren.Net.Onvif.replay.ReplayConfiguration Configuration) {
            return base.Channel.SetReplayConfigurationAsync(Configuration);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
