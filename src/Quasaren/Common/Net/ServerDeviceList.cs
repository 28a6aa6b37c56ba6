using System;
using System.Collections.Generic;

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

        /// <summary>
        /// The entry for the stream at path, or null when the server does not list it.
        /// </summary>
        public ServerStreamInfo GetCameraInfo(string path)
        {
            foreach (ServerStreamInfo ssi in StreamsInfo)
            {
                if (ssi.Path == path)
                    return ssi;
            }
            return null;
        }
    }
}
