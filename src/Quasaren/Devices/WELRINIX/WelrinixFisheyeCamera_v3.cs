/*
 * A v3 fisheye camera with PTZ enabled from construction. It recomputes its fisheye parameters
 * from the main stream's resolution whenever that resolution's width changes.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Camera;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.Properties;
using Quasaren.Vss.Enums;
using System.Drawing;

namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    [XmlType("Camera5000fisheyeV3")]
    public class WelrinixFisheyeCamera_v3 : WelrinixFisheyeCamera
    {
        public WelrinixFisheyeCamera_v3() : this(null, 0)
        {
        }

        public WelrinixFisheyeCamera_v3(WelrinixDevice device, int id) : base(device, id)
        {
            EnabledPtz = true;
        }

        public override void SetDefaultFisheyeParams()
        {
            try
            {
                if (Stats.VideoInfo == null)
                    return;
                // The resolution comes from this camera when it is the main stream, and otherwise
                // from the main stream cast to WelrinixFisheyeCamera_v3.
                Size size = (StreamMain == this) ? Stats.VideoInfo.Resolution 
                    : ((WelrinixFisheyeCamera_v3)StreamMain).Stats.VideoInfo.Resolution;
                // lastMainHeight holds the width last used, so the device's GetFisheyParameters is
                // only called again when the width changes. If an exception occurs, FisheyeParams
                // and lastMainHeight keep their old values, so the next call tries again.
                if (lastMainHeight != size.Width)
                {
                    FisheyeParams = ((WelrinixFisheyeDevice_v3)Device).GetFisheyParameters(size);
                    lastMainHeight = size.Width;
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
