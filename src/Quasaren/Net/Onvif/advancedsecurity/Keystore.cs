namespace Quasaren.Net.Onvif.advancedsecurity {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl", ConfigurationName="Quasaren.Net.Onvif.advancedsecurity.Keystore")]
	public interface Keystore {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateRSAKeyPair", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		CreateRSAKeyPairResponse CreateRSAKeyPair(CreateRSAKeyPairRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateRSAKeyPair", ReplyAction="*")]
		System.Threading.Tasks.Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(CreateRSAKeyPairRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadKeyPairInPKCS8", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="KeyID")]
		UploadKeyPairInPKCS8Response UploadKeyPairInPKCS8(UploadKeyPairInPKCS8Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadKeyPairInPKCS8", ReplyAction="*")]
		System.Threading.Tasks.Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(UploadKeyPairInPKCS8Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificateWithPrivateKeyInPKCS12", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		UploadCertificateWithPrivateKeyInPKCS12Response UploadCertificateWithPrivateKeyInPKCS12(UploadCertificateWithPrivateKeyInPKCS12Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificateWithPrivateKeyInPKCS12", ReplyAction="*")]
		System.Threading.Tasks.Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(UploadCertificateWithPrivateKeyInPKCS12Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetKeyStatus", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="KeyStatus")]
		GetKeyStatusResponse GetKeyStatus(GetKeyStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetKeyStatus", ReplyAction="*")]
		System.Threading.Tasks.Task<GetKeyStatusResponse> GetKeyStatusAsync(GetKeyStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetPrivateKeyStatus", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="hasPrivateKey")]
		GetPrivateKeyStatusResponse GetPrivateKeyStatus(GetPrivateKeyStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetPrivateKeyStatus", ReplyAction="*")]
		System.Threading.Tasks.Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(GetPrivateKeyStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllKeys", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="KeyAttribute")]
		GetAllKeysResponse GetAllKeys(GetAllKeysRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllKeys", ReplyAction="*")]
		System.Threading.Tasks.Task<GetAllKeysResponse> GetAllKeysAsync(GetAllKeysRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteKey", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		DeleteKeyResponse DeleteKey(DeleteKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteKey", ReplyAction="*")]
		System.Threading.Tasks.Task<DeleteKeyResponse> DeleteKeyAsync(DeleteKeyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreatePKCS10CSR", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="PKCS10CSR")]
		CreatePKCS10CSRResponse CreatePKCS10CSR(CreatePKCS10CSRRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreatePKCS10CSR", ReplyAction="*")]
		System.Threading.Tasks.Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(CreatePKCS10CSRRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateSelfSignedCertificate", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CertificateID")]
		CreateSelfSignedCertificateResponse CreateSelfSignedCertificate(CreateSelfSignedCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateSelfSignedCertificate", ReplyAction="*")]
		System.Threading.Tasks.Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificate", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		UploadCertificateResponse UploadCertificate(UploadCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCertificate", ReplyAction="*")]
		System.Threading.Tasks.Task<UploadCertificateResponse> UploadCertificateAsync(UploadCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificate", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="Certificate")]
		GetCertificateResponse GetCertificate(GetCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificate", ReplyAction="*")]
		System.Threading.Tasks.Task<GetCertificateResponse> GetCertificateAsync(GetCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificates", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="Certificate")]
		GetAllCertificatesResponse GetAllCertificates(GetAllCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificates", ReplyAction="*")]
		System.Threading.Tasks.Task<GetAllCertificatesResponse> GetAllCertificatesAsync(GetAllCertificatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificate", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		DeleteCertificateResponse DeleteCertificate(DeleteCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificate", ReplyAction="*")]
		System.Threading.Tasks.Task<DeleteCertificateResponse> DeleteCertificateAsync(DeleteCertificateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertificationPath", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CertificationPathID")]
		CreateCertificationPathResponse CreateCertificationPath(CreateCertificationPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertificationPath", ReplyAction="*")]
		System.Threading.Tasks.Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CreateCertificationPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificationPath", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CertificationPath")]
		GetCertificationPathResponse GetCertificationPath(GetCertificationPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertificationPath", ReplyAction="*")]
		System.Threading.Tasks.Task<GetCertificationPathResponse> GetCertificationPathAsync(GetCertificationPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificationPaths", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CertificationPathID")]
		GetAllCertificationPathsResponse GetAllCertificationPaths(GetAllCertificationPathsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertificationPaths", ReplyAction="*")]
		System.Threading.Tasks.Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync(GetAllCertificationPathsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificationPath", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		DeleteCertificationPathResponse DeleteCertificationPath(DeleteCertificationPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertificationPath", ReplyAction="*")]
		System.Threading.Tasks.Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(DeleteCertificationPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadPassphrase", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="PassphraseID")]
		UploadPassphraseResponse UploadPassphrase(UploadPassphraseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadPassphrase", ReplyAction="*")]
		System.Threading.Tasks.Task<UploadPassphraseResponse> UploadPassphraseAsync(UploadPassphraseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllPassphrases", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="PassphraseAttribute")]
		GetAllPassphrasesResponse GetAllPassphrases(GetAllPassphrasesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllPassphrases", ReplyAction="*")]
		System.Threading.Tasks.Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync(GetAllPassphrasesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeletePassphrase", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		DeletePassphraseResponse DeletePassphrase(DeletePassphraseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeletePassphrase", ReplyAction="*")]
		System.Threading.Tasks.Task<DeletePassphraseResponse> DeletePassphraseAsync(DeletePassphraseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCRL", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CrlID")]
		UploadCRLResponse UploadCRL(UploadCRLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/UploadCRL", ReplyAction="*")]
		System.Threading.Tasks.Task<UploadCRLResponse> UploadCRLAsync(UploadCRLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCRL", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="Crl")]
		GetCRLResponse GetCRL(GetCRLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCRL", ReplyAction="*")]
		System.Threading.Tasks.Task<GetCRLResponse> GetCRLAsync(GetCRLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCRLs", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="Crl")]
		GetAllCRLsResponse GetAllCRLs(GetAllCRLsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCRLs", ReplyAction="*")]
		System.Threading.Tasks.Task<GetAllCRLsResponse> GetAllCRLsAsync(GetAllCRLsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCRL", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		DeleteCRLResponse DeleteCRL(DeleteCRLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCRL", ReplyAction="*")]
		System.Threading.Tasks.Task<DeleteCRLResponse> DeleteCRLAsync(DeleteCRLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertPathValidationPolicy", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CertPathValidationPolicyID")]
		CreateCertPathValidationPolicyResponse CreateCertPathValidationPolicy(CreateCertPathValidationPolicyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/CreateCertPathValidationPolicy", ReplyAction="*")]
		System.Threading.Tasks.Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(CreateCertPathValidationPolicyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertPathValidationPolicy", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CertPathValidationPolicy")]
		GetCertPathValidationPolicyResponse GetCertPathValidationPolicy(GetCertPathValidationPolicyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetCertPathValidationPolicy", ReplyAction="*")]
		System.Threading.Tasks.Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(GetCertPathValidationPolicyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertPathValidationPolicies", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		[return: System.ServiceModel.MessageParameterAttribute(Name="CertPathValidationPolicy")]
		GetAllCertPathValidationPoliciesResponse GetAllCertPathValidationPolicies(GetAllCertPathValidationPoliciesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/GetAllCertPathValidationPolicies", ReplyAction="*")]
		System.Threading.Tasks.Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync(GetAllCertPathValidationPoliciesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertPathValidationPolicy", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		DeleteCertPathValidationPolicyResponse DeleteCertPathValidationPolicy(DeleteCertPathValidationPolicyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/advancedsecurity/wsdl/DeleteCertPathValidationPolicy", ReplyAction="*")]
		System.Threading.Tasks.Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(DeleteCertPathValidationPolicyRequest request);
    }
}
