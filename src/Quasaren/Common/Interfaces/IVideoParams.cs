/*
 * Fisheye settings for one camera: absolute, relative and joystick moves each take three doubles,
 * FisheyeParams and FisheyePosition expose the state, and IgnoreVideoBuffering is a settable flag.
 */
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Interfaces.Devices;
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IVideoParams
    {
        void FisheyeMoveAbsolute(Double rotationAngle, Double tiltAngle, Double zoom);
        void FisheyeMoveRelative(Double rotationAngle, Double tiltAngle, Double zoom);
        void FisheyeMoveJoy(Double x, Double y, Double z);

        FisheyeParameters FisheyeParams { get; }
        FisheyePosition FisheyePosition { get; set; }

        ICamera Icamera { get; set; }

        Boolean IsFisheye { get; }

        Boolean IgnoreVideoBuffering { get; set; }
    }
}
