/*
 * A playback camera that adds nothing to SVirtualCamera and passes the camera straight to the base
 * constructor.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Camera;
using Quasaren.Devices.VirtualCamera;
using Quasaren.NBuffer2;
using Quasaren.QuasarenPlayer;

namespace Quasaren.Devices.PlayerDev
{
    public class PlayerVirtualCamera : SVirtualCamera
    {
        public PlayerVirtualCamera(ICamera cam) : base(cam) { }
    }
}
