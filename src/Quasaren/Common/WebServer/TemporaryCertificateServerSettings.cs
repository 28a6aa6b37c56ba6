/*
 * Keeps a certificate thumbprint in memory only; SaveSettings stores nothing and reports success
 * for any operator id.
 */
using Newtonsoft.Json;
using Quasaren.Common.WebServer.Abstractions;

namespace Quasaren.Common.WebServer
{
    public class TemporaryCertificateServerSettings : ICertificateServerSettings
    {
        public string CertificateThumbprint { get; set; }

        public bool SaveSettings(long loggedOperatorId)
        {
            return true;
        }
    }
}
