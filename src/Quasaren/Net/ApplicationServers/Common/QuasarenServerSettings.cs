/*
 * Holds one persisted flag, SendACounters, inside a nested serializable object. That object is
 * loaded from and saved to Storage under the ServersConfig name joined with ServerSettings. Each
 * new instance loads at once, and a failed load is replaced with defaults that are written back.
 * Copy and DifferentContent let callers clone the settings and compare an edited clone with the
 * original.
 */
using Quasaren.Common.Base.NFile;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.GeneralClassInterface;
using Quasaren.Common.Interfaces.ServerSettings;
using static Quasaren.Vss.Configuration;
using System;
using System.IO;
using SerializationMethod = Seldelor.Utilities.Serializers.SerializationMethod;
using ObjectComparer = Quasaren.Common.Base.NFile.ObjectComparer;

namespace Quasaren.Net.ApplicationServers.Common
{
    /// <summary>
    /// Kept only so older saved files still load; the counters flag now lives in
    /// QuasarenServerConfigure.
    /// </summary>
    [Obsolete("Klasa historyczna zmienną SendACounters przeniesiono do QuasarenServerConfigure")]
    [Serializable]
    public class QuasarenServerSettings : IQuasarenServerSettings, IConfiguration<IQuasarenServerSettings>
    {
        private ServerSettings_Internals settings = new();       
        public QuasarenServerSettings()
        {
            LoadConfigure();
        }

        protected ServerSettings_Internals Settings
        {
            get => settings;
            set => settings = value;
        }

        public bool ACountersSend
        {
            get => Settings.SendACounters;
            set => Settings.SendACounters = value;
        }

        /// <summary>
        /// The argument must be a QuasarenServerSettings, because any other IQuasarenServerSettings
        /// implementation makes the cast throw InvalidCastException.
        /// </summary>
        public bool DifferentContent(IQuasarenServerSettings objectToCompare)
        {
            return ObjectComparer.CurrentObjectIsDifferentThenOrginal(this, (QuasarenServerSettings)objectToCompare);
        }

        /// <summary>
        /// Always returns true. When Storage.Load reports failure, the out value is discarded and
        /// fresh defaults, with SendACounters false, are saved so the next load finds an entry.
        /// </summary>
        public bool LoadConfigure()
        {
            if (!(Storage.Load(Path.Combine(ApplicationServersInfo.ConfigDirectoryName, "ServerSettings"), out settings)))
            {
                settings = new ServerSettings_Internals();
                SaveConfigure();
            }
            return true;
        }

        public bool SaveConfigure()
        {
            Storage.Save(Path.Combine(ApplicationServersInfo.ConfigDirectoryName, "ServerSettings"), settings, SerializationMethod.BinaryOrXml, false, false);
            return true;
        }

        /// <summary>
        /// The new instance's constructor first loads from storage, and the initializer then
        /// replaces that result with a copy of this instance's internals. The clone therefore
        /// reflects in-memory values rather than the saved ones.
        /// </summary>
        public IQuasarenServerSettings Copy()
        {
            return new QuasarenServerSettings { Settings = this.Settings.Copy() };
        }

        [Serializable]
        public class ServerSettings_Internals : IConfigurationSave
        {
            private bool sendACounters;

            public bool SendACounters
            {
                get => sendACounters;
                set => sendACounters = value;
            }
            /// <summary>
            /// Copies the single field so that changes to the clone do not reach this object.
            /// </summary>
            public ServerSettings_Internals Copy()
            {
                ServerSettings_Internals settingsInternals = new ServerSettings_Internals();
                settingsInternals.sendACounters = this.sendACounters;
                return settingsInternals;
            }


        }
    }
}
