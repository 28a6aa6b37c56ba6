namespace Quasaren.Net.Onvif.analyticsdevice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class LensProjection {
        
        private float angleField;
        
        private float radiusField;
        
        private float transmittanceField;
        
        private bool transmittanceFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Angle {
            get {
                return this.angleField;
            }
            set {
                this.angleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Radius {
            get {
                return this.radiusField;
            }
            set {
                this.radiusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float Transmittance {
            get {
                return this.transmittanceField;
            }
            set {
                this.transmittanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransmittanceSpecified {
            get {
                return this.transmittanceFieldSpecified;
            }
            set {
                this.transmittanceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public class SceneOrientation {
        
        private SceneOrientationMode modeField;
        
        private string orientationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SceneOrientationMode Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineControl", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class CreateAnalyticsEngineControlRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public AnalyticsEngineControl Configuration;
        
        public CreateAnalyticsEngineControlRequest() {
        }
        
        public CreateAnalyticsEngineControlRequest(AnalyticsEngineControl Configuration) {
            this.Configuration = Configuration;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineControlResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class CreateAnalyticsEngineControlResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public AnalyticsEngineInput[] Configuration;
        
        public CreateAnalyticsEngineControlResponse() {
        }
        
        public CreateAnalyticsEngineControlResponse(AnalyticsEngineInput[] Configuration) {
            this.Configuration = Configuration;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineControls", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsEngineControlsRequest {
        
        public GetAnalyticsEngineControlsRequest() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineControlsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsEngineControlsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnalyticsEngineControls")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public AnalyticsEngineControl[] AnalyticsEngineControls;
        
        public GetAnalyticsEngineControlsResponse() {
        }
        
        public GetAnalyticsEngineControlsResponse(AnalyticsEngineControl[] AnalyticsEngineControls) {
            this.AnalyticsEngineControls = AnalyticsEngineControls;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngines", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsEnginesRequest {
        
        public GetAnalyticsEnginesRequest() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEnginesResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsEnginesResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public AnalyticsEngine[] Configuration;
        
        public GetAnalyticsEnginesResponse() {
        }
        
        public GetAnalyticsEnginesResponse(AnalyticsEngine[] Configuration) {
            this.Configuration = Configuration;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineInputs", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsEngineInputsRequest {
        
        public GetAnalyticsEngineInputsRequest() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsEngineInputsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsEngineInputsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public AnalyticsEngineInput[] Configuration;
        
        public GetAnalyticsEngineInputsResponse() {
        }
        
        public GetAnalyticsEngineInputsResponse(AnalyticsEngineInput[] Configuration) {
            this.Configuration = Configuration;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsDeviceStreamUri", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsDeviceStreamUriRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public StreamSetup StreamSetup;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=1)]
        public string AnalyticsEngineControlToken;
        
        public GetAnalyticsDeviceStreamUriRequest() {
        }
        
        public GetAnalyticsDeviceStreamUriRequest(StreamSetup StreamSetup, string AnalyticsEngineControlToken) {
            this.StreamSetup = StreamSetup;
            this.AnalyticsEngineControlToken = AnalyticsEngineControlToken;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAnalyticsDeviceStreamUriResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class GetAnalyticsDeviceStreamUriResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public string Uri;
        
        public GetAnalyticsDeviceStreamUriResponse() {
        }
        
        public GetAnalyticsDeviceStreamUriResponse(string Uri) {
            this.Uri = Uri;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineInputs", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class CreateAnalyticsEngineInputsRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public AnalyticsEngineInput[] Configuration;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForcePersistence")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=1)]
        public bool[] ForcePersistence;
        
        public CreateAnalyticsEngineInputsRequest() {
        }
        
        public CreateAnalyticsEngineInputsRequest(AnalyticsEngineInput[] Configuration, bool[] ForcePersistence) {
            this.Configuration = Configuration;
            this.ForcePersistence = ForcePersistence;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateAnalyticsEngineInputsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class CreateAnalyticsEngineInputsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Configuration")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public AnalyticsEngineInput[] Configuration;
        
        public CreateAnalyticsEngineInputsResponse() {
        }
        
        public CreateAnalyticsEngineInputsResponse(AnalyticsEngineInput[] Configuration) {
            this.Configuration = Configuration;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteAnalyticsEngineInputs", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class DeleteAnalyticsEngineInputsRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConfigurationToken")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", Order=0)]
        public string[] ConfigurationToken;
        
        public DeleteAnalyticsEngineInputsRequest() {
        }
        
        public DeleteAnalyticsEngineInputsRequest(string[] ConfigurationToken) {
            this.ConfigurationToken = ConfigurationToken;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteAnalyticsEngineInputsResponse", WrapperNamespace="http://www.onvif.org/ver10/analyticsdevice/wsdl", IsWrapped=true)]
    public class DeleteAnalyticsEngineInputsResponse {
        
        public DeleteAnalyticsEngineInputsResponse() {
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public class AnalyticsDevicePortClient : System.ServiceModel.ClientBase<AnalyticsDevicePort>, AnalyticsDevicePort {
        
        /// <remarks/>
        /// <summary>
        /// Constructor para poder seleccionar la internal binding y endpoint adress.
        /// </summary>
        /// <param name="binding">Binding del endpoint</param>
        /// <param name="remoteAddress">Endpoint</param>
        public AnalyticsDevicePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }
        
        /// <remarks/>
        public void DeleteAnalyticsEngineControl(string ConfigurationToken) {
            base.Channel.DeleteAnalyticsEngineControl(ConfigurationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task DeleteAnalyticsEngineControlAsync(string ConfigurationToken) {
            return base.Channel.DeleteAnalyticsEngineControlAsync(ConfigurationToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineControlResponse Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.CreateAnalyticsEngineControl(Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineControlRequest request) {
            return base.Channel.CreateAnalyticsEngineControl(request);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineInput[] CreateAnalyticsEngineControl(Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineControl Configuration) {
            Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineControlRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineControlRequest();
            inValue.Configuration = Configuration;
            Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineControlResponse retVal = ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).CreateAnalyticsEngineControl(inValue);
            return retVal.Configuration;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineControlResponse> CreateAnalyticsEngineControlAsync(Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineControlRequest request) {
            return base.Channel.CreateAnalyticsEngineControlAsync(request);
        }
        
        /// <remarks/>
        public void SetAnalyticsEngineControl(Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineControl Configuration, bool ForcePersistence) {
            base.Channel.SetAnalyticsEngineControl(Configuration, ForcePersistence);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetAnalyticsEngineControlAsync(Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineControl Configuration, bool ForcePersistence) {
            return base.Channel.SetAnalyticsEngineControlAsync(Configuration, ForcePersistence);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineControl GetAnalyticsEngineControl(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineControl(ConfigurationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineControl> GetAnalyticsEngineControlAsync(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineControlAsync(ConfigurationToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsResponse Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsEngineControls(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsRequest request) {
            return base.Channel.GetAnalyticsEngineControls(request);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineControl[] GetAnalyticsEngineControls() {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsRequest();
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsResponse retVal = ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineControls(inValue);
            return retVal.AnalyticsEngineControls;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsResponse> Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsEngineControlsAsync(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsRequest request) {
            return base.Channel.GetAnalyticsEngineControlsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsResponse> GetAnalyticsEngineControlsAsync() {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineControlsRequest();
            return ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineControlsAsync(inValue);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngine GetAnalyticsEngine(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngine(ConfigurationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngine> GetAnalyticsEngineAsync(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineAsync(ConfigurationToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesResponse Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsEngines(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesRequest request) {
            return base.Channel.GetAnalyticsEngines(request);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngine[] GetAnalyticsEngines() {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesRequest();
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesResponse retVal = ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsEngines(inValue);
            return retVal.Configuration;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesResponse> Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsEnginesAsync(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesRequest request) {
            return base.Channel.GetAnalyticsEnginesAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesResponse> GetAnalyticsEnginesAsync() {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEnginesRequest();
            return ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsEnginesAsync(inValue);
        }
        
        /// <remarks/>
        public void SetVideoAnalyticsConfiguration(Quasaren.Net.Onvif.analyticsdevice.VideoAnalyticsConfiguration Configuration, bool ForcePersistence) {
            base.Channel.SetVideoAnalyticsConfiguration(Configuration, ForcePersistence);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetVideoAnalyticsConfigurationAsync(Quasaren.Net.Onvif.analyticsdevice.VideoAnalyticsConfiguration Configuration, bool ForcePersistence) {
            return base.Channel.SetVideoAnalyticsConfigurationAsync(Configuration, ForcePersistence);
        }
        
        /// <remarks/>
        public void SetAnalyticsEngineInput(Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineInput Configuration, bool ForcePersistence) {
            base.Channel.SetAnalyticsEngineInput(Configuration, ForcePersistence);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetAnalyticsEngineInputAsync(Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineInput Configuration, bool ForcePersistence) {
            return base.Channel.SetAnalyticsEngineInputAsync(Configuration, ForcePersistence);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineInput GetAnalyticsEngineInput(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineInput(ConfigurationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineInput> GetAnalyticsEngineInputAsync(string ConfigurationToken) {
            return base.Channel.GetAnalyticsEngineInputAsync(ConfigurationToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsResponse Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsEngineInputs(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsRequest request) {
            return base.Channel.GetAnalyticsEngineInputs(request);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineInput[] GetAnalyticsEngineInputs() {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsRequest();
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsResponse retVal = ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineInputs(inValue);
            return retVal.Configuration;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsResponse> Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsEngineInputsAsync(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsRequest request) {
            return base.Channel.GetAnalyticsEngineInputsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsResponse> GetAnalyticsEngineInputsAsync() {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsEngineInputsRequest();
            return ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsEngineInputsAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriResponse Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsDeviceStreamUri(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriRequest request) {
            return base.Channel.GetAnalyticsDeviceStreamUri(request);
        }
        
        /// <remarks/>
        public string GetAnalyticsDeviceStreamUri(Quasaren.Net.Onvif.analyticsdevice.StreamSetup StreamSetup, string AnalyticsEngineControlToken) {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriRequest();
            inValue.StreamSetup = StreamSetup;
            inValue.AnalyticsEngineControlToken = AnalyticsEngineControlToken;
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriResponse retVal = ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsDeviceStreamUri(inValue);
            return retVal.Uri;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriResponse> Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.GetAnalyticsDeviceStreamUriAsync(Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriRequest request) {
            return base.Channel.GetAnalyticsDeviceStreamUriAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriResponse> GetAnalyticsDeviceStreamUriAsync(Quasaren.Net.Onvif.analyticsdevice.StreamSetup StreamSetup, string AnalyticsEngineControlToken) {
            Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.GetAnalyticsDeviceStreamUriRequest();
            inValue.StreamSetup = StreamSetup;
            inValue.AnalyticsEngineControlToken = AnalyticsEngineControlToken;
            return ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).GetAnalyticsDeviceStreamUriAsync(inValue);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.VideoAnalyticsConfiguration GetVideoAnalyticsConfiguration(string ConfigurationToken) {
            return base.Channel.GetVideoAnalyticsConfiguration(ConfigurationToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.VideoAnalyticsConfiguration> GetVideoAnalyticsConfigurationAsync(string ConfigurationToken) {
            return base.Channel.GetVideoAnalyticsConfigurationAsync(ConfigurationToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineInputsResponse Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.CreateAnalyticsEngineInputs(Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineInputsRequest request) {
            return base.Channel.CreateAnalyticsEngineInputs(request);
        }
        
        /// <remarks/>
        public void CreateAnalyticsEngineInputs(ref Quasaren.Net.Onvif.analyticsdevice.AnalyticsEngineInput[] Configuration, bool[] ForcePersistence) {
            Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineInputsRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineInputsRequest();
            inValue.Configuration = Configuration;
            inValue.ForcePersistence = ForcePersistence;
            Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineInputsResponse retVal = ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).CreateAnalyticsEngineInputs(inValue);
            Configuration = retVal.Configuration;
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineInputsResponse> CreateAnalyticsEngineInputsAsync(Quasaren.Net.Onvif.analyticsdevice.CreateAnalyticsEngineInputsRequest request) {
            return base.Channel.CreateAnalyticsEngineInputsAsync(request);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsResponse Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.DeleteAnalyticsEngineInputs(Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsRequest request) {
            return base.Channel.DeleteAnalyticsEngineInputs(request);
        }
        
        /// <remarks/>
        public void DeleteAnalyticsEngineInputs(string[] ConfigurationToken) {
            Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsResponse retVal = ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).DeleteAnalyticsEngineInputs(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsResponse> Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort.DeleteAnalyticsEngineInputsAsync(Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsRequest request) {
            return base.Channel.DeleteAnalyticsEngineInputsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsResponse> DeleteAnalyticsEngineInputsAsync(string[] ConfigurationToken) {
            Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsRequest inValue = new Quasaren.Net.Onvif.analyticsdevice.DeleteAnalyticsEngineInputsRequest();
            inValue.ConfigurationToken = ConfigurationToken;
            return ((Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort)(this)).DeleteAnalyticsEngineInputsAsync(inValue);
        }
        
        /// <remarks/>
        public Quasaren.Net.Onvif.analyticsdevice.AnalyticsStateInformation GetAnalyticsState(string AnalyticsEngineControlToken) {
            return base.Channel.GetAnalyticsState(AnalyticsEngineControlToken);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Quasaren.Net.Onvif.analyticsdevice.AnalyticsStateInformation> GetAnalyticsStateAsync(string AnalyticsEngineControlToken) {
            return base.Channel.GetAnalyticsStateAsync(AnalyticsEngineControlToken);
        }
        
        /// <remarks/>
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
