using System;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// What a server tells a client about itself: its name, version and start time, and whether
    /// the session uses time-zone aware times.
    /// </summary>
    [Serializable]
    public class ServerInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public DateTime StartupTime { get; set; }
        public bool TimeZoneAware { get; set; }

        /// <summary>
        /// Version read as a version number; null when it is not one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public System.Version QuasarenVersion => System.Version.TryParse(Version, out System.Version v) ? v : null;
    }
}
