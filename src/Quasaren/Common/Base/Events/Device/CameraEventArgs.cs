using System;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Common.Base.Events.Device
{
    /// <summary>
    /// Event arguments for camera events (all active events - PTZ control)
    /// </summary>
    public class CameraEventArgs : EventArgs
    {
        /// <summary>
        /// Properties read the camera live; a null cam makes IsRecording throw.
        /// </summary>
        private ICamera cam;

        public bool IsRecording { get { return cam.IsRecording; } }

        /// <summary>
        /// PTZ support is decided by the interface the camera implements.
        /// </summary>
        public bool IsPtzControl { get { return cam is ICameraPTZ; } }

        public CameraEventArgs(ICamera cam)
        {
            this.cam = cam;
        }
    }
}
