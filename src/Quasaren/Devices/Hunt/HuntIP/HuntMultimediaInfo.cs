using System;
using System.Net;
using Quasaren.Common.Net;

namespace Quasaren.Devices.Hunt.HuntIP
{
    /// <summary>
    /// The settings of one video stream of the camera, read from GetMultimedia.cgi?CH=channel;
    /// only the stream mode (Stream_Mode, an HStreamMode value) is kept.
    /// </summary>
    [Serializable]
    public class HuntMultimediaInfo
    {
        [NonSerialized]
        HuntDevice device;

        /// <summary>
        /// The stream's channel from 0, as the cameras' Path holds it.
        /// </summary>
        public int channel;

        public HStreamMode streamMode;

        public HuntMultimediaInfo(HuntDevice dev, int ch)
        {
            device = dev;
            channel = ch;
        }

        /// <summary>
        /// Reads the stream's settings; false, keeping the old values, when the camera does not
        /// answer. An answer without a stream mode leaves the mode as it was.
        /// </summary>
        public bool ResolveInfo()
        {
            if (device == null)
                return false;
            string resp = HttpAPI.SendRequest(string.Format("{0}/GetMultimedia.cgi?CH={1}", HuntDevice.MakeAddressUrl(device.Address), channel), new NetworkCredential(device.Login, device.Password), 2000, device);
            if (string.IsNullOrEmpty(resp))
                return false;

            int mode = 0;
            if (HttpAPI.ParseIntValue("Stream_Mode", resp.Replace("<br>", "\n"), ref mode))
                streamMode = (HStreamMode)mode;
            return true;
        }
    }
}
