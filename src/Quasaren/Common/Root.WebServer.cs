using Quasaren.Common.WebServer.Models;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>
        /// The web application server's settings (port, HTTPS, certificate, licence acceptance) as
        /// the servers' settings pages edit them. Loaded once from the configuration storage; Save
        /// writes them back and raises ServerSettingChanged for the running server.
        /// </summary>
        public static class ApplicationSettingsManager
        {
            private const string FileName = "WebServerSettings";
            private static WebServerSettings configuration;

            public static WebServerSettings Configuration
            {
                get
                {
                    if (configuration == null)
                    {
                        if (!global::Quasaren.Vss.Configuration.Storage.Load(FileName, out WebServerSettings loaded) || loaded == null)
                            loaded = new WebServerSettings();
                        configuration = loaded;
                    }
                    return configuration;
                }
            }

            public static bool Save()
            {
                bool saved = global::Quasaren.Vss.Configuration.Storage.Save(FileName, Configuration);
                Configuration.EmitChanges();
                return saved;
            }
        }
    }
}
