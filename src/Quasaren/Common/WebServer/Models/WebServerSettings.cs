/*
 * Web server configuration with defaults of port 8001, plain HTTP, licence not accepted and a
 * built-in secret.
 */
using System;
using System.Net.Sockets;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Vss;

namespace Quasaren.Common.WebServer.Models
{
    public class WebServerSettings : IWebServerSettings, IWebConfigurationProvider
    {
        public bool LicenseAccepted { get; set; } = false;

        public int ApiPort { get; set; } = 8001;

        public bool UseHttps { get; set; } = false;
        public string CertificatePath { get; set; }
        public string Password { get; set; }

        public string Secret { get; set; } =
            "?qbXdi?oÅ?Å|?y?Ç3FAAS{?HYhH-?GY[»ª»?\u00a0k¥Äg£A]b?\\]sc\\r??Zfh?Afzt]A¼W?s_rTVH?q£_??KW??^·?\\H?²¡?'¼wlr·DÅ?¶i>K,V<?NfrlÅ?',DZ_i»_,??";

        public event EventHandler<WebServerSettings> ServerSettingChanged;

        /// <summary>
        /// Passes this object as both sender and argument. Setting a property raises nothing, so
        /// callers must call this after editing.
        /// </summary>
        public void EmitChanges()
        {
            ServerSettingChanged?.Invoke(this, this);
        }
    }
}
