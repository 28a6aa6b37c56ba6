/*
 * Configures a multicast TV device whose camera setup is finished on connect. After the base
 * handler runs, thermal models get a stream added when fewer than three cameras exist, and the
 * camera at index 2 is pointed at the last available path in multicast with analytics started;
 * IsFisheyeModel is then re-derived from ModelName on every connect and, when true, both fisheye
 * flags are set on each camera.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using static Quasaren.Common.Static.StaticTexts;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_6000 : TvSeriesDevice, IThermalExtras
    {
        public NVIP_6000()
        {
            Type = DeviceType._6000;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Multicast);
        }

        protected override void OnConnected(Common.Base.Events.Device.DeviceEventArgs e)
        {
            base.OnConnected(e);

            if (this.IsThermalModel)
            {
                if (Cameras.Count < 3) AddStream(text_stream);

                TvCamera thermalCamera = Cameras[2] as TvCamera;

                thermalCamera.Path = thermalCamera.AvailablePaths.Last();
                thermalCamera.CameraStreamMode = CameraStreamMode.Multicast;
                thermalCamera.StreamDivision = null;
                thermalCamera.InitializeAnalytics();
            }

            IsFisheyeModel = CheckIsFisheyeModel(ModelName);

            if (IsFisheyeModel)
            {
                foreach (ICamera camera in Cameras)
                {
                    CameraChannel cc = (CameraChannel)camera;
                    cc.IsFisheyeFixed = true;
                    cc.IsFisheyeConfigurationEnabled = true;
                }
            }
        }

        protected bool CheckIsFisheyeModel(string modelName)
        {
            // Unanchored, so it matches anywhere in the name: "NVIP-" then one or two digits then
            // "F-", so "NVIP-12F-x" matches while "NVIP-123F-x" and "NVIP-5H-x" do not.
            return Regex.Match(modelName, "NVIP-\\d{1,2}F-").Success;
        }
    }
}
