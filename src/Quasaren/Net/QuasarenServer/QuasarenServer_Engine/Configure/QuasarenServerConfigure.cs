/*
 * Holds the server's settings on top of the shared server configuration. It adds a counters flag
 * and a flag that stops network discovery from starting, and sets a default listening port. Its
 * display name falls back to a default built from the machine name. The name getter and setter
 * keep that default out of storage. ToString reports the effective name by restoring the default
 * whenever the stored name is empty.
 */
using System;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Interfaces;

namespace Quasaren.Net.QuasarenServer.QuasarenServer_Engine.Configure
{
    public class QuasarenServerConfigure : ServerConfigure, IQuasarenAditionalServerConfigure
    {
        

        bool aCountersSend = false;
        public bool ACountersSend
        {
            get { return aCountersSend; }
            set { aCountersSend = value; }
        }

        /// <summary>
        /// QuasarenServer.Open reads this flag. While it stays false, the discovery service is
        /// opened together with the listener.
        /// </summary>
        bool disableDiscovery = false;
        public bool DisableDiscovery
        {
            get
            {
                return disableDiscovery;
            }

            set
            {
                disableDiscovery = value;
            }
        }

        public static string DefaultName
        {
            get
            {
                return string.Format("QUASAREN VSS Server ({0})", Environment.MachineName);
            }
        }

        /// <summary>
        /// The machine-based default name is never stored: an empty stored name means the default
        /// applies. For example, setting "QUASAREN VSS Server (HOST1)" on HOST1 stores "".
        /// </summary>
        public override string Name
        {
            // A stored value equal to the machine default, for example one placed directly in the
            // inherited name field, is cleared in that field when read.
            get
            {
                if (base.Name == DefaultName)
                    name = "";

 
                return base.Name;
            }
            set
            {

                if (value == DefaultName)
                    base.Name = "";
                else
                    base.Name = value;
            }
        }

        public override string ToString()
        {
            return GetName();
        }

        string GetName()
        {
            // Both null and "" fall back to DefaultName, so a blank stored name still prints as
            // the machine-based name.
            if (string.IsNullOrEmpty(Name))
                return DefaultName;
            else
                return Name;
        }

        public QuasarenServerConfigure() : base()
        {
            // Runs after the base constructor, so 555 replaces whatever port the shared
            // configuration sets.
            port = 555;
        }

    }
}
