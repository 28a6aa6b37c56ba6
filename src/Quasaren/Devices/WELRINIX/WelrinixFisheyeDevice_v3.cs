/*
 * Creates v3 fisheye cameras for this device and chooses fisheye parameters from the frame width.
 * Each WelrinixFisheyeCamera_v3 casts its Device to this type in SetDefaultFisheyeParams. It then
 * calls GetFisheyParameters with the main stream's resolution and stores the result only when that
 * width changes.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Properties;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.Camera;
using Quasaren.Devices.OnvifDevice.OnvifCommon;
using Quasaren.Devices.OnvifDevice;
using Quasaren.VssCommon;
using Quasaren.Vss.Enums;
using System.Drawing;

namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    public abstract class WelrinixFisheyeDevice_v3 : WelrinixFisheyeDevice, IAnalyticsExtras
    {
        public WelrinixFisheyeDevice_v3(QuasarenObject owner, int channels) : base(owner, channels)
        {

        }

        protected override ICamera CreateDefaultCamera()
        {

            // The index is the number of cameras created before this one, so the first camera gets
            // 0 and the next gets 1.
            var cam = new WelrinixFisheyeCamera_v3(this, Cameras.Count);
            return cam;
        }

        /// <summary>
        /// Picks fisheye parameters from the frame width only. Widths 4096 and 3840 share one set,
        /// and any unlisted width falls back to the 3000 values.
        /// </summary>
        public FisheyeParameters GetFisheyParameters(Size size)
        {
            FisheyeParameters value;
            // The height is never read. A 1920 by 1080 frame and a 1920 by 1200 frame both get the
            // 1920 values, (1450, 1080, 300).
            switch (size.Width)
            {
                case (4096):
                case (3840):
                    value = new FisheyeParameters(2900, 2160, 595);
                    break;
                case (4000):
                    value = new FisheyeParameters(4000, 3000, 825);
                    break;
                case (3000):
                    value = new FisheyeParameters(3000, 3000, 825);
                    break;
                case (2560):
                    value = new FisheyeParameters(2560, 2560, 705);
                    break;
                case (1920):
                    value = new FisheyeParameters(1450, 1080, 300);
                    break;
                default:
                    value = new FisheyeParameters(3000, 3000, 825);
                    break;
            }
            return value;
        }

    }
}
