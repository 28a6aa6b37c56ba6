/*
 * Describes the SOAP bodies of ONVIF deviceIO requests and replies for WCF message-contract
 * serialization. Each class maps to one wrapper element named by WrapperName in WrapperNamespace,
 * and its body fields become child elements written and read in their Order value. A caller builds
 * a request object, the channel serializes it, and the reply is deserialized into the matching
 * response class. The classes share no state. The parameterized constructors only store their
 * arguments, and the parameterless ones let the serializer create an instance before filling its
 * fields from XML.
 */
namespace Quasaren.Net.Onvif.deviceio {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSourceConfigurationOptions", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetAudioSourceConfigurationOptionsRequest {
        
        /// <summary>
        /// Order 0 makes the token the first child inside the GetAudioSourceConfigurationOptions
        /// wrapper, ahead of any extension elements.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string AudioSourceToken;
        
        /// <summary>
        /// Namespace "" with XmlAnyElement lets elements of any name and namespace that follow the
        /// token be collected into or written from this array, and Order 1 keeps them after the
        /// token.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        /// <summary>
        /// The serializer needs this constructor to instantiate the contract before it assigns
        /// fields from incoming XML.
        /// </summary>
        public GetAudioSourceConfigurationOptionsRequest() {
        }
        
        /// <summary>
        /// Both arguments are stored by reference, so the caller's array stays shared and any
        /// change to it before sending changes what is serialized.
        /// </summary>
        public GetAudioSourceConfigurationOptionsRequest(string AudioSourceToken, System.Xml.XmlElement[] Any) {
            this.AudioSourceToken = AudioSourceToken;
            this.Any = Any;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioSourceConfigurationOptionsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetAudioSourceConfigurationOptionsResponse {
        
        /// <summary>
        /// The options object is written as a single element named after this field in the deviceIO
        /// namespace, first inside the response wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public Quasaren.Net.Onvif.deviceio.AudioSourceConfigurationOptions AudioSourceOptions;
        
        /// <summary>
        /// Extension elements that follow the options in a reply are gathered here instead of being
        /// rejected as unknown.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        public GetAudioSourceConfigurationOptionsResponse() {
        }
        
        /// <summary>
        /// Handy for building a reply by hand, for example in tests; the arguments are kept as
        /// given with no checks.
        /// </summary>
        public GetAudioSourceConfigurationOptionsResponse(Quasaren.Net.Onvif.deviceio.AudioSourceConfigurationOptions AudioSourceOptions, System.Xml.XmlElement[] Any) {
            this.AudioSourceOptions = AudioSourceOptions;
            this.Any = Any;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputConfigurationOptions", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetAudioOutputConfigurationOptionsRequest {
        
        /// <summary>
        /// Same layout as the audio source request: the token is the first child of the
        /// GetAudioOutputConfigurationOptions wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string AudioOutputToken;
        
        /// <summary>
        /// Catches or emits any extension elements after the token, in the same way as the audio
        /// source request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        public GetAudioOutputConfigurationOptionsRequest() {
        }
        
        /// <summary>
        /// Arguments are stored unchanged and the array is shared with the caller.
        /// </summary>
        public GetAudioOutputConfigurationOptionsRequest(string AudioOutputToken, System.Xml.XmlElement[] Any) {
            this.AudioOutputToken = AudioOutputToken;
            this.Any = Any;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAudioOutputConfigurationOptionsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetAudioOutputConfigurationOptionsResponse {
        
        /// <summary>
        /// The output options element comes first inside the
        /// GetAudioOutputConfigurationOptionsResponse wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public Quasaren.Net.Onvif.deviceio.AudioOutputConfigurationOptions AudioOutputOptions;
        
        /// <summary>
        /// Extension elements that follow the output options end up in this array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        public GetAudioOutputConfigurationOptionsResponse() {
        }
        
        public GetAudioOutputConfigurationOptionsResponse(Quasaren.Net.Onvif.deviceio.AudioOutputConfigurationOptions AudioOutputOptions, System.Xml.XmlElement[] Any) {
            this.AudioOutputOptions = AudioOutputOptions;
            this.Any = Any;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetRelayOutputStateResponse", WrapperNamespace="http://www.onvif.org/ver10/device/wsdl", IsWrapped=true)]
    public partial class SetRelayOutputStateResponse {
        
        /// <summary>
        /// With no body members the wrapper is an empty element. Its wrapper namespace is the
        /// device namespace, not the deviceIO namespace the other contracts here use, so a reply
        /// has to carry that namespace to match this contract.
        /// </summary>
        public SetRelayOutputStateResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDigitalInputs", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetDigitalInputsRequest {
        
        /// <summary>
        /// The request has no body members, so the GetDigitalInputs wrapper element is sent with no
        /// children.
        /// </summary>
        public GetDigitalInputsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDigitalInputsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetDigitalInputsResponse {
        
        /// <summary>
        /// XmlElement on an array flattens it, so each input is a sibling DigitalInputs element
        /// directly inside the wrapper with no enclosing list element. A reply with two inputs
        /// therefore holds two DigitalInputs elements, which become a two-item array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DigitalInputs")]
        public Quasaren.Net.Onvif.deviceio.DigitalInput[] DigitalInputs;
        
        public GetDigitalInputsResponse() {
        }
        
        /// <summary>
        /// The array reference is kept as given, not copied.
        /// </summary>
        public GetDigitalInputsResponse(Quasaren.Net.Onvif.deviceio.DigitalInput[] DigitalInputs) {
            this.DigitalInputs = DigitalInputs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDigitalInputConfigurations", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class SetDigitalInputConfigurationsRequest {
        
        /// <summary>
        /// Flattened as in the GetDigitalInputs reply: every array item is written as its own
        /// DigitalInputs element inside the SetDigitalInputConfigurations wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DigitalInputs")]
        public Quasaren.Net.Onvif.deviceio.DigitalInput[] DigitalInputs;
        
        public SetDigitalInputConfigurationsRequest() {
        }
        
        /// <summary>
        /// The caller's array is stored directly, so it should not be changed until the message has
        /// been serialized.
        /// </summary>
        public SetDigitalInputConfigurationsRequest(Quasaren.Net.Onvif.deviceio.DigitalInput[] DigitalInputs) {
            this.DigitalInputs = DigitalInputs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetDigitalInputConfigurationsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class SetDigitalInputConfigurationsResponse {
        
        /// <summary>
        /// The reply carries no body members; an empty wrapper element is all that is read.
        /// </summary>
        public SetDigitalInputConfigurationsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSerialPorts", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetSerialPortsRequest {
        
        /// <summary>
        /// The request has no body members, so only the empty GetSerialPorts wrapper is sent.
        /// </summary>
        public GetSerialPortsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSerialPortsResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class GetSerialPortsResponse {
        
        /// <summary>
        /// Each port appears as a repeated SerialPort element inside the wrapper with no list
        /// element around them, and all of them are collected into this array.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SerialPort")]
        public Quasaren.Net.Onvif.deviceio.SerialPort[] SerialPort;
        
        public GetSerialPortsResponse() {
        }
        
        /// <summary>
        /// The array is stored as given.
        /// </summary>
        public GetSerialPortsResponse(Quasaren.Net.Onvif.deviceio.SerialPort[] SerialPort) {
            this.SerialPort = SerialPort;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendReceiveSerialCommand", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class SendReceiveSerialCommandRequest {
        
        /// <summary>
        /// The token is the first child of the SendReceiveSerialCommand wrapper, at Order 0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public string Token;
        
        /// <summary>
        /// The data to send comes second, after the token.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=1)]
        public Quasaren.Net.Onvif.deviceio.SerialData SerialData;
        
        /// <summary>
        /// DataType duration maps this string to an xs:duration element, and the text is written as
        /// the element value. It must already be in duration form, such as "PT5S" for five seconds,
        /// not a bare count of milliseconds.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration")]
        public string TimeOut;
        
        /// <summary>
        /// DataType integer keeps the value as text mapped to xs:integer, so it is not bounded by a
        /// .NET integer type. It should hold plain digits, such as "64".
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string DataLength;
        
        /// <summary>
        /// The delimiter is the last child at Order 4, after the data length.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=4)]
        public string Delimiter;
        
        public SendReceiveSerialCommandRequest() {
        }
        
        /// <summary>
        /// The parameter order matches the fields' Order values 0 to 4, and every value is stored
        /// unchanged.
        /// </summary>
        public SendReceiveSerialCommandRequest(string Token, Quasaren.Net.Onvif.deviceio.SerialData SerialData, string TimeOut, string DataLength, string Delimiter) {
            this.Token = Token;
            this.SerialData = SerialData;
            this.TimeOut = TimeOut;
            this.DataLength = DataLength;
            this.Delimiter = Delimiter;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendReceiveSerialCommandResponse", WrapperNamespace="http://www.onvif.org/ver10/deviceIO/wsdl", IsWrapped=true)]
    public partial class SendReceiveSerialCommandResponse {
        
        /// <summary>
        /// The reply's data is the only body member, read from the first child of the response
        /// wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/deviceIO/wsdl", Order=0)]
        public Quasaren.Net.Onvif.deviceio.SerialData SerialData;
        
        public SendReceiveSerialCommandResponse() {
        }
        
        /// <summary>
        /// The object reference is kept as given.
        /// </summary>
        public SendReceiveSerialCommandResponse(Quasaren.Net.Onvif.deviceio.SerialData SerialData) {
            this.SerialData = SerialData;
        }
    }
}
