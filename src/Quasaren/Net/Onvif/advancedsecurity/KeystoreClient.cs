namespace Quasaren.Net.Onvif.advancedsecurity {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KeystoreClient : System.ServiceModel.ClientBase<Keystore>, Keystore {
        
        /// <summary>
        /// The only constructor needs an explicit binding and address. No configuration-based
        /// endpoint is looked up, so security and transport settings come entirely from the binding
        /// passed in.
        /// </summary>
        public KeystoreClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Hidden from IntelliSense by the Advanced state so that callers see the flattened
        /// overload. It stays callable by casting the client to Keystore.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRSAKeyPairResponse Keystore.CreateRSAKeyPair(CreateRSAKeyPairRequest request) {
            // Every explicit interface member only forwards to the channel. A fault raised by the
            // device surfaces here as a WCF exception, and no wrapper catches or translates it.
            return base.Channel.CreateRSAKeyPair(request);
        }
        
        /// <summary>
        /// Creates a new RSA key pair and returns the key pair handle. This method is used for both key generation and escrow.
        /// </summary>
        public string CreateRSAKeyPair(string KeyLength, string Alias, out string EstimatedCreationTime) {
            CreateRSAKeyPairRequest inValue = new CreateRSAKeyPairRequest();
            inValue.KeyLength = KeyLength;
            inValue.Alias = Alias;
            // Calls through the Keystore interface rather than the channel directly, so the
            // request goes through the explicit implementation above. Any shared handling added
            // there also applies to this convenience overload.
            CreateRSAKeyPairResponse retVal = ((Keystore)(this)).CreateRSAKeyPair(inValue);
            // The second response value, EstimatedCreationTime, can only reach the caller as an
            // out parameter, because the method already returns the KeyID.
            EstimatedCreationTime = retVal.EstimatedCreationTime;
            // The returned KeyID identifies the key pair in later calls such as GetKeyStatus,
            // CreatePKCS10CSR and CreateSelfSignedCertificate.
            return retVal.KeyID;
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<CreateRSAKeyPairResponse> CreateRSAKeyPairAsync(CreateRSAKeyPairRequest request) {
            // Unlike most operations, this asynchronous form takes the whole request object, not
            // separate arguments. A caller must build a CreateRSAKeyPairRequest itself, and the
            // response exposes both KeyID and EstimatedCreationTime.
            return base.Channel.CreateRSAKeyPairAsync(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadKeyPairInPKCS8Response Keystore.UploadKeyPairInPKCS8(UploadKeyPairInPKCS8Request request) {
            return base.Channel.UploadKeyPairInPKCS8(request);
        }
        
        /// <summary>
        /// Imports an encrypted key pair in PKCS#8 [PKCS#8] format, along with the required passphrase and other related data (aliases and passphrase ID). No alias should exist with the same alias name.
        /// </summary>
        /// <remarks>
        /// This method is a way in which key pairs created outside a target device could be imported into the device.
        /// 
        /// Another possible use of this method is for escrow, in which a private key is imported into several devices. The PKCS#8 blob is encrypted using a passphrase that is known to the server(s) that hold the escrow key(s) but not known to the other devices. It is assumed that none of the devices are able to decrypt the PKCS#8 blob.
        /// 
        /// **Security Considerations:**
        /// Passphrase IDs and passphrases are highly sensitive. Targets must provide secure deletion.
        /// 
        /// On confidencial HTTP (HTTP over TLS), the passphrase need not be in its encrypted form.
        /// </remarks>
        public string UploadKeyPairInPKCS8(byte[] KeyPair, string Alias, string EncryptionPassphraseID, string EncryptionPassphrase) {
            UploadKeyPairInPKCS8Request inValue = new UploadKeyPairInPKCS8Request();
            inValue.KeyPair = KeyPair;
            inValue.Alias = Alias;
            inValue.EncryptionPassphraseID = EncryptionPassphraseID;
            inValue.EncryptionPassphrase = EncryptionPassphrase;
            // The passphrase strings are copied into the request object as given, and the code
            // shown does not clear or encrypt them. Whether they travel in clear text depends on
            // the binding the client was built with.
            UploadKeyPairInPKCS8Response retVal = ((Keystore)(this)).UploadKeyPairInPKCS8(inValue);
            return retVal.KeyID;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<UploadKeyPairInPKCS8Response> Keystore.UploadKeyPairInPKCS8Async(UploadKeyPairInPKCS8Request request) {
            return base.Channel.UploadKeyPairInPKCS8Async(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<UploadKeyPairInPKCS8Response> UploadKeyPairInPKCS8Async(byte[] KeyPair, string Alias, string EncryptionPassphraseID, string EncryptionPassphrase) {
            UploadKeyPairInPKCS8Request inValue = new UploadKeyPairInPKCS8Request();
            inValue.KeyPair = KeyPair;
            inValue.Alias = Alias;
            inValue.EncryptionPassphraseID = EncryptionPassphraseID;
            inValue.EncryptionPassphrase = EncryptionPassphrase;
            // Returns the channel's Task without awaiting it, so faults appear when the caller
            // awaits the task and not at this call.
            return ((Keystore)(this)).UploadKeyPairInPKCS8Async(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCertificateWithPrivateKeyInPKCS12Response Keystore.UploadCertificateWithPrivateKeyInPKCS12(UploadCertificateWithPrivateKeyInPKCS12Request request) {
            return base.Channel.UploadCertificateWithPrivateKeyInPKCS12(request);
        }
        
        /// <summary>
        /// Accepts a chain of certificates with the corresponding private key in PKCS#12 [PKCS#12] format. No alias should exist with the same alias name.
        /// </summary>
        /// <remarks>
        /// The private key and all required certificates to construct a path to a trust anchor are imported into the device’s private key and certificate stores respectively. The certificates may, but need not, contain self-signed certificates.
        /// 
        /// Even in form OctetString, the PKCS#12 file consists of Base64 encoded data. Cf. Section 11.4 of [xml-schema2] for definition of OctetString.
        /// 
        /// This method can be used for several purposes, such as certificate enrollment, escrow, test, and backup.
        /// 
        /// **Security Considerations:**
        /// Passphrase IDs and passphrases are highly sensitive. Targets must provide secure deletion.
        /// 
        /// On confidential HTTP (HTTP over TLS), the passphrases need not be in their encrypted form. 
        /// </remarks>
        public string UploadCertificateWithPrivateKeyInPKCS12(byte[] CertWithPrivateKey, string CertificationPathAlias, string KeyAlias, bool IgnoreAdditionalCertificates, string IntegrityPassphraseID, string EncryptionPassphraseID, string Passphrase, out string KeyID) {
            // The request carries both an integrity passphrase ID and an encryption passphrase ID,
            // plus one Passphrase string. All of them are passed through unchanged for the device
            // to interpret.
            UploadCertificateWithPrivateKeyInPKCS12Request inValue = new UploadCertificateWithPrivateKeyInPKCS12Request();
            inValue.CertWithPrivateKey = CertWithPrivateKey;
            inValue.CertificationPathAlias = CertificationPathAlias;
            inValue.KeyAlias = KeyAlias;
            // IgnoreAdditionalCertificates is a plain bool, so it is always sent. The default
            // false is a value the device receives; the flag cannot be left out.
            inValue.IgnoreAdditionalCertificates = IgnoreAdditionalCertificates;
            inValue.IntegrityPassphraseID = IntegrityPassphraseID;
            inValue.EncryptionPassphraseID = EncryptionPassphraseID;
            inValue.Passphrase = Passphrase;
            UploadCertificateWithPrivateKeyInPKCS12Response retVal = ((Keystore)(this)).UploadCertificateWithPrivateKeyInPKCS12(inValue);
            // Two identifiers come back. KeyID is handed out through the out parameter, and the
            // certification path ID is the return value, so callers must not swap them.
            KeyID = retVal.KeyID;
            return retVal.CertificationPathID;
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<UploadCertificateWithPrivateKeyInPKCS12Response> UploadCertificateWithPrivateKeyInPKCS12Async(UploadCertificateWithPrivateKeyInPKCS12Request request) {
            // Like CreateRSAKeyPairAsync, this operation has no flattened asynchronous overload
            // and needs a prebuilt request.
            return base.Channel.UploadCertificateWithPrivateKeyInPKCS12Async(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetKeyStatusResponse Keystore.GetKeyStatus(GetKeyStatusRequest request) {
            return base.Channel.GetKeyStatus(request);
        }
        
        /// <summary>
        /// Gets the status of a key.
        /// </summary>
        public string GetKeyStatus(string KeyID) {
            GetKeyStatusRequest inValue = new GetKeyStatusRequest();
            inValue.KeyID = KeyID;
            GetKeyStatusResponse retVal = ((Keystore)(this)).GetKeyStatus(inValue);
            // The status is returned as the raw string from the device; this client does not map
            // it to an enumeration.
            return retVal.KeyStatus;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetKeyStatusResponse> Keystore.GetKeyStatusAsync(GetKeyStatusRequest request) {
            return base.Channel.GetKeyStatusAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetKeyStatusResponse> GetKeyStatusAsync(string KeyID) {
            GetKeyStatusRequest inValue = new GetKeyStatusRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).GetKeyStatusAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPrivateKeyStatusResponse Keystore.GetPrivateKeyStatus(GetPrivateKeyStatusRequest request) {
            return base.Channel.GetPrivateKeyStatus(request);
        }
        
        /// <summary>
        /// Gets the existence and any other relevant information about a private key that corresponds to the requested public key. Relevant information includes whether the private key is available for signing.
        /// </summary>
        public bool GetPrivateKeyStatus(string KeyID) {
            GetPrivateKeyStatusRequest inValue = new GetPrivateKeyStatusRequest();
            inValue.KeyID = KeyID;
            GetPrivateKeyStatusResponse retVal = ((Keystore)(this)).GetPrivateKeyStatus(inValue);
            // Maps the response's hasPrivateKey flag directly to the return value. False means the
            // device reported no matching private key; it does not signal a failed call, which
            // raises an exception instead.
            return retVal.hasPrivateKey;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetPrivateKeyStatusResponse> Keystore.GetPrivateKeyStatusAsync(GetPrivateKeyStatusRequest request) {
            return base.Channel.GetPrivateKeyStatusAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetPrivateKeyStatusResponse> GetPrivateKeyStatusAsync(string KeyID) {
            GetPrivateKeyStatusRequest inValue = new GetPrivateKeyStatusRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).GetPrivateKeyStatusAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllKeysResponse Keystore.GetAllKeys(GetAllKeysRequest request) {
            return base.Channel.GetAllKeys(request);
        }
        
        /// <summary>
        /// This method returns all existing keys including key pairs and trust anchors.
        /// </summary>
        public KeyAttribute[] GetAllKeys() {
            GetAllKeysRequest inValue = new GetAllKeysRequest();
            // The request object is sent empty, because the operation takes no parameters. It is
            // still required because the message contract is request/response.
            GetAllKeysResponse retVal = ((Keystore)(this)).GetAllKeys(inValue);
            // Returns the array exactly as deserialized. Depending on the serializer, an empty key
            // list from the device may come back as null rather than as a zero-length array, so
            // callers should handle both.
            return retVal.KeyAttribute;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetAllKeysResponse> Keystore.GetAllKeysAsync(GetAllKeysRequest request) {
            return base.Channel.GetAllKeysAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetAllKeysResponse> GetAllKeysAsync() {
            GetAllKeysRequest inValue = new GetAllKeysRequest();
            return ((Keystore)(this)).GetAllKeysAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteKeyResponse Keystore.DeleteKey(DeleteKeyRequest request) {
            return base.Channel.DeleteKey(request);
        }
        
        /// <summary>
        /// This method deletes a key.
        /// </summary>
        public void DeleteKey(string KeyID) {
            DeleteKeyRequest inValue = new DeleteKeyRequest();
            inValue.KeyID = KeyID;
            // The response is assigned but never read. Completing the call without an exception is
            // the only signal that the deletion was accepted.
            DeleteKeyResponse retVal = ((Keystore)(this)).DeleteKey(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<DeleteKeyResponse> Keystore.DeleteKeyAsync(DeleteKeyRequest request) {
            return base.Channel.DeleteKeyAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<DeleteKeyResponse> DeleteKeyAsync(string KeyID) {
            DeleteKeyRequest inValue = new DeleteKeyRequest();
            inValue.KeyID = KeyID;
            return ((Keystore)(this)).DeleteKeyAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePKCS10CSRResponse Keystore.CreatePKCS10CSR(CreatePKCS10CSRRequest request) {
            return base.Channel.CreatePKCS10CSR(request);
        }
        
        /// <summary>
        /// Creates a PKCS#10 [PKCS#10] compliant Certificate Signing Request (CSR) with the corresponding private key. Implementations must support generated key pairs that map directly to the PKCS#10 structure. In turn, the PKCS#10 structure follows the SubjectPublicKeyInfo structure in X.509, which in essence just specifies the public key’s technology, such as RSA or EC. However, in the general case the target device may have to support complicated mappings from non-PKCS#10-type public keys to PKCS#10. 
        /// </summary>
        /// <remarks>
        /// It is recommended not to use one key pair for multiple certificates.
        /// The target device digitally signs the CSR with the client’s private key and provides the result in one OctetString.
        /// 
        /// The private key and the corresponding public key, which are identified with a common KeyID, are only semantically interpreted as a matching key pair. In a device, such as a TLS engine, the key pair can be exchanged using different structures. The point is that the device’s TLS engine must be able to map the key pair into a PKCS#10 construct.
        /// 
        /// **Security Considerations:**
        /// Defining the subject carefully is important and can have significant relevance to a verifier not only regarding source credibility but also source association.
        /// </remarks>
        public byte[] CreatePKCS10CSR(DistinguishedName Subject, string KeyID, CSRAttribute[] CSRAttribute, AlgorithmIdentifier SignatureAlgorithm) {
            CreatePKCS10CSRRequest inValue = new CreatePKCS10CSRRequest();
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            // CSRAttribute and SignatureAlgorithm objects are placed in the request by reference
            // and serialized when the call runs. Changing them before the call returns changes
            // what is sent.
            inValue.CSRAttribute = CSRAttribute;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            CreatePKCS10CSRResponse retVal = ((Keystore)(this)).CreatePKCS10CSR(inValue);
            // The CSR is returned as raw bytes from the response, exactly as the device produced
            // it.
            return retVal.PKCS10CSR;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<CreatePKCS10CSRResponse> Keystore.CreatePKCS10CSRAsync(CreatePKCS10CSRRequest request) {
            return base.Channel.CreatePKCS10CSRAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<CreatePKCS10CSRResponse> CreatePKCS10CSRAsync(DistinguishedName Subject, string KeyID, CSRAttribute[] CSRAttribute, AlgorithmIdentifier SignatureAlgorithm) {
            CreatePKCS10CSRRequest inValue = new CreatePKCS10CSRRequest();
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            inValue.CSRAttribute = CSRAttribute;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            return ((Keystore)(this)).CreatePKCS10CSRAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSelfSignedCertificateResponse Keystore.CreateSelfSignedCertificate(CreateSelfSignedCertificateRequest request) {
            return base.Channel.CreateSelfSignedCertificate(request);
        }
        
        /// <summary>
        /// Creates and then stores a self-signed certificate for a key pair in the device.
        /// </summary>
        /// <remarks>
        /// The key pair must already exist in the device.
        /// </remarks>
        public string CreateSelfSignedCertificate(string X509Version, DistinguishedName Subject, string KeyID, string Alias, System.DateTime notValidBefore, System.DateTime notValidAfter, AlgorithmIdentifier SignatureAlgorithm, X509v3Extension[] Extension) {
            CreateSelfSignedCertificateRequest inValue = new CreateSelfSignedCertificateRequest();
            inValue.X509Version = X509Version;
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            inValue.Alias = Alias;
            // notValidBefore and notValidAfter are non-nullable DateTime values, so they are
            // always sent. A default DateTime goes over the wire as that literal value rather than
            // being omitted. How the DateTimeKind is serialized follows the serializer, not this
            // code.
            inValue.notValidBefore = notValidBefore;
            inValue.notValidAfter = notValidAfter;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            // A null Extension array is passed through unchanged.
            inValue.Extension = Extension;
            CreateSelfSignedCertificateResponse retVal = ((Keystore)(this)).CreateSelfSignedCertificate(inValue);
            return retVal.CertificateID;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<CreateSelfSignedCertificateResponse> Keystore.CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest request) {
            return base.Channel.CreateSelfSignedCertificateAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<CreateSelfSignedCertificateResponse> CreateSelfSignedCertificateAsync(string X509Version, DistinguishedName Subject, string KeyID, string Alias, System.DateTime notValidBefore, System.DateTime notValidAfter, AlgorithmIdentifier SignatureAlgorithm, X509v3Extension[] Extension) {
            CreateSelfSignedCertificateRequest inValue = new CreateSelfSignedCertificateRequest();
            inValue.X509Version = X509Version;
            inValue.Subject = Subject;
            inValue.KeyID = KeyID;
            inValue.Alias = Alias;
            inValue.notValidBefore = notValidBefore;
            inValue.notValidAfter = notValidAfter;
            inValue.SignatureAlgorithm = SignatureAlgorithm;
            inValue.Extension = Extension;
            return ((Keystore)(this)).CreateSelfSignedCertificateAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCertificateResponse Keystore.UploadCertificate(UploadCertificateRequest request) {
            return base.Channel.UploadCertificate(request);
        }
        
        /// <summary>
        /// Accepts and then stores a certificate. The key pair must already exist in the device. No alias should exist with the same alias name.
        /// </summary>
        public string UploadCertificate(byte[] Certificate, string Alias, string KeyAlias, bool PrivateKeyRequired, out string KeyID) {
            UploadCertificateRequest inValue = new UploadCertificateRequest();
            inValue.Certificate = Certificate;
            inValue.Alias = Alias;
            inValue.KeyAlias = KeyAlias;
            // PrivateKeyRequired is always sent, because it is a non-nullable bool.
            inValue.PrivateKeyRequired = PrivateKeyRequired;
            UploadCertificateResponse retVal = ((Keystore)(this)).UploadCertificate(inValue);
            // As with the PKCS#12 upload, the key ID comes back through the out parameter and the
            // certificate ID is the return value.
            KeyID = retVal.KeyID;
            return retVal.CertificateID;
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<UploadCertificateResponse> UploadCertificateAsync(UploadCertificateRequest request) {
            // This asynchronous form also takes the raw request, so there is no flattened overload
            // here.
            return base.Channel.UploadCertificateAsync(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertificateResponse Keystore.GetCertificate(GetCertificateRequest request) {
            return base.Channel.GetCertificate(request);
        }
        
        /// <summary>
        /// Gets a certificate from the device.
        /// </summary>
        public X509Certificate GetCertificate(string CertificateID) {
            GetCertificateRequest inValue = new GetCertificateRequest();
            inValue.CertificateID = CertificateID;
            GetCertificateResponse retVal = ((Keystore)(this)).GetCertificate(inValue);
            // Returns the service's X509Certificate data type from the response. This is not
            // System.Security.Cryptography.X509Certificates.X509Certificate.
            return retVal.Certificate;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetCertificateResponse> Keystore.GetCertificateAsync(GetCertificateRequest request) {
            return base.Channel.GetCertificateAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetCertificateResponse> GetCertificateAsync(string CertificateID) {
            GetCertificateRequest inValue = new GetCertificateRequest();
            inValue.CertificateID = CertificateID;
            return ((Keystore)(this)).GetCertificateAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCertificatesResponse Keystore.GetAllCertificates(GetAllCertificatesRequest request) {
            return base.Channel.GetAllCertificates(request);
        }
        
        /// <summary>
        /// Gets all certificates.
        /// </summary>
        public X509Certificate[] GetAllCertificates() {
            GetAllCertificatesRequest inValue = new GetAllCertificatesRequest();
            GetAllCertificatesResponse retVal = ((Keystore)(this)).GetAllCertificates(inValue);
            return retVal.Certificate;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetAllCertificatesResponse> Keystore.GetAllCertificatesAsync(GetAllCertificatesRequest request) {
            return base.Channel.GetAllCertificatesAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetAllCertificatesResponse> GetAllCertificatesAsync() {
            GetAllCertificatesRequest inValue = new GetAllCertificatesRequest();
            return ((Keystore)(this)).GetAllCertificatesAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCertificateResponse Keystore.DeleteCertificate(DeleteCertificateRequest request) {
            return base.Channel.DeleteCertificate(request);
        }
        
        /// <summary>
        /// This method deletes a certificate from the device.
        /// </summary>
        public void DeleteCertificate(string CertificateID) {
            DeleteCertificateRequest inValue = new DeleteCertificateRequest();
            inValue.CertificateID = CertificateID;
            DeleteCertificateResponse retVal = ((Keystore)(this)).DeleteCertificate(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<DeleteCertificateResponse> Keystore.DeleteCertificateAsync(DeleteCertificateRequest request) {
            return base.Channel.DeleteCertificateAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<DeleteCertificateResponse> DeleteCertificateAsync(string CertificateID) {
            DeleteCertificateRequest inValue = new DeleteCertificateRequest();
            inValue.CertificateID = CertificateID;
            return ((Keystore)(this)).DeleteCertificateAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCertificationPathResponse Keystore.CreateCertificationPath(CreateCertificationPathRequest request) {
            return base.Channel.CreateCertificationPath(request);
        }
        
        /// <summary>
        /// This method accepts an ordered list of CertificateIDs. The certificates must exist in the device. 
        /// A CertificationPath is constructed containing the certificates corresponding to the specified CertificateIDs in the same order as given in the CertificateIDs argument. 
        /// Optionally the CertificationPath may be stored in the device.
        /// </summary>
        public string CreateCertificationPath(CertificateIDs CertificateIDs, string Alias) {
            CreateCertificationPathRequest inValue = new CreateCertificationPathRequest();
            // CertificateIDs is a contract type, and its order is carried as given. The path is
            // built in that order, so the caller must supply the IDs already ordered as the chain
            // requires.
            inValue.CertificateIDs = CertificateIDs;
            inValue.Alias = Alias;
            CreateCertificationPathResponse retVal = ((Keystore)(this)).CreateCertificationPath(inValue);
            return retVal.CertificationPathID;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<CreateCertificationPathResponse> Keystore.CreateCertificationPathAsync(CreateCertificationPathRequest request) {
            return base.Channel.CreateCertificationPathAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<CreateCertificationPathResponse> CreateCertificationPathAsync(CertificateIDs CertificateIDs, string Alias) {
            CreateCertificationPathRequest inValue = new CreateCertificationPathRequest();
            inValue.CertificateIDs = CertificateIDs;
            inValue.Alias = Alias;
            return ((Keystore)(this)).CreateCertificationPathAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertificationPathResponse Keystore.GetCertificationPath(GetCertificationPathRequest request) {
            return base.Channel.GetCertificationPath(request);
        }
        
        /// <summary>
        /// This method gets a CertificationPath from the device.
        /// </summary>
        public CertificationPath GetCertificationPath(string CertificationPathID) {
            GetCertificationPathRequest inValue = new GetCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            GetCertificationPathResponse retVal = ((Keystore)(this)).GetCertificationPath(inValue);
            return retVal.CertificationPath;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetCertificationPathResponse> Keystore.GetCertificationPathAsync(GetCertificationPathRequest request) {
            return base.Channel.GetCertificationPathAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetCertificationPathResponse> GetCertificationPathAsync(string CertificationPathID) {
            GetCertificationPathRequest inValue = new GetCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((Keystore)(this)).GetCertificationPathAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCertificationPathsResponse Keystore.GetAllCertificationPaths(GetAllCertificationPathsRequest request) {
            return base.Channel.GetAllCertificationPaths(request);
        }
        
        /// <summary>
        /// This method gets all CertificationPaths stored in the device.
        /// </summary>
        public string[] GetAllCertificationPaths() {
            GetAllCertificationPathsRequest inValue = new GetAllCertificationPathsRequest();
            GetAllCertificationPathsResponse retVal = ((Keystore)(this)).GetAllCertificationPaths(inValue);
            // Only the IDs come back; use GetCertificationPath to fetch the content of each path.
            return retVal.CertificationPathID;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetAllCertificationPathsResponse> Keystore.GetAllCertificationPathsAsync(GetAllCertificationPathsRequest request) {
            return base.Channel.GetAllCertificationPathsAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetAllCertificationPathsResponse> GetAllCertificationPathsAsync() {
            GetAllCertificationPathsRequest inValue = new GetAllCertificationPathsRequest();
            return ((Keystore)(this)).GetAllCertificationPathsAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCertificationPathResponse Keystore.DeleteCertificationPath(DeleteCertificationPathRequest request) {
            return base.Channel.DeleteCertificationPath(request);
        }
        
        /// <summary>
        /// This method deletes a CertificationPath from the device.
        /// </summary>
        public void DeleteCertificationPath(string CertificationPathID) {
            DeleteCertificationPathRequest inValue = new DeleteCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            DeleteCertificationPathResponse retVal = ((Keystore)(this)).DeleteCertificationPath(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<DeleteCertificationPathResponse> Keystore.DeleteCertificationPathAsync(DeleteCertificationPathRequest request) {
            return base.Channel.DeleteCertificationPathAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<DeleteCertificationPathResponse> DeleteCertificationPathAsync(string CertificationPathID) {
            DeleteCertificationPathRequest inValue = new DeleteCertificationPathRequest();
            inValue.CertificationPathID = CertificationPathID;
            return ((Keystore)(this)).DeleteCertificationPathAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadPassphraseResponse Keystore.UploadPassphrase(UploadPassphraseRequest request) {
            return base.Channel.UploadPassphrase(request);
        }

        /// <summary>
        /// Uploads a passphrase to the device. Passphrases are for use in key escrow and in certificate issuance operations. No alias should exist with the same alias name.
        /// </summary>
        /// <remarks>
        /// **Security Considerations:**
        /// If no algorithm parameters appear in the passphrase structure, device must provide secure channels (For example, TLS).
        /// </remarks>
        public string UploadPassphrase(string Passphrase, string PassphraseAlias) {
            UploadPassphraseRequest inValue = new UploadPassphraseRequest();
            // The passphrase is sent as a plain string in the request. Keeping it confidential
            // relies on the binding's transport or message security, not on this code.
            inValue.Passphrase = Passphrase;
            inValue.PassphraseAlias = PassphraseAlias;
            UploadPassphraseResponse retVal = ((Keystore)(this)).UploadPassphrase(inValue);
            // The returned PassphraseID is the handle later passed as EncryptionPassphraseID or
            // IntegrityPassphraseID in the upload calls.
            return retVal.PassphraseID;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<UploadPassphraseResponse> Keystore.UploadPassphraseAsync(UploadPassphraseRequest request) {
            return base.Channel.UploadPassphraseAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<UploadPassphraseResponse> UploadPassphraseAsync(string Passphrase, string PassphraseAlias) {
            UploadPassphraseRequest inValue = new UploadPassphraseRequest();
            inValue.Passphrase = Passphrase;
            inValue.PassphraseAlias = PassphraseAlias;
            return ((Keystore)(this)).UploadPassphraseAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllPassphrasesResponse Keystore.GetAllPassphrases(GetAllPassphrasesRequest request) {
            return base.Channel.GetAllPassphrases(request);
        }
        
        /// <summary>
        /// Gets all passphrases and their attributes stored in the device.
        /// </summary>
        public PassphraseAttribute[] GetAllPassphrases() {
            GetAllPassphrasesRequest inValue = new GetAllPassphrasesRequest();
            GetAllPassphrasesResponse retVal = ((Keystore)(this)).GetAllPassphrases(inValue);
            // Returns passphrase attributes only, not the passphrase values themselves.
            return retVal.PassphraseAttribute;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetAllPassphrasesResponse> Keystore.GetAllPassphrasesAsync(GetAllPassphrasesRequest request) {
            return base.Channel.GetAllPassphrasesAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetAllPassphrasesResponse> GetAllPassphrasesAsync() {
            GetAllPassphrasesRequest inValue = new GetAllPassphrasesRequest();
            return ((Keystore)(this)).GetAllPassphrasesAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePassphraseResponse Keystore.DeletePassphrase(DeletePassphraseRequest request) {
            return base.Channel.DeletePassphrase(request);
        }
        
        /// <summary>
        /// This method deletes a passphrase from the device.
        /// </summary>
        public void DeletePassphrase(string PassphraseID) {
            DeletePassphraseRequest inValue = new DeletePassphraseRequest();
            inValue.PassphraseID = PassphraseID;
            DeletePassphraseResponse retVal = ((Keystore)(this)).DeletePassphrase(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<DeletePassphraseResponse> Keystore.DeletePassphraseAsync(DeletePassphraseRequest request) {
            return base.Channel.DeletePassphraseAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<DeletePassphraseResponse> DeletePassphraseAsync(string PassphraseID) {
            DeletePassphraseRequest inValue = new DeletePassphraseRequest();
            inValue.PassphraseID = PassphraseID;
            return ((Keystore)(this)).DeletePassphraseAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCRLResponse Keystore.UploadCRL(UploadCRLRequest request) {
            return base.Channel.UploadCRL(request);
        }
        
        /// <summary>
        /// Accepts and then stores a Certificate Revocation List (CRL) in the device. Revocation policies would commonly use this service. No alias should exist with the same alias name.
        /// </summary>
        /// <remarks>
        /// Even in form OctetString, the CRL consists of Base64 encoded data. Cf. Section 11.4 of [xml-schema2] for definition of OctetString.
        /// </remarks>
        public string UploadCRL(byte[] Crl, string Alias, UploadCRLAnyParameters anyParameters) {
            UploadCRLRequest inValue = new UploadCRLRequest();
            inValue.Crl = Crl;
            inValue.Alias = Alias;
            // anyParameters carries extension content and is forwarded untouched; null is passed
            // through.
            inValue.anyParameters = anyParameters;
            UploadCRLResponse retVal = ((Keystore)(this)).UploadCRL(inValue);
            return retVal.CrlID;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<UploadCRLResponse> Keystore.UploadCRLAsync(UploadCRLRequest request) {
            return base.Channel.UploadCRLAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<UploadCRLResponse> UploadCRLAsync(byte[] Crl, string Alias, UploadCRLAnyParameters anyParameters) {
            UploadCRLRequest inValue = new UploadCRLRequest();
            inValue.Crl = Crl;
            inValue.Alias = Alias;
            inValue.anyParameters = anyParameters;
            return ((Keystore)(this)).UploadCRLAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCRLResponse Keystore.GetCRL(GetCRLRequest request) {
            return base.Channel.GetCRL(request);
        }
        
        /// <summary>
        /// Gets a CRL from the device.
        /// </summary>
        public CRL GetCRL(string CrlID) {
            GetCRLRequest inValue = new GetCRLRequest();
            inValue.CrlID = CrlID;
            GetCRLResponse retVal = ((Keystore)(this)).GetCRL(inValue);
            return retVal.Crl;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetCRLResponse> Keystore.GetCRLAsync(GetCRLRequest request) {
            return base.Channel.GetCRLAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetCRLResponse> GetCRLAsync(string CrlID) {
            GetCRLRequest inValue = new GetCRLRequest();
            inValue.CrlID = CrlID;
            return ((Keystore)(this)).GetCRLAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCRLsResponse Keystore.GetAllCRLs(GetAllCRLsRequest request) {
            return base.Channel.GetAllCRLs(request);
        }
        
        /// <summary>
        /// Gets all CRLs from the device.
        /// </summary>
        public CRL[] GetAllCRLs() {
            GetAllCRLsRequest inValue = new GetAllCRLsRequest();
            GetAllCRLsResponse retVal = ((Keystore)(this)).GetAllCRLs(inValue);
            return retVal.Crl;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetAllCRLsResponse> Keystore.GetAllCRLsAsync(GetAllCRLsRequest request) {
            return base.Channel.GetAllCRLsAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetAllCRLsResponse> GetAllCRLsAsync() {
            GetAllCRLsRequest inValue = new GetAllCRLsRequest();
            return ((Keystore)(this)).GetAllCRLsAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCRLResponse Keystore.DeleteCRL(DeleteCRLRequest request) {
            return base.Channel.DeleteCRL(request);
        }
        
        /// <summary>
        /// This method deletes a CRL from the device.
        /// </summary>
        public void DeleteCRL(string CrlID) {
            DeleteCRLRequest inValue = new DeleteCRLRequest();
            inValue.CrlID = CrlID;
            DeleteCRLResponse retVal = ((Keystore)(this)).DeleteCRL(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<DeleteCRLResponse> Keystore.DeleteCRLAsync(DeleteCRLRequest request) {
            return base.Channel.DeleteCRLAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<DeleteCRLResponse> DeleteCRLAsync(string CrlID) {
            DeleteCRLRequest inValue = new DeleteCRLRequest();
            inValue.CrlID = CrlID;
            return ((Keystore)(this)).DeleteCRLAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCertPathValidationPolicyResponse Keystore.CreateCertPathValidationPolicy(CreateCertPathValidationPolicyRequest request) {
            return base.Channel.CreateCertPathValidationPolicy(request);
        }
        
        /// <summary>
        /// Stores a named certification path validation policy, given a path validation policy. No alias should exist with the same alias name. 
        /// </summary>
        public string CreateCertPathValidationPolicy(string Alias, CertPathValidationParameters Parameters, TrustAnchor[] TrustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters) {
            CreateCertPathValidationPolicyRequest inValue = new CreateCertPathValidationPolicyRequest();
            inValue.Alias = Alias;
            inValue.Parameters = Parameters;
            // The TrustAnchor array is forwarded as is. Its contents and order are whatever the
            // caller supplied.
            inValue.TrustAnchor = TrustAnchor;
            // anyParameters is forwarded in the same way as in UploadCRL.
            inValue.anyParameters = anyParameters;
            CreateCertPathValidationPolicyResponse retVal = ((Keystore)(this)).CreateCertPathValidationPolicy(inValue);
            return retVal.CertPathValidationPolicyID;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<CreateCertPathValidationPolicyResponse> Keystore.CreateCertPathValidationPolicyAsync(CreateCertPathValidationPolicyRequest request) {
            return base.Channel.CreateCertPathValidationPolicyAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<CreateCertPathValidationPolicyResponse> CreateCertPathValidationPolicyAsync(string Alias, CertPathValidationParameters Parameters, TrustAnchor[] TrustAnchor, CreateCertPathValidationPolicyAnyParameters anyParameters) {
            CreateCertPathValidationPolicyRequest inValue = new CreateCertPathValidationPolicyRequest();
            inValue.Alias = Alias;
            inValue.Parameters = Parameters;
            inValue.TrustAnchor = TrustAnchor;
            inValue.anyParameters = anyParameters;
            return ((Keystore)(this)).CreateCertPathValidationPolicyAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCertPathValidationPolicyResponse Keystore.GetCertPathValidationPolicy(GetCertPathValidationPolicyRequest request) {
            return base.Channel.GetCertPathValidationPolicy(request);
        }
        
        /// <summary>
        /// Gets stored validation policy.
        /// </summary>
        public CertPathValidationPolicy GetCertPathValidationPolicy(string CertPathValidationPolicyID) {
            GetCertPathValidationPolicyRequest inValue = new GetCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            GetCertPathValidationPolicyResponse retVal = ((Keystore)(this)).GetCertPathValidationPolicy(inValue);
            // Returns the policy object from the response without copying it.
            return retVal.CertPathValidationPolicy;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetCertPathValidationPolicyResponse> Keystore.GetCertPathValidationPolicyAsync(GetCertPathValidationPolicyRequest request) {
            return base.Channel.GetCertPathValidationPolicyAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetCertPathValidationPolicyResponse> GetCertPathValidationPolicyAsync(string CertPathValidationPolicyID) {
            GetCertPathValidationPolicyRequest inValue = new GetCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((Keystore)(this)).GetCertPathValidationPolicyAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllCertPathValidationPoliciesResponse Keystore.GetAllCertPathValidationPolicies(GetAllCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAllCertPathValidationPolicies(request);
        }
        
        /// <summary>
        /// Gets all certification path validation policies.
        /// </summary>
        public CertPathValidationPolicy[] GetAllCertPathValidationPolicies() {
            GetAllCertPathValidationPoliciesRequest inValue = new GetAllCertPathValidationPoliciesRequest();
            GetAllCertPathValidationPoliciesResponse retVal = ((Keystore)(this)).GetAllCertPathValidationPolicies(inValue);
            // As with the other list operations, expect either null or an empty array when the
            // device has no policies.
            return retVal.CertPathValidationPolicy;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<GetAllCertPathValidationPoliciesResponse> Keystore.GetAllCertPathValidationPoliciesAsync(GetAllCertPathValidationPoliciesRequest request) {
            return base.Channel.GetAllCertPathValidationPoliciesAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<GetAllCertPathValidationPoliciesResponse> GetAllCertPathValidationPoliciesAsync() {
            GetAllCertPathValidationPoliciesRequest inValue = new GetAllCertPathValidationPoliciesRequest();
            return ((Keystore)(this)).GetAllCertPathValidationPoliciesAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCertPathValidationPolicyResponse Keystore.DeleteCertPathValidationPolicy(DeleteCertPathValidationPolicyRequest request) {
            return base.Channel.DeleteCertPathValidationPolicy(request);
        }
        
        /// <summary>
        /// Deletes stored validation policy.
        /// </summary>
        public void DeleteCertPathValidationPolicy(string CertPathValidationPolicyID) {
            DeleteCertPathValidationPolicyRequest inValue = new DeleteCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            // The response is discarded, so only an exception indicates that the deletion failed.
            DeleteCertPathValidationPolicyResponse retVal = ((Keystore)(this)).DeleteCertPathValidationPolicy(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<DeleteCertPathValidationPolicyResponse> Keystore.DeleteCertPathValidationPolicyAsync(DeleteCertPathValidationPolicyRequest request) {
            return base.Channel.DeleteCertPathValidationPolicyAsync(request);
        }
        
        /// <remarks/>
        public global::System.Threading.Tasks.Task<DeleteCertPathValidationPolicyResponse> DeleteCertPathValidationPolicyAsync(string CertPathValidationPolicyID) {
            DeleteCertPathValidationPolicyRequest inValue = new DeleteCertPathValidationPolicyRequest();
            inValue.CertPathValidationPolicyID = CertPathValidationPolicyID;
            return ((Keystore)(this)).DeleteCertPathValidationPolicyAsync(inValue);
        }
        
        public virtual global::System.Threading.Tasks.Task OpenAsync() {
            // Adapts the channel's Begin/End open pair into a Task, so callers can await the
            // channel opening without blocking a thread. The explicit ICommunicationObject casts
            // are needed because BeginOpen and EndOpen are reached through that interface, not
            // through public members of the client.
            return global::System.Threading.Tasks.Task.Factory.FromAsync(((global::System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new global::System.Action<global::System.IAsyncResult>(((global::System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
    }
}
