/*
 * Web server settings contract: license acceptance, API port, an HTTPS switch with certificate
 * path and password, and an event carrying the changed WebServerSettings.
 */
using Quasaren.Common.WebServer.Models;

namespace Quasaren.Common.WebServer.Abstractions;

public interface IWebServerSettings
{
    bool LicenseAccepted { get; set; }
    int ApiPort { get; set; }
    bool UseHttps { get; set; }
    public string CertificatePath { get; set; }
    public string Password { get; set; }
    public event EventHandler<WebServerSettings> ServerSettingChanged;
}
