/*
 * Video setup built on ISetup, with settable codec, color adjustment, frame rate, quality, and a
 * resolution given as a System.Drawing Size.
 */
using Quasaren.Common.Base;
using Quasaren.Devices;
using System.Drawing;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ISetupVideo:ISetup
    {
        VideoCodec Codec { get; set; }

        ColorAdjust ColorAdjust { get; set; }

        int Framerate { get; set; }

        VideoQuality Quality { get; set; }

        Size Resolution { get; set; }



    }
}
