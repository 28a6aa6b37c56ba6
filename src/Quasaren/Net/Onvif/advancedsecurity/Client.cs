namespace Quasaren.Net.Onvif.advancedsecurity {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DNAttributeTypeAndValue {
        
        private string typeField;
        
        private string valueField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DistinguishedName {
        
        private string[] countryField;
        
        private string[] organizationField;
        
        private string[] organizationalUnitField;
        
        private string[] distinguishedNameQualifierField;
        
        private string[] stateOrProvinceNameField;
        
        private string[] commonNameField;
        
        private string[] serialNumberField;
        
        private string[] localityField;
        
        private string[] titleField;
        
        private string[] surnameField;
        
        private string[] givenNameField;
        
        private string[] initialsField;
        
        private string[] pseudonymField;
        
        private string[] generationQualifierField;
        
        private DNAttributeTypeAndValue[] genericAttributeField;
        
        private DNAttributeTypeAndValue[][] multiValuedRDNField;

        private DistinguishedNameAnyAttribute anyAttributeField;

        /// <remarks/>
        [XmlElementAttribute("Country", Order=0)]
        public string[] Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Organization", Order=1)]
        public string[] Organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("OrganizationalUnit", Order=2)]
        public string[] OrganizationalUnit {
            get {
                return this.organizationalUnitField;
            }
            set {
                this.organizationalUnitField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("DistinguishedNameQualifier", Order=3)]
        public string[] DistinguishedNameQualifier {
            get {
                return this.distinguishedNameQualifierField;
            }
            set {
                this.distinguishedNameQualifierField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("StateOrProvinceName", Order=4)]
        public string[] StateOrProvinceName {
            get {
                return this.stateOrProvinceNameField;
            }
            set {
                this.stateOrProvinceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("CommonName", Order=5)]
        public string[] CommonName {
            get {
                return this.commonNameField;
            }
            set {
                this.commonNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("SerialNumber", Order=6)]
        public string[] SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Locality", Order=7)]
        public string[] Locality {
            get {
                return this.localityField;
            }
            set {
                this.localityField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Title", Order=8)]
        public string[] Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Surname", Order=9)]
        public string[] Surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("GivenName", Order=10)]
        public string[] GivenName {
            get {
                return this.givenNameField;
            }
            set {
                this.givenNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Initials", Order=11)]
        public string[] Initials {
            get {
                return this.initialsField;
            }
            set {
                this.initialsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("Pseudonym", Order=12)]
        public string[] Pseudonym {
            get {
                return this.pseudonymField;
            }
            set {
                this.pseudonymField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("GenerationQualifier", Order=13)]
        public string[] GenerationQualifier {
            get {
                return this.generationQualifierField;
            }
            set {
                this.generationQualifierField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("GenericAttribute", Order=14)]
        public DNAttributeTypeAndValue[] GenericAttribute {
            get {
                return this.genericAttributeField;
            }
            set {
                this.genericAttributeField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayAttribute(Order=15)]
        [XmlArrayItemAttribute("Attribute", typeof(DNAttributeTypeAndValue), IsNullable=false)]
        public DNAttributeTypeAndValue[][] MultiValuedRDN {
            get {
                return this.multiValuedRDNField;
            }
            set {
                this.multiValuedRDNField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=16)]
        public DistinguishedNameAnyAttribute anyAttribute {
            get {
                return this.anyAttributeField;
            }
            set {
                this.anyAttributeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DistinguishedNameAnyAttribute {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=0)]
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
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class KeyAttribute {
        
        private string keyIDField;
        
        private string aliasField;
        
        private bool hasPrivateKeyField;

        private bool hasPrivateKeyFieldSpecified;

        private string keyStatusField;
        
        private System.Xml.XmlElement[] anyField;
        
        private bool externallyGeneratedField;

        private bool externallyGeneratedFieldSpecified;

        private bool securelyStoredField;

        private bool securelyStoredFieldSpecified;

        private KeyAttributeExtension extensionField;
        
        /// <remarks/>
        [XmlElementAttribute(DataType="NCName", Order=0)]
        public string KeyID {
            get {
                return this.keyIDField;
            }
            set {
                this.keyIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public bool hasPrivateKey {
            get {
                return this.hasPrivateKeyField;
            }
            set {
                this.hasPrivateKeyField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool hasPrivateKeySpecified {
            get {
                return this.hasPrivateKeyFieldSpecified;
            }
            set {
                this.hasPrivateKeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string KeyStatus {
            get {
                return this.keyStatusField;
            }
            set {
                this.keyStatusField = value;
            }
        }
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=4)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public bool externallyGenerated {
            get {
                return this.externallyGeneratedField;
            }
            set {
                this.externallyGeneratedField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool externallyGeneratedSpecified {
            get {
                return this.externallyGeneratedFieldSpecified;
            }
            set {
                this.externallyGeneratedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public bool securelyStored {
            get {
                return this.securelyStoredField;
            }
            set {
                this.securelyStoredField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool securelyStoredSpecified {
            get {
                return this.securelyStoredFieldSpecified;
            }
            set {
                this.securelyStoredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public KeyAttributeExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class KeyAttributeExtension {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [XmlAnyElementAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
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
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class Dot1XCapabilities {
        
        private System.Xml.XmlElement[] anyField;
        
        private string maximumNumberOfDot1XConfigurationsField;
        
        private string[] dot1XMethodsField;
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfDot1XConfigurations {
            get {
                return this.maximumNumberOfDot1XConfigurationsField;
            }
            set {
                this.maximumNumberOfDot1XConfigurationsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string[] Dot1XMethods {
            get {
                return this.dot1XMethodsField;
            }
            set {
                this.dot1XMethodsField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class TLSServerCapabilities {
        
        private System.Xml.XmlElement[] anyField;
        
        private string[] tLSServerSupportedField;
        
        private string maximumNumberOfTLSCertificationPathsField;
        
        private bool tLSClientAuthSupportedField;

        private bool tLSClientAuthSupportedFieldSpecified;

        private string maximumNumberOfTLSCertificationPathValidationPoliciesField;
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string[] TLSServerSupported {
            get {
                return this.tLSServerSupportedField;
            }
            set {
                this.tLSServerSupportedField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="positiveInteger")]
        public string MaximumNumberOfTLSCertificationPaths {
            get {
                return this.maximumNumberOfTLSCertificationPathsField;
            }
            set {
                this.maximumNumberOfTLSCertificationPathsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public bool TLSClientAuthSupported {
            get {
                return this.tLSClientAuthSupportedField;
            }
            set {
                this.tLSClientAuthSupportedField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TLSClientAuthSupportedSpecified {
            get {
                return this.tLSClientAuthSupportedFieldSpecified;
            }
            set {
                this.tLSClientAuthSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string MaximumNumberOfTLSCertificationPathValidationPolicies {
            get {
                return this.maximumNumberOfTLSCertificationPathValidationPoliciesField;
            }
            set {
                this.maximumNumberOfTLSCertificationPathValidationPoliciesField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class KeystoreCapabilitiesAnyElement {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
namespace Quasaren.Net.Onvif.advancedsecurity {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="CreateRSAKeyPair", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreateRSAKeyPairRequest {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="nonNegativeInteger")]
        public string KeyLength;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string Alias;
        
        public CreateRSAKeyPairRequest() {
        }
        
        public CreateRSAKeyPairRequest(string KeyLength, string Alias) {
            this.KeyLength = KeyLength;
            this.Alias = Alias;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="CreateRSAKeyPairResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class CreateRSAKeyPairResponse {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="NCName")]
        public string KeyID;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        [XmlElementAttribute(DataType="duration")]
        public string EstimatedCreationTime;
        
        public CreateRSAKeyPairResponse() {
        }
        
        public CreateRSAKeyPairResponse(string KeyID, string EstimatedCreationTime) {
            this.KeyID = KeyID;
            this.EstimatedCreationTime = EstimatedCreationTime;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="UploadKeyPairInPKCS8", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadKeyPairInPKCS8Request {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] KeyPair;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string Alias;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        [XmlElementAttribute(DataType="NCName")]
        public string EncryptionPassphraseID;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        public string EncryptionPassphrase;
        
        public UploadKeyPairInPKCS8Request() {
        }
        
        public UploadKeyPairInPKCS8Request(byte[] KeyPair, string Alias, string EncryptionPassphraseID, string EncryptionPassphrase) {
            this.KeyPair = KeyPair;
            this.Alias = Alias;
            this.EncryptionPassphraseID = EncryptionPassphraseID;
            this.EncryptionPassphrase = EncryptionPassphrase;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="UploadKeyPairInPKCS8Response", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadKeyPairInPKCS8Response {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="NCName")]
        public string KeyID;
        
        public UploadKeyPairInPKCS8Response() {
        }
        
        public UploadKeyPairInPKCS8Response(string KeyID) {
            this.KeyID = KeyID;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="UploadCertificateWithPrivateKeyInPKCS12", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadCertificateWithPrivateKeyInPKCS12Request {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] CertWithPrivateKey;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        public string CertificationPathAlias;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=2)]
        public string KeyAlias;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=3)]
        [DefaultValueAttribute(false)]
        public bool IgnoreAdditionalCertificates;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=4)]
        [XmlElementAttribute(DataType="NCName")]
        public string IntegrityPassphraseID;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=5)]
        [XmlElementAttribute(DataType="NCName")]
        public string EncryptionPassphraseID;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=6)]
        public string Passphrase;
        
        public UploadCertificateWithPrivateKeyInPKCS12Request() {
        }
        
        public UploadCertificateWithPrivateKeyInPKCS12Request(byte[] CertWithPrivateKey, string CertificationPathAlias, string KeyAlias, bool IgnoreAdditionalCertificates, string IntegrityPassphraseID, string EncryptionPassphraseID, string Passphrase) {
            this.CertWithPrivateKey = CertWithPrivateKey;
            this.CertificationPathAlias = CertificationPathAlias;
            this.KeyAlias = KeyAlias;
            this.IgnoreAdditionalCertificates = IgnoreAdditionalCertificates;
            this.IntegrityPassphraseID = IntegrityPassphraseID;
            this.EncryptionPassphraseID = EncryptionPassphraseID;
            this.Passphrase = Passphrase;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName="UploadCertificateWithPrivateKeyInPKCS12Response", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class UploadCertificateWithPrivateKeyInPKCS12Response {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="NCName")]
        public string CertificationPathID;
        
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=1)]
        [XmlElementAttribute(DataType="NCName")]
        public string KeyID;
        
        public UploadCertificateWithPrivateKeyInPKCS12Response() {
        }
        
        public UploadCertificateWithPrivateKeyInPKCS12Response(string CertificationPathID, string KeyID) {
            this.CertificationPathID = CertificationPathID;
            this.KeyID = KeyID;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetKeyStatus", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetKeyStatusRequest {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="NCName")]
        public string KeyID;
        
        public GetKeyStatusRequest() {
        }
        
        public GetKeyStatusRequest(string KeyID) {
            this.KeyID = KeyID;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetKeyStatusResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetKeyStatusResponse {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public string KeyStatus;
        
        public GetKeyStatusResponse() {
        }
        
        public GetKeyStatusResponse(string KeyStatus) {
            this.KeyStatus = KeyStatus;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPrivateKeyStatus", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetPrivateKeyStatusRequest {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="NCName")]
        public string KeyID;
        
        public GetPrivateKeyStatusRequest() {
        }
        
        public GetPrivateKeyStatusRequest(string KeyID) {
            this.KeyID = KeyID;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetPrivateKeyStatusResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetPrivateKeyStatusResponse {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        public bool hasPrivateKey;
        
        public GetPrivateKeyStatusResponse() {
        }
        
        public GetPrivateKeyStatusResponse(bool hasPrivateKey) {
            this.hasPrivateKey = hasPrivateKey;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetAllKeys", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllKeysRequest {
        
        public GetAllKeysRequest() {
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetAllKeysResponse", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class GetAllKeysResponse {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute("KeyAttribute")]
        public KeyAttribute[] KeyAttribute;
        
        public GetAllKeysResponse() {
        }
        
        public GetAllKeysResponse(KeyAttribute[] KeyAttribute) {
            this.KeyAttribute = KeyAttribute;
        }
    }
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DeleteKey", WrapperNamespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", IsWrapped=true)]
    public class DeleteKeyRequest {
        [MessageBodyMemberAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", Order=0)]
        [XmlElementAttribute(DataType="NCName")]
        public string KeyID;
        
        public DeleteKeyRequest() {
        }
        
        public DeleteKeyRequest(string KeyID) {
            this.KeyID = KeyID;
        }
    }
}
namespace Quasaren.Net.Onvif.advancedsecurity {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    public class AdvancedSecurityServiceClient : ClientBase<AdvancedSecurityService>, AdvancedSecurityService {
        
        public AdvancedSecurityServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }
        
        public System.Threading.Tasks.Task<Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
