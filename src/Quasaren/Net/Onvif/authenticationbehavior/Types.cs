namespace Quasaren.Net.Onvif.authenticationbehavior {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class RecognitionMethod {
        
        private string recognitionTypeField;
        
        private int orderField;
        
        private RecognitionMethodExtension extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecognitionType {
            get {
                return this.recognitionTypeField;
            }
            set {
                this.recognitionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RecognitionMethodExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class RecognitionGroup {
        
        private RecognitionMethod[] recognitionMethodField;
        
        private RecognitionGroupExtension extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute("RecognitionMethod", Order=0)]
        public RecognitionMethod[] RecognitionMethod {
            get {
                return this.recognitionMethodField;
            }
            set {
                this.recognitionMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RecognitionGroupExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
    }
}
