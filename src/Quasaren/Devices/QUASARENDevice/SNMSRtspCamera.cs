using System;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices.QUASARENDevice
{
    /// <summary>
    /// A stream of a remote server kept by the server-side QuasarenDevice (as SRtspCamera is for an
    /// RTSP device); it adds nothing to QuasarenStream.
    /// </summary>
    [Serializable]
    public class SNMSRtspCamera : QuasarenStream, IServerClass
    {
        public SNMSRtspCamera()
            : this(null, 0)
        {
        }

        public SNMSRtspCamera(QuasarenDevice owner, int id)
            : base(owner, id)
        {
        }
    }
}
