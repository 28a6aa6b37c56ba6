/*
 * Contract for building a self-signed X509 certificate from CertificateDetails, with a logger
 * passed in for reporting.
 */
using System.Security.Cryptography.X509Certificates;
using Seldelor.Utilities.Logger;

namespace Quasaren.Common.WebServer.Abstractions;

public interface ICertificateProvider
{
    X509Certificate2 GenerateSelfSignedCertificate(CertificateDetails details, ILogger logger);
}
