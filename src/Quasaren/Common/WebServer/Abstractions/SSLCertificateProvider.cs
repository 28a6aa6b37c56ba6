/*
 * Creates a self-signed TLS server certificate from a CertificateDetails: a new RSA key, subject
 * CN, end-entity and server-authentication extensions, and subject alternative names for the
 * listed DNS names and IP addresses. The result is re-imported as an exportable PFX with a machine
 * key, optionally written out as a PFX with the private key and a CER without it, and returned.
 * Any failure shows a message box, is logged and yields null.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Seldelor.Utilities.Interfaces;
using Seldelor.Utilities.Logger;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Common.WebServer.Abstractions;

public class SSLCertificateProvider : ICertificateProvider
{
    private readonly ICertificateServerSettings _apiServerSettings;
    private readonly ILogger _logger;
    private X509Certificate2 _currentCertificate;

    public SSLCertificateProvider(ICertificateServerSettings apiServerSettings, ILogger logger)
    {
        _apiServerSettings = apiServerSettings;
        _logger = logger;
    }
    
    /// <summary>
    /// Logs through the logger argument, which may be null, rather than the constructor's logger.
    /// </summary>
    public X509Certificate2 GenerateSelfSignedCertificate(CertificateDetails details, ILogger logger)
    {
        try
        {
            // The key object is disposed when the method returns, which is why the certificate is
            // re-imported from PFX below.
            using var rsa = RSA.Create(2048);

            var req = new CertificateRequest(
                "CN=" + details.CommonName,
                rsa,
                HashAlgorithmName.SHA256,
                RSASignaturePadding.Pkcs1);

            // Marks the certificate as not a certificate authority, with no path length limit and
            // not critical.
            req.CertificateExtensions.Add(
                new X509BasicConstraintsExtension(false, false, 0, false));

            // Key encipherment and digital signature cover RSA key transport and signed key
            // exchange in TLS.
            req.CertificateExtensions.Add(
                new X509KeyUsageExtension(
                    X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature, false));

            req.CertificateExtensions.Add(
                new X509EnhancedKeyUsageExtension(
                    new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false)); // serverAuth

            var sanBuilder = new SubjectAlternativeNameBuilder();
            // Distinct drops repeated entries. IPAddress.Parse throws on a string that is not an
            // address, which ends in the catch and a null result.
            foreach (var dns in details.DNSNames.Distinct())
                sanBuilder.AddDnsName(dns);
            foreach (var ip in details.IPAddresses.Distinct())
                sanBuilder.AddIpAddress(IPAddress.Parse(ip));

            req.CertificateExtensions.Add(sanBuilder.Build());

            var cert = req.CreateSelfSigned(details.NotBefore, details.NotAfter);

            // Round-tripping through PFX bytes yields a certificate whose private key lives in the
            // machine key store and stays usable and exportable after rsa is disposed.
            var pfxCert = new X509Certificate2(
                cert.Export(X509ContentType.Pfx, details.Password),
                details.Password,
                X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);

            pfxCert.FriendlyName = details.FriendlyName;

            // The PFX holds the private key, protected by Password. An empty or whitespace path
            // skips writing, and a relative path resolves against the current directory.
            if (!string.IsNullOrWhiteSpace(details.ExportPath))
            {
                File.WriteAllBytes(details.ExportPath, pfxCert.Export(X509ContentType.Pfx, details.Password));
                logger?.Information("pfx saved: " + details.ExportPath);
            }

            if (!string.IsNullOrWhiteSpace((details.ExportPublicPath)))
            {
                // Exporting as Cert keeps only the public certificate, so the .cer file has no
                // private key and needs no password.
                var certOnlyNoKeys = new X509Certificate2(pfxCert.Export(X509ContentType.Cert)); // bez export.Password
                File.WriteAllBytes(details.ExportPublicPath, certOnlyNoKeys.Export(X509ContentType.Cert));
                logger?.Information("cer saved: " + details.ExportPublicPath);
            }

            return pfxCert;
        }
        catch (Exception e)
        {
            // Callers get null on failure and must handle it.
            NMessageBox.ShowF(StaticTexts.text_error + e.Message);
            logger?.Error("Certificate generate error: " + e.Message);

            return null;
        }
    }
}
