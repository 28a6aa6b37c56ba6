/*
 * Camera variant that overrides the base move and stop handlers to drive the video control's
 * fisheye joystick. Both constructors mark fisheye as fixed and configuration as enabled. The
 * parameterless one chains to the other with a null device and id 0, then sets the same flags
 * again.
 */
namespace Quasaren.Devices.OnvifDevice
{
    using Quasaren.Common.Interfaces;
    using Quasaren.Common.Interfaces.Devices.IP;

    [System.Serializable()]
    public class OnvifCameraFisheye : OnvifCamera
    {
        public OnvifCameraFisheye() : this(null, 0)
        {
            IsFisheyeFixed = true;
            IsFisheyeConfigurationEnabled = true;
        }

        public OnvifCameraFisheye(IDeviceIP device, int id) : base(device, id)
        {
            IsFisheyeFixed = true;
            IsFisheyeConfigurationEnabled = true;
        }

        protected override bool OnPtzMove(int x, int y, int z)
        {
            IVideoParams vp = VideoControl;

            if (vp != null)
            {
                // Each axis is divided by 64, so x = 128 gives 2.0 and x = -32 gives -0.5.
                double panDeg = x / 64.0;
                double tiltDeg = y / 64.0;
                double zoomPct = z / 64.0;

                vp.FisheyeMoveJoy(panDeg, tiltDeg, zoomPct);
            }

            // Reports success even when there is no video control and nothing was sent.
            return true;
        }

        protected override bool OnPtzStop()
        {
            IVideoParams vp = VideoControl;

            if (vp != null)
            {
                // Stopping sends an all-zero joystick vector rather than a separate stop call.
                vp.FisheyeMoveJoy(0.0, 0.0, 0.0);
            }

            return true;
        }
    }
}
