namespace Quasaren.Net.Onvif.analytics
{


  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
  [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.onvif.org/ver20/analytics/wsdl", ConfigurationName = "Quasaren.Net.Onvif.analytics.AnalyticsEnginePort")]
  public interface AnalyticsEnginePort
  {

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetServiceCapabilities", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Capabilities")]
    Capabilities GetServiceCapabilities();

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetServiceCapabilities", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Capabilities")]
    System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync();

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetSupportedAnalyticsModules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "SupportedAnalyticsModules")]
    SupportedAnalyticsModules GetSupportedAnalyticsModules(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetSupportedAnalyticsModules", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "SupportedAnalyticsModules")]
    System.Threading.Tasks.Task<SupportedAnalyticsModules> GetSupportedAnalyticsModulesAsync(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModuleOptions", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Options")]
    GetAnalyticsModuleOptionsResponse GetAnalyticsModuleOptions(GetAnalyticsModuleOptionsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModuleOptions", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetAnalyticsModuleOptionsResponse> GetAnalyticsModuleOptionsAsync(GetAnalyticsModuleOptionsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/CreateAnalyticsModules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    CreateAnalyticsModulesResponse CreateAnalyticsModules(CreateAnalyticsModulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/CreateAnalyticsModules", ReplyAction = "*")]
    System.Threading.Tasks.Task<CreateAnalyticsModulesResponse> CreateAnalyticsModulesAsync(CreateAnalyticsModulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/DeleteAnalyticsModules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    DeleteAnalyticsModulesResponse DeleteAnalyticsModules(DeleteAnalyticsModulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/DeleteAnalyticsModules", ReplyAction = "*")]
    System.Threading.Tasks.Task<DeleteAnalyticsModulesResponse> DeleteAnalyticsModulesAsync(DeleteAnalyticsModulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "AnalyticsModule")]
    GetAnalyticsModulesResponse GetAnalyticsModules(GetAnalyticsModulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetAnalyticsModules", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetAnalyticsModulesResponse> GetAnalyticsModulesAsync(GetAnalyticsModulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/ModifyAnalyticsModules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    ModifyAnalyticsModulesResponse ModifyAnalyticsModules(ModifyAnalyticsModulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/ModifyAnalyticsModules", ReplyAction = "*")]
    System.Threading.Tasks.Task<ModifyAnalyticsModulesResponse> ModifyAnalyticsModulesAsync(ModifyAnalyticsModulesRequest request);
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
  [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.onvif.org/ver20/analytics/wsdl", ConfigurationName = "Quasaren.Net.Onvif.analytics.RuleEnginePort")]
  public interface RuleEnginePort
  {

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "SupportedRules")]
    SupportedRules GetSupportedRules(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "SupportedRules")]
    System.Threading.Tasks.Task<SupportedRules> GetSupportedRulesAsync(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/CreateRules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    CreateRulesResponse CreateRules(CreateRulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/CreateRules", ReplyAction = "*")]
    System.Threading.Tasks.Task<CreateRulesResponse> CreateRulesAsync(CreateRulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    DeleteRulesResponse DeleteRules(DeleteRulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", ReplyAction = "*")]
    System.Threading.Tasks.Task<DeleteRulesResponse> DeleteRulesAsync(DeleteRulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetRules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Rule")]
    GetRulesResponse GetRules(GetRulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetRules", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetRulesResponse> GetRulesAsync(GetRulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetRuleOptions", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "RuleOptions")]
    GetRuleOptionsResponse GetRuleOptions(GetRuleOptionsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/GetRuleOptions", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetRuleOptionsResponse> GetRuleOptionsAsync(GetRuleOptionsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
    ModifyRulesResponse ModifyRules(ModifyRulesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", ReplyAction = "*")]
    System.Threading.Tasks.Task<ModifyRulesResponse> ModifyRulesAsync(ModifyRulesRequest request);
  }
}

namespace Quasaren.Net.Onvif.analyticsdevice
{


  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
  [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.onvif.org/ver10/analyticsdevice/wsdl", ConfigurationName = "Quasaren.Net.Onvif.analyticsdevice.AnalyticsDevicePort")]
  public interface AnalyticsDevicePort
  {

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetServiceCapabilities", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Capabilities")]
    Capabilities GetServiceCapabilities();

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetServiceCapabilities", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Capabilities")]
    System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync();

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineControl", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    void DeleteAnalyticsEngineControl(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineControl", ReplyAction = "*")]
    System.Threading.Tasks.Task DeleteAnalyticsEngineControlAsync(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineControl", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    CreateAnalyticsEngineControlResponse CreateAnalyticsEngineControl(CreateAnalyticsEngineControlRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineControl", ReplyAction = "*")]
    System.Threading.Tasks.Task<CreateAnalyticsEngineControlResponse> CreateAnalyticsEngineControlAsync(CreateAnalyticsEngineControlRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineControl", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    void SetAnalyticsEngineControl(AnalyticsEngineControl Configuration, bool ForcePersistence);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineControl", ReplyAction = "*")]
    System.Threading.Tasks.Task SetAnalyticsEngineControlAsync(AnalyticsEngineControl Configuration, bool ForcePersistence);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControl", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    AnalyticsEngineControl GetAnalyticsEngineControl(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControl", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    System.Threading.Tasks.Task<AnalyticsEngineControl> GetAnalyticsEngineControlAsync(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControls", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "AnalyticsEngineControls")]
    GetAnalyticsEngineControlsResponse GetAnalyticsEngineControls(GetAnalyticsEngineControlsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineControls", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetAnalyticsEngineControlsResponse> GetAnalyticsEngineControlsAsync(GetAnalyticsEngineControlsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngine", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    AnalyticsEngine GetAnalyticsEngine(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngine", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    System.Threading.Tasks.Task<AnalyticsEngine> GetAnalyticsEngineAsync(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngines", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    GetAnalyticsEnginesResponse GetAnalyticsEngines(GetAnalyticsEnginesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngines", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetAnalyticsEnginesResponse> GetAnalyticsEnginesAsync(GetAnalyticsEnginesRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/SetVideoAnalyticsConfiguration", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    void SetVideoAnalyticsConfiguration(VideoAnalyticsConfiguration Configuration, bool ForcePersistence);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/SetVideoAnalyticsConfiguration", ReplyAction = "*")]
    System.Threading.Tasks.Task SetVideoAnalyticsConfigurationAsync(VideoAnalyticsConfiguration Configuration, bool ForcePersistence);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineInput", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    void SetAnalyticsEngineInput(AnalyticsEngineInput Configuration, bool ForcePersistence);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/SetAnalyticsEngineInput", ReplyAction = "*")]
    System.Threading.Tasks.Task SetAnalyticsEngineInputAsync(AnalyticsEngineInput Configuration, bool ForcePersistence);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInput", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    AnalyticsEngineInput GetAnalyticsEngineInput(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInput", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    System.Threading.Tasks.Task<AnalyticsEngineInput> GetAnalyticsEngineInputAsync(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInputs", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    GetAnalyticsEngineInputsResponse GetAnalyticsEngineInputs(GetAnalyticsEngineInputsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsEngineInputs", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetAnalyticsEngineInputsResponse> GetAnalyticsEngineInputsAsync(GetAnalyticsEngineInputsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsDeviceStreamUri", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Uri")]
    GetAnalyticsDeviceStreamUriResponse GetAnalyticsDeviceStreamUri(GetAnalyticsDeviceStreamUriRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsDeviceStreamUri", ReplyAction = "*")]
    System.Threading.Tasks.Task<GetAnalyticsDeviceStreamUriResponse> GetAnalyticsDeviceStreamUriAsync(GetAnalyticsDeviceStreamUriRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetVideoAnalyticsConfiguration", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    VideoAnalyticsConfiguration GetVideoAnalyticsConfiguration(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetVideoAnalyticsConfiguration", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "Configuration")]
    System.Threading.Tasks.Task<VideoAnalyticsConfiguration> GetVideoAnalyticsConfigurationAsync(string ConfigurationToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineInputs", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    CreateAnalyticsEngineInputsResponse CreateAnalyticsEngineInputs(CreateAnalyticsEngineInputsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/CreateAnalyticsEngineInputs", ReplyAction = "*")]
    System.Threading.Tasks.Task<CreateAnalyticsEngineInputsResponse> CreateAnalyticsEngineInputsAsync(CreateAnalyticsEngineInputsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineInputs", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    DeleteAnalyticsEngineInputsResponse DeleteAnalyticsEngineInputs(DeleteAnalyticsEngineInputsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/DeleteAnalyticsEngineInputs", ReplyAction = "*")]
    System.Threading.Tasks.Task<DeleteAnalyticsEngineInputsResponse> DeleteAnalyticsEngineInputsAsync(DeleteAnalyticsEngineInputsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsState", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ConfigurationEntity))]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "State")]
    AnalyticsStateInformation GetAnalyticsState(string AnalyticsEngineControlToken);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.onvif.org/ver10/analyticsdevice/wsdl/GetAnalyticsState", ReplyAction = "*")]
    [return: System.ServiceModel.MessageParameterAttribute(Name = "State")]
    System.Threading.Tasks.Task<AnalyticsStateInformation> GetAnalyticsStateAsync(string AnalyticsEngineControlToken);
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
  public enum StreamType
  {

    [System.Xml.Serialization.XmlEnumAttribute("RTP-Unicast")]
    RTPUnicast,

    [System.Xml.Serialization.XmlEnumAttribute("RTP-Multicast")]
    RTPMulticast,
  }
}
