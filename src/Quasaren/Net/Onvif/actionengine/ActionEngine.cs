namespace Quasaren.Net.Onvif.actionengine {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl", ConfigurationName="Quasaren.Net.Onvif.actionengine.ActionEnginePort")]
    public interface ActionEnginePort {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetSupportedActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedActions")]
        SupportedActions GetSupportedActions();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetSupportedActions", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedActions")]
        System.Threading.Tasks.Task<SupportedActions> GetSupportedActionsAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Action")]
        GetActionsResponse GetActions(GetActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetActions", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActionsResponse> GetActionsAsync(GetActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/CreateActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateActionsResponse CreateActions(CreateActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/CreateActions", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateActionsResponse> CreateActionsAsync(CreateActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/DeleteActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteActionsResponse DeleteActions(DeleteActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/DeleteActions", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteActionsResponse> DeleteActionsAsync(DeleteActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/ModifyActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ModifyActionsResponse ModifyActions(ModifyActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/ModifyActions", ReplyAction="*")]
        System.Threading.Tasks.Task<ModifyActionsResponse> ModifyActionsAsync(ModifyActionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        ActionEngineCapabilities GetServiceCapabilities();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        System.Threading.Tasks.Task<ActionEngineCapabilities> GetServiceCapabilitiesAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ActionTrigger")]
        GetActionTriggersResponse GetActionTriggers(GetActionTriggersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetActionTriggers", ReplyAction="*")]
        System.Threading.Tasks.Task<GetActionTriggersResponse> GetActionTriggersAsync(GetActionTriggersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/CreateActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateActionTriggersResponse CreateActionTriggers(CreateActionTriggersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/CreateActionTriggers", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateActionTriggersResponse> CreateActionTriggersAsync(CreateActionTriggersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/DeleteActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteActionTriggersResponse DeleteActionTriggers(DeleteActionTriggersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/DeleteActionTriggers", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteActionTriggersResponse> DeleteActionTriggersAsync(DeleteActionTriggersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/ModifyActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ModifyActionTriggersResponse ModifyActionTriggers(ModifyActionTriggersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/ModifyActionTriggers", ReplyAction="*")]
        System.Threading.Tasks.Task<ModifyActionTriggersResponse> ModifyActionTriggersAsync(ModifyActionTriggersRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class Capabilities : object, System.ComponentModel.INotifyPropertyChanged {

        private StaticLifetimeSupport staticLifetimeSupportField;

        private uint maximumNumberActionsField;

        private long maximumTriggerCapacityField;

        private bool maximumTriggerCapacityFieldSpecified;

        private TopicSupport topicSupportField;

        private MaximumDurationLimit maximumDurationField;

        private uint maximumNumberActionsPerActionTriggerField;

        private uint maximumNumberActionTriggersPerActionTriggerField;

        private SupportedActions supportedActionsField;

        private string extensionField;

        /// <remarks/>
        public StaticLifetimeSupport StaticLifetimeSupport {
            get {
                return this.staticLifetimeSupportField;
            }
            set {
                this.staticLifetimeSupportField = value;
                this.RaisePropertyChanged("StaticLifetimeSupport");
            }
        }

        /// <remarks/>
        public uint MaximumNumberActions {
            get {
                return this.maximumNumberActionsField;
            }
            set {
                this.maximumNumberActionsField = value;
                this.RaisePropertyChanged("MaximumNumberActions");
            }
        }

        /// <remarks/>
        public long MaximumTriggerCapacity {
            get {
                return this.maximumTriggerCapacityField;
            }
            set {
                this.maximumTriggerCapacityField = value;
                this.RaisePropertyChanged("MaximumTriggerCapacity");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumTriggerCapacitySpecified {
            get {
                return this.maximumTriggerCapacityFieldSpecified;
            }
            set {
                this.maximumTriggerCapacityFieldSpecified = value;
                this.RaisePropertyChanged("MaximumTriggerCapacitySpecified");
            }
        }

        /// <remarks/>
        public TopicSupport TopicSupport {
            get {
                return this.topicSupportField;
            }
            set {
                this.topicSupportField = value;
                this.RaisePropertyChanged("TopicSupport");
            }
        }

        /// <remarks/>
        public MaximumDurationLimit MaximumDuration {
            get {
                return this.maximumDurationField;
            }
            set {
                this.maximumDurationField = value;
                this.RaisePropertyChanged("MaximumDuration");
            }
        }

        /// <remarks/>
        public uint MaximumNumberActionsPerActionTrigger {
            get {
                return this.maximumNumberActionsPerActionTriggerField;
            }
            set {
                this.maximumNumberActionsPerActionTriggerField = value;
                this.RaisePropertyChanged("MaximumNumberActionsPerActionTrigger");
            }
        }

        /// <remarks/>
        public uint MaximumNumberActionTriggersPerActionTrigger {
            get {
                return this.maximumNumberActionTriggersPerActionTriggerField;
            }
            set {
                this.maximumNumberActionTriggersPerActionTriggerField = value;
                this.RaisePropertyChanged("MaximumNumberActionTriggersPerActionTrigger");
            }
        }

        /// <remarks/>
        public SupportedActions SupportedActions {
            get {
                return this.supportedActionsField;
            }
            set {
                this.supportedActionsField = value;
                this.RaisePropertyChanged("SupportedActions");
            }
        }

        /// <remarks/>
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Capabilities", Namespace="http://www.onvif.org/ver10/actionengine/wsdl", IsNullable=false)]
    public partial class ActionEngineCapabilities : Capabilities {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Capabilities.SupportedActions", Namespace="http://www.onvif.org/ver10/actionengine/wsdl")]
    public partial class SupportedActions : object, System.ComponentModel.INotifyPropertyChanged {

        private string[] keywordField;

        private string[] actionHandlerField;

        private string extensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Keyword", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string[] Keyword {
            get {
                return this.keywordField;
            }
            set {
                this.keywordField = value;
                this.RaisePropertyChanged("Keyword");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActionHandler", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string[] ActionHandler {
            get {
                return this.actionHandlerField;
            }
            set {
                this.actionHandlerField = value;
                this.RaisePropertyChanged("ActionHandler");
            }
        }

        /// <remarks/>
        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
    }
}
