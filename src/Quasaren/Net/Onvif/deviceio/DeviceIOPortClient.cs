#pragma warning disable 1591

namespace Quasaren.Net.Onvif.deviceio {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeviceIOPortClient : System.ServiceModel.ClientBase<Quasaren.Net.Onvif.deviceio.DeviceIOPort>, Quasaren.Net.Onvif.deviceio.DeviceIOPort {

        public DeviceIOPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public Quasaren.Net.Onvif.deviceio.Capabilities1 GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.Capabilities1> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetRelayOutputOptions(Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsRequest request) {
            return base.Channel.GetRelayOutputOptions(request);
        }

        public Quasaren.Net.Onvif.deviceio.RelayOutputOptions[] GetRelayOutputOptions(string RelayOutputToken) {
            Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetRelayOutputOptions(inValue);
            return retVal.RelayOutputOptions;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetRelayOutputOptionsAsync(Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsRequest request) {
            return base.Channel.GetRelayOutputOptionsAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsResponse> GetRelayOutputOptionsAsync(string RelayOutputToken) {
            Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetRelayOutputOptionsRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetRelayOutputOptionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetAudioSourcesResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioSources(Quasaren.Net.Onvif.deviceio.GetAudioSourcesRequest request) {
            return base.Channel.GetAudioSources(request);
        }

        public string[] GetAudioSources() {
            Quasaren.Net.Onvif.deviceio.GetAudioSourcesRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioSourcesRequest();
            Quasaren.Net.Onvif.deviceio.GetAudioSourcesResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioSources(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioSourcesResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioSourcesAsync(Quasaren.Net.Onvif.deviceio.GetAudioSourcesRequest request) {
            return base.Channel.GetAudioSourcesAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioSourcesResponse> GetAudioSourcesAsync() {
            Quasaren.Net.Onvif.deviceio.GetAudioSourcesRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioSourcesRequest();
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioSourcesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetAudioOutputsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioOutputs(Quasaren.Net.Onvif.deviceio.GetAudioOutputsRequest request) {
            return base.Channel.GetAudioOutputs(request);
        }

        public string[] GetAudioOutputs() {
            Quasaren.Net.Onvif.deviceio.GetAudioOutputsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioOutputsRequest();
            Quasaren.Net.Onvif.deviceio.GetAudioOutputsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioOutputs(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioOutputsResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioOutputsAsync(Quasaren.Net.Onvif.deviceio.GetAudioOutputsRequest request) {
            return base.Channel.GetAudioOutputsAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioOutputsResponse> GetAudioOutputsAsync() {
            Quasaren.Net.Onvif.deviceio.GetAudioOutputsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioOutputsRequest();
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioOutputsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetVideoSourcesResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoSources(Quasaren.Net.Onvif.deviceio.GetVideoSourcesRequest request) {
            return base.Channel.GetVideoSources(request);
        }

        public string[] GetVideoSources() {
            Quasaren.Net.Onvif.deviceio.GetVideoSourcesRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoSourcesRequest();
            Quasaren.Net.Onvif.deviceio.GetVideoSourcesResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoSources(inValue);
            return retVal.Token;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoSourcesResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoSourcesAsync(Quasaren.Net.Onvif.deviceio.GetVideoSourcesRequest request) {
            return base.Channel.GetVideoSourcesAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoSourcesResponse> GetVideoSourcesAsync() {
            Quasaren.Net.Onvif.deviceio.GetVideoSourcesRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoSourcesRequest();
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoSourcesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetVideoOutputsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoOutputs(Quasaren.Net.Onvif.deviceio.GetVideoOutputsRequest request) {
            return base.Channel.GetVideoOutputs(request);
        }

        public Quasaren.Net.Onvif.deviceio.VideoOutput[] GetVideoOutputs() {
            Quasaren.Net.Onvif.deviceio.GetVideoOutputsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoOutputsRequest();
            Quasaren.Net.Onvif.deviceio.GetVideoOutputsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoOutputs(inValue);
            return retVal.VideoOutputs;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoOutputsResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoOutputsAsync(Quasaren.Net.Onvif.deviceio.GetVideoOutputsRequest request) {
            return base.Channel.GetVideoOutputsAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoOutputsResponse> GetVideoOutputsAsync() {
            Quasaren.Net.Onvif.deviceio.GetVideoOutputsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoOutputsRequest();
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoOutputsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoSourceConfiguration(Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationRequest request) {
            return base.Channel.GetVideoSourceConfiguration(request);
        }

        public Quasaren.Net.Onvif.deviceio.VideoSourceConfiguration GetVideoSourceConfiguration(string VideoSourceToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoSourceConfiguration(inValue);
            Any = retVal.Any;
            return retVal.VideoSourceConfiguration;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationResponse> GetVideoSourceConfigurationAsync(Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationRequest request) {
            return base.Channel.GetVideoSourceConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoOutputConfiguration(Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationRequest request) {
            return base.Channel.GetVideoOutputConfiguration(request);
        }

        public Quasaren.Net.Onvif.deviceio.VideoOutputConfiguration GetVideoOutputConfiguration(string VideoOutputToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationRequest();
            inValue.VideoOutputToken = VideoOutputToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoOutputConfiguration(inValue);
            Any = retVal.Any;
            return retVal.VideoOutputConfiguration;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationResponse> GetVideoOutputConfigurationAsync(Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationRequest request) {
            return base.Channel.GetVideoOutputConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioSourceConfiguration(Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationRequest request) {
            return base.Channel.GetAudioSourceConfiguration(request);
        }

        public Quasaren.Net.Onvif.deviceio.AudioSourceConfiguration GetAudioSourceConfiguration(string AudioSourceToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationRequest();
            inValue.AudioSourceToken = AudioSourceToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioSourceConfiguration(inValue);
            Any = retVal.Any;
            return retVal.AudioSourceConfiguration;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationResponse> GetAudioSourceConfigurationAsync(Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationRequest request) {
            return base.Channel.GetAudioSourceConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioOutputConfiguration(Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationRequest request) {
            return base.Channel.GetAudioOutputConfiguration(request);
        }

        public Quasaren.Net.Onvif.deviceio.AudioOutputConfiguration GetAudioOutputConfiguration(string AudioOutputToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationRequest();
            inValue.AudioOutputToken = AudioOutputToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioOutputConfiguration(inValue);
            Any = retVal.Any;
            return retVal.AudioOutputConfiguration;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationResponse> GetAudioOutputConfigurationAsync(Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationRequest request) {
            return base.Channel.GetAudioOutputConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.SetVideoSourceConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetVideoSourceConfiguration(Quasaren.Net.Onvif.deviceio.SetVideoSourceConfigurationRequest request) {
            return base.Channel.SetVideoSourceConfiguration(request);
        }

        public void SetVideoSourceConfiguration(Quasaren.Net.Onvif.deviceio.VideoSourceConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.SetVideoSourceConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.SetVideoSourceConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.SetVideoSourceConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetVideoSourceConfiguration(inValue);
            Any = retVal.Any;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetVideoSourceConfigurationResponse> SetVideoSourceConfigurationAsync(Quasaren.Net.Onvif.deviceio.SetVideoSourceConfigurationRequest request) {
            return base.Channel.SetVideoSourceConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.SetVideoOutputConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetVideoOutputConfiguration(Quasaren.Net.Onvif.deviceio.SetVideoOutputConfigurationRequest request) {
            return base.Channel.SetVideoOutputConfiguration(request);
        }

        public void SetVideoOutputConfiguration(Quasaren.Net.Onvif.deviceio.VideoOutputConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.SetVideoOutputConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.SetVideoOutputConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.SetVideoOutputConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetVideoOutputConfiguration(inValue);
            Any = retVal.Any;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetVideoOutputConfigurationResponse> SetVideoOutputConfigurationAsync(Quasaren.Net.Onvif.deviceio.SetVideoOutputConfigurationRequest request) {
            return base.Channel.SetVideoOutputConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.SetAudioSourceConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetAudioSourceConfiguration(Quasaren.Net.Onvif.deviceio.SetAudioSourceConfigurationRequest request) {
            return base.Channel.SetAudioSourceConfiguration(request);
        }

        public void SetAudioSourceConfiguration(Quasaren.Net.Onvif.deviceio.AudioSourceConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.SetAudioSourceConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.SetAudioSourceConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.SetAudioSourceConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetAudioSourceConfiguration(inValue);
            Any = retVal.Any;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetAudioSourceConfigurationResponse> SetAudioSourceConfigurationAsync(Quasaren.Net.Onvif.deviceio.SetAudioSourceConfigurationRequest request) {
            return base.Channel.SetAudioSourceConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.SetAudioOutputConfigurationResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetAudioOutputConfiguration(Quasaren.Net.Onvif.deviceio.SetAudioOutputConfigurationRequest request) {
            return base.Channel.SetAudioOutputConfiguration(request);
        }

        public void SetAudioOutputConfiguration(Quasaren.Net.Onvif.deviceio.AudioOutputConfiguration Configuration, bool ForcePersistence, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.SetAudioOutputConfigurationRequest inValue = new Quasaren.Net.Onvif.deviceio.SetAudioOutputConfigurationRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.SetAudioOutputConfigurationResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetAudioOutputConfiguration(inValue);
            Any = retVal.Any;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetAudioOutputConfigurationResponse> SetAudioOutputConfigurationAsync(Quasaren.Net.Onvif.deviceio.SetAudioOutputConfigurationRequest request) {
            return base.Channel.SetAudioOutputConfigurationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationOptionsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoSourceConfigurationOptions(Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationOptionsRequest request) {
            return base.Channel.GetVideoSourceConfigurationOptions(request);
        }

        public Quasaren.Net.Onvif.deviceio.VideoSourceConfigurationOptions GetVideoSourceConfigurationOptions(string VideoSourceToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationOptionsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationOptionsRequest();
            inValue.VideoSourceToken = VideoSourceToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationOptionsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoSourceConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.VideoSourceConfigurationOptions;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationOptionsResponse> GetVideoSourceConfigurationOptionsAsync(Quasaren.Net.Onvif.deviceio.GetVideoSourceConfigurationOptionsRequest request) {
            return base.Channel.GetVideoSourceConfigurationOptionsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationOptionsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetVideoOutputConfigurationOptions(Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationOptionsRequest request) {
            return base.Channel.GetVideoOutputConfigurationOptions(request);
        }

        public Quasaren.Net.Onvif.deviceio.VideoOutputConfigurationOptions GetVideoOutputConfigurationOptions(string VideoOutputToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationOptionsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationOptionsRequest();
            inValue.VideoOutputToken = VideoOutputToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationOptionsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetVideoOutputConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.VideoOutputConfigurationOptions;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationOptionsResponse> GetVideoOutputConfigurationOptionsAsync(Quasaren.Net.Onvif.deviceio.GetVideoOutputConfigurationOptionsRequest request) {
            return base.Channel.GetVideoOutputConfigurationOptionsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationOptionsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioSourceConfigurationOptions(Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationOptionsRequest request) {
            return base.Channel.GetAudioSourceConfigurationOptions(request);
        }

        public Quasaren.Net.Onvif.deviceio.AudioSourceConfigurationOptions GetAudioSourceConfigurationOptions(string AudioSourceToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationOptionsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationOptionsRequest();
            inValue.AudioSourceToken = AudioSourceToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationOptionsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioSourceConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.AudioSourceOptions;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationOptionsResponse> GetAudioSourceConfigurationOptionsAsync(Quasaren.Net.Onvif.deviceio.GetAudioSourceConfigurationOptionsRequest request) {
            return base.Channel.GetAudioSourceConfigurationOptionsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationOptionsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetAudioOutputConfigurationOptions(Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationOptionsRequest request) {
            return base.Channel.GetAudioOutputConfigurationOptions(request);
        }

        public Quasaren.Net.Onvif.deviceio.AudioOutputConfigurationOptions GetAudioOutputConfigurationOptions(string AudioOutputToken, ref System.Xml.XmlElement[] Any) {
            Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationOptionsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationOptionsRequest();
            inValue.AudioOutputToken = AudioOutputToken;
            inValue.Any = Any;
            Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationOptionsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetAudioOutputConfigurationOptions(inValue);
            Any = retVal.Any;
            return retVal.AudioOutputOptions;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationOptionsResponse> GetAudioOutputConfigurationOptionsAsync(Quasaren.Net.Onvif.deviceio.GetAudioOutputConfigurationOptionsRequest request) {
            return base.Channel.GetAudioOutputConfigurationOptionsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetRelayOutputsResponse1 Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetRelayOutputs(Quasaren.Net.Onvif.deviceio.GetRelayOutputsRequest1 request) {
            return base.Channel.GetRelayOutputs(request);
        }

        public Quasaren.Net.Onvif.deviceio.RelayOutput[] GetRelayOutputs() {
            Quasaren.Net.Onvif.deviceio.GetRelayOutputsRequest1 inValue = new Quasaren.Net.Onvif.deviceio.GetRelayOutputsRequest1();
            Quasaren.Net.Onvif.deviceio.GetRelayOutputsResponse1 retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetRelayOutputs(inValue);
            return retVal.RelayOutputs;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetRelayOutputsResponse1> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetRelayOutputsAsync(Quasaren.Net.Onvif.deviceio.GetRelayOutputsRequest1 request) {
            return base.Channel.GetRelayOutputsAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetRelayOutputsResponse1> GetRelayOutputsAsync() {
            Quasaren.Net.Onvif.deviceio.GetRelayOutputsRequest1 inValue = new Quasaren.Net.Onvif.deviceio.GetRelayOutputsRequest1();
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetRelayOutputsAsync(inValue);
        }
        
        public void SetRelayOutputSettings(Quasaren.Net.Onvif.deviceio.RelayOutput RelayOutput) {
            base.Channel.SetRelayOutputSettings(RelayOutput);
        }
        
        public System.Threading.Tasks.Task SetRelayOutputSettingsAsync(Quasaren.Net.Onvif.deviceio.RelayOutput RelayOutput) {
            return base.Channel.SetRelayOutputSettingsAsync(RelayOutput);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.SetRelayOutputStateResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetRelayOutputState(Quasaren.Net.Onvif.deviceio.SetRelayOutputStateRequest request) {
            return base.Channel.SetRelayOutputState(request);
        }

        public void SetRelayOutputState(string RelayOutputToken, Quasaren.Net.Onvif.deviceio.RelayLogicalState LogicalState) {
            Quasaren.Net.Onvif.deviceio.SetRelayOutputStateRequest inValue = new Quasaren.Net.Onvif.deviceio.SetRelayOutputStateRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            inValue.LogicalState = LogicalState;
            Quasaren.Net.Onvif.deviceio.SetRelayOutputStateResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetRelayOutputState(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetRelayOutputStateResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetRelayOutputStateAsync(Quasaren.Net.Onvif.deviceio.SetRelayOutputStateRequest request) {
            return base.Channel.SetRelayOutputStateAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetRelayOutputStateResponse> SetRelayOutputStateAsync(string RelayOutputToken, Quasaren.Net.Onvif.deviceio.RelayLogicalState LogicalState) {
            Quasaren.Net.Onvif.deviceio.SetRelayOutputStateRequest inValue = new Quasaren.Net.Onvif.deviceio.SetRelayOutputStateRequest();
            inValue.RelayOutputToken = RelayOutputToken;
            inValue.LogicalState = LogicalState;
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetRelayOutputStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetDigitalInputsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetDigitalInputs(Quasaren.Net.Onvif.deviceio.GetDigitalInputsRequest request) {
            return base.Channel.GetDigitalInputs(request);
        }

        public Quasaren.Net.Onvif.deviceio.DigitalInput[] GetDigitalInputs() {
            Quasaren.Net.Onvif.deviceio.GetDigitalInputsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetDigitalInputsRequest();
            Quasaren.Net.Onvif.deviceio.GetDigitalInputsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetDigitalInputs(inValue);
            return retVal.DigitalInputs;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetDigitalInputsResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetDigitalInputsAsync(Quasaren.Net.Onvif.deviceio.GetDigitalInputsRequest request) {
            return base.Channel.GetDigitalInputsAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetDigitalInputsResponse> GetDigitalInputsAsync() {
            Quasaren.Net.Onvif.deviceio.GetDigitalInputsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetDigitalInputsRequest();
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetDigitalInputsAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.deviceio.DigitalInputConfigurationOptions GetDigitalInputConfigurationOptions(string Token) {
            return base.Channel.GetDigitalInputConfigurationOptions(Token);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.DigitalInputConfigurationOptions> GetDigitalInputConfigurationOptionsAsync(string Token) {
            return base.Channel.GetDigitalInputConfigurationOptionsAsync(Token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetDigitalInputConfigurations(Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsRequest request) {
            return base.Channel.SetDigitalInputConfigurations(request);
        }

        public void SetDigitalInputConfigurations(Quasaren.Net.Onvif.deviceio.DigitalInput[] DigitalInputs) {
            Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsRequest inValue = new Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsRequest();
            inValue.DigitalInputs = DigitalInputs;
            Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetDigitalInputConfigurations(inValue);
        }                    
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.SetDigitalInputConfigurationsAsync(Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsRequest request) {
            return base.Channel.SetDigitalInputConfigurationsAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsResponse> SetDigitalInputConfigurationsAsync(Quasaren.Net.Onvif.deviceio.DigitalInput[] DigitalInputs) {
            Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsRequest inValue = new Quasaren.Net.Onvif.deviceio.SetDigitalInputConfigurationsRequest();
            inValue.DigitalInputs = DigitalInputs;
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SetDigitalInputConfigurationsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.GetSerialPortsResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetSerialPorts(Quasaren.Net.Onvif.deviceio.GetSerialPortsRequest request) {
            return base.Channel.GetSerialPorts(request);
        }

        public Quasaren.Net.Onvif.deviceio.SerialPort[] GetSerialPorts() {
            Quasaren.Net.Onvif.deviceio.GetSerialPortsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetSerialPortsRequest();
            Quasaren.Net.Onvif.deviceio.GetSerialPortsResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetSerialPorts(inValue);
            return retVal.SerialPort;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetSerialPortsResponse> Quasaren.Net.Onvif.deviceio.DeviceIOPort.GetSerialPortsAsync(Quasaren.Net.Onvif.deviceio.GetSerialPortsRequest request) {
            return base.Channel.GetSerialPortsAsync(request);
        }

        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.GetSerialPortsResponse> GetSerialPortsAsync() {
            Quasaren.Net.Onvif.deviceio.GetSerialPortsRequest inValue = new Quasaren.Net.Onvif.deviceio.GetSerialPortsRequest();
            return ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).GetSerialPortsAsync(inValue);
        }
        
        public Quasaren.Net.Onvif.deviceio.SerialPortConfiguration GetSerialPortConfiguration(string SerialPortToken) {
            return base.Channel.GetSerialPortConfiguration(SerialPortToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SerialPortConfiguration> GetSerialPortConfigurationAsync(string SerialPortToken) {
            return base.Channel.GetSerialPortConfigurationAsync(SerialPortToken);
        }
        
        public void SetSerialPortConfiguration(Quasaren.Net.Onvif.deviceio.SerialPortConfiguration SerialPortConfiguration, bool ForcePersistance) {
            base.Channel.SetSerialPortConfiguration(SerialPortConfiguration, ForcePersistance);
        }
        
        public System.Threading.Tasks.Task SetSerialPortConfigurationAsync(Quasaren.Net.Onvif.deviceio.SerialPortConfiguration SerialPortConfiguration, bool ForcePersistance) {
            return base.Channel.SetSerialPortConfigurationAsync(SerialPortConfiguration, ForcePersistance);
        }
        
        public Quasaren.Net.Onvif.deviceio.SerialPortConfigurationOptions GetSerialPortConfigurationOptions(string SerialPortToken) {
            return base.Channel.GetSerialPortConfigurationOptions(SerialPortToken);
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SerialPortConfigurationOptions> GetSerialPortConfigurationOptionsAsync(string SerialPortToken) {
            return base.Channel.GetSerialPortConfigurationOptionsAsync(SerialPortToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.deviceio.SendReceiveSerialCommandResponse Quasaren.Net.Onvif.deviceio.DeviceIOPort.SendReceiveSerialCommand(Quasaren.Net.Onvif.deviceio.SendReceiveSerialCommandRequest request) {
            return base.Channel.SendReceiveSerialCommand(request);
        }

        public void SendReceiveSerialCommand(string Token, ref Quasaren.Net.Onvif.deviceio.SerialData SerialData, string TimeOut, string DataLength, string Delimiter) {
            Quasaren.Net.Onvif.deviceio.SendReceiveSerialCommandRequest inValue = new Quasaren.Net.Onvif.deviceio.SendReceiveSerialCommandRequest();
            inValue.Token = Token;
            inValue.SerialData = SerialData;
            inValue.TimeOut = TimeOut;
            inValue.DataLength = DataLength;
            inValue.Delimiter = Delimiter;
            Quasaren.Net.Onvif.deviceio.SendReceiveSerialCommandResponse retVal = ((Quasaren.Net.Onvif.deviceio.DeviceIOPort)(this)).SendReceiveSerialCommand(inValue);
            SerialData = retVal.SerialData;
        }
        
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.deviceio.SendReceiveSerialCommandResponse> SendReceiveSerialCommandAsync(Quasaren.Net.Onvif.deviceio.SendReceiveSerialCommandRequest request) {
            return base.Channel.SendReceiveSerialCommandAsync(request);
        }
        
        
        /// <summary>
        /// Begin an asynchronous call to the service to open the client channel
        /// </summary>
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
#pragma warning restore 1591
