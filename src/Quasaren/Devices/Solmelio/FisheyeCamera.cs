/*
 * Binds one channel of a fisheye device to one of the lens configurations that the device
 * collected when it connected. Before live playback, and again after each resolution change, the
 * camera asks the device over HTTP which view key its stream path uses. It keeps that key only if
 * the device's FisheyeConfig holds it, then copies the matching parameters into FisheyeParams. If
 * the lookup fails, playback returns a password error, or the camera is marked as failed to
 * connect.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Net;
using System;
using System.Drawing;
using System.Net;
using System.Xml.Serialization;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
    public class FisheyeCamera : DynaCamera
    {
        /// <summary>
        /// Key into Device.FisheyeConfig, set only by a successful GetFisheyeConfiguration; it is
        /// not serialized, so a loaded camera has to look it up again before
        /// SetDefaultFisheyeParams can apply anything.
        /// </summary>
        [NonSerialized]
        private string fisheyeKeyConfiguration = "";

        public FisheyeCamera()
            : this(null, 0)
        {
            IsFisheyeFixed = true;
            IsFisheyeConfigurationEnabled = true;
        }

        public FisheyeCamera(DynaDevice device, int id)
            : base(device, id)
        {
            IsFisheyeFixed = true;
            IsFisheyeConfigurationEnabled = true;
        }

        [XmlIgnore]
        public new FisheyeDevice Device
        {
            get
            {
                // Null when the owning device is not a FisheyeDevice; the methods below use it
                // without a check.
                return base.Device as FisheyeDevice;
            }
        }

        protected override ReturnCode DoPlayLive()
        {
            // Playback starts only after the view key is known, because SetDefaultFisheyeParams
            // has nothing to copy without it.
            if (GetFisheyeConfiguration())
            {
                SetDefaultFisheyeParams();
                return base.DoPlayLive();
            }
            else
                return ReturnCode.IpCamPasswordError;
        }

        public bool GetFisheyeConfiguration()
        {
            // The Fisheye group is read with an 8000 ms timeout, and this camera's entry is found
            // by prefixing its Path with "View.", so a Path of V0 reads the View.V0 value.
            string result = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + "/cgi-bin/admin/param.cgi?action=list&group=Fisheye", new NetworkCredential(Device.Login, Device.Password), 8000, Device);
            if (!string.IsNullOrEmpty(result))
            {
                string key = HttpAPI.ParseValue("View." + Path, result);
                // The returned value must name a view that DoConnect stored; otherwise the
                // previous key stays in place and false is returned.
                if (Device.FisheyeConfig.ContainsKey(key))
                {
                    fisheyeKeyConfiguration = key;
                    return true;
                }
            }
            return false;
        }

        public override void SetDefaultFisheyeParams()
        {
            // An empty or unknown key leaves FisheyeParams as it was.
            if (Device.FisheyeConfig.ContainsKey(fisheyeKeyConfiguration))
            {
                FisheyeParams = Device.FisheyeConfig[fisheyeKeyConfiguration];
            }
        }

        protected override void OnResolutionChenged(Size resolution)
        {
            base.OnResolutionChenged(resolution);
            // The key is looked up again after the base handler runs; parameters are applied even
            // when the lookup fails, so any earlier key's values remain in effect.
            bool result = GetFisheyeConfiguration();
            SetDefaultFisheyeParams();
            if (!result)
                State = ECameraState.ECameraState_FailedToConnect;
        }
    }
}
