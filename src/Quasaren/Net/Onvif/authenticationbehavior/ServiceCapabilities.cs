namespace Quasaren.Net.Onvif.authenticationbehavior {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/authenticationbehavior/wsdl")]
    public class ServiceCapabilities {
        
        private System.Xml.XmlElement[] anyField;
        
        private uint maxLimitField;
        
        private uint maxAuthenticationProfilesField;
        
        private uint maxPoliciesPerAuthenticationProfileField;
        
        private uint maxSecurityLevelsField;
        
        private uint maxRecognitionGroupsPerSecurityLevelField;
        
        private uint maxRecognitionMethodsPerRecognitionGroupField;
        
        private bool clientSuppliedTokenSupportedField;
        
        public ServiceCapabilities() {
            this.clientSuppliedTokenSupportedField = false;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxLimit {
            get {
                return this.maxLimitField;
            }
            set {
                this.maxLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxAuthenticationProfiles {
            get {
                return this.maxAuthenticationProfilesField;
            }
            set {
                this.maxAuthenticationProfilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxPoliciesPerAuthenticationProfile {
            get {
                return this.maxPoliciesPerAuthenticationProfileField;
            }
            set {
                this.maxPoliciesPerAuthenticationProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxSecurityLevels {
            get {
                return this.maxSecurityLevelsField;
            }
            set {
                this.maxSecurityLevelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxRecognitionGroupsPerSecurityLevel {
            get {
                return this.maxRecognitionGroupsPerSecurityLevelField;
            }
            set {
                this.maxRecognitionGroupsPerSecurityLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxRecognitionMethodsPerRecognitionGroup {
            get {
                return this.maxRecognitionMethodsPerRecognitionGroupField;
            }
            set {
                this.maxRecognitionMethodsPerRecognitionGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ClientSuppliedTokenSupported {
            get {
                return this.clientSuppliedTokenSupportedField;
            }
            set {
                this.clientSuppliedTokenSupportedField = value;
            }
        }
    }
}
