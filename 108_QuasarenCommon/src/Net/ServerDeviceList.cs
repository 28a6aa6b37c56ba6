using System;
using System.Collections.Generic;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// The stream list a server sends to its clients: the streams it shares, the user it was made
    /// for, the server's id and version, and whether the server is in panic.
    /// </summary>
    [Serializable]
    public class ServerDeviceList
    {
        public List<ServerStreamInfo> StreamsInfo { get; set; } = new List<ServerStreamInfo>();
        public string UserName { get; set; }
        public int NMSid { get; set; }
        public int QuasarenVersion { get; set; }
        public int QuasarenSubVersion { get; set; }
        public int RevisionNr { get; set; }
        public bool IsPanic { get; set; }

        public bool IsExistPath(string path)
        {
            foreach (ServerStreamInfo ssi in StreamsInfo)
            {
                if (ssi.Path == path)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// One digital input or output a server shares with its clients: its path, its description
    /// and the id of the device that owns it.
    /// </summary>
    [Serializable]
    public class ServerIOInfo
    {
        public string Path { get; set; }
        public string Description { get; set; }
        public int OwnerQUASARENId { get; set; }

        public ServerIOInfo()
        {
        }

        public ServerIOInfo(DIO io)
        {
            Path = io.Path;
            Description = io.RtspDescription;
            if (io.Dev is IQuasarenObject owner)
                OwnerQUASARENId = owner.QuasarenId;
        }
    }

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
