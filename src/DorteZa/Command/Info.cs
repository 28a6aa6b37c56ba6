using System;

namespace DorteZa.Command
{
    /// <summary>
    /// What a client tells the server about itself with SaveServerInfo; the server answers with its
    /// ServerInfo and, when the client is TimeZoneAware, sends dates without converting them.
    /// </summary>
    [Serializable]
    public class QuasarenInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public DateTime StartupTime { get; set; }
        public bool TimeZoneAware { get; set; }
    }

    /// <summary>
    /// A PTZ CGI call (Function) for a WELRINIX camera (CameraId) behind the server; the answer
    /// carries the camera's reply in Function.
    /// </summary>
    [Serializable]
    public class WelrinixPtzParam
    {
        public string CameraId { get; set; }
        public string Function { get; set; }
        public bool PtzCgi { get; set; }
    }
}
