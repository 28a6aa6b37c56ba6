/*
 * Holds the capabilities a device reports over HTTP. CheckDevice queries GetCameraType.cgi and
 * then GetVer.cgi, without credentials and with a 2-second timeout. It fills the fields from the
 * replies through ParserHelper and sets the initialized flag; the address constructor runs it at
 * once. RequestResolve only clears that flag, so the old values stay readable until the next
 * check. DeviceType maps the reported camera type, and for one type the numeric device code, onto
 * the program's device kinds.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Devices.Hunt.HuntIP.Enums;

namespace Quasaren.Devices.Hunt.HuntIP
{
    [Serializable]
    public class HuntDeviceInfo
    {
        public HuntDeviceInfo()
        { }
        /// <summary>
        /// Runs a full device check during construction, so creating the object blocks on up to two
        /// HTTP requests.
        /// </summary>
        public HuntDeviceInfo(AddressIP addr) : this()
        {
            this.address = addr;
            CheckDevice();
        }


        AddressIP address;
        CameraType cameraType;
        bool serverPush;
        bool serverPushOverHttp;
        bool isRtsp;
        int videoChannels;
        int audioChannels;
        int inputsNum_IO;
        int outputsNum_IO;
        bool isPtz;
        string backup;
        StreamInfo[] streams;
        bool isInitialized;
        private string version;
        private int deviceType;

        public virtual AddressIP Address
        {
            get { return address; }
            set { address = value; }
        }

        public CameraType CameraType
        {
            get { return cameraType; }
            set { cameraType = value; }
        }

        /// <summary>
        /// Listed camera types map one to one. DeviceTypeAB defers to the numeric Device code
        /// parsed from the reply, and any unlisted type falls back to HuntIP.
        /// </summary>
        public DeviceType DeviceType { get {
                switch (cameraType) {
                    case CameraType.HLC_81I: return DeviceType.HuntLC_81I;
                    case CameraType.HLC_15M: return DeviceType.HuntLC_15M;
                    case CameraType.HLC_7RG: return DeviceType.HuntLC_7RG;
                    case CameraType.HLC_ATM: return DeviceType.HuntLC_ATM;
                    case CameraType.DeviceTypeAB: return GetDeviceType(deviceType);
                    default: return DeviceType.HuntIP;
                }
            } 
        }

        public bool ServerPush
        {
            get { return serverPush; }
            set { serverPush = value; }
        }

        public bool ServerPushOverHttp
        {
            get { return serverPushOverHttp; }
            set { serverPushOverHttp = value; }
        }

        public bool IsRtsp
        {
            get { return isRtsp; }
            set { isRtsp = value; }
        }

        public int VideoChannels
        {
            get { return videoChannels; }
            set { videoChannels = value; }
        }

        public int AudioChannels
        {
            get { return audioChannels; }
            set { audioChannels = value; }
        }

        public int InputsNum_IO
        {
            get { return inputsNum_IO; }
            set { inputsNum_IO = value; }
        }

        public int OutputsNum_IO
        {
            get { return outputsNum_IO; }
            set { outputsNum_IO = value; }
        }

        public bool IsPtz
        {
            get { return isPtz; }
            set { isPtz = value; }
        }

        public string Backup
        {
            get { return backup; }
            set { backup = value; }
        }

        public StreamInfo[] Streams
        {
            get { return streams; }
            set { streams = value; }
        }

        public string Version { get => version; set => version = value; }
        /// <summary>
        /// IsInitialized and IsResolved read the same flag.
        /// </summary>
        public bool IsInitialized { get => isInitialized;}
        public bool IsResolved { get=> isInitialized; }

        /// <summary>
        /// One entry per reported video channel; multimedia is not filled anywhere in this class.
        /// </summary>
        [Serializable]
        public struct StreamInfo
        {
            public string resolutios;
            public string codecs;
            public HuntMultimediaInfo multimedia;
        }
        /// <summary>
        /// Unknown codes give DeviceType.NONE rather than the HuntIP fallback.
        /// </summary>
        protected DeviceType GetDeviceType(int code) {
            switch (code) {
                case 43781: return DeviceType.HuntIPdome;
                case 43807: return DeviceType.HuntIPmini;
                case 43786: return DeviceType.HuntIC;
                case 43866: return DeviceType.HuntIPcamera;
                case 43956: return DeviceType.HuntIPbullet;
                default: return DeviceType.NONE;
                }
            }

        /// <summary>
        /// Returns true only when both replies are non-empty. An empty or null reply to either
        /// request returns false at once, leaving any values already parsed from the first reply in
        /// place. Address must be set first, since the URL is built from it.
        /// </summary>
        public virtual bool CheckDevice() {
            isInitialized = false;
            var ipurl = HuntDevice.MakeAddressUrl(this.Address);

            string resp = HuntDevice.SendRequest(string.Format("{0}/GetCameraType.cgi", ipurl), null, 2000, null);
            if(!string.IsNullOrEmpty(resp))
                isInitialized = ParseCameraType(resp);
            else
                return false;

            // The final result comes from ParseVersion, which returns true whenever it runs.
            resp = HuntDevice.SendRequest(string.Format("{0}/GetVer.cgi", ipurl), null, 2000, null);
            if (!string.IsNullOrEmpty(resp))
                isInitialized = ParseVersion(resp);
            else
                return false;

            return IsInitialized;
        }

        public void RequestResolve() {
            isInitialized = false;
            }

        /// <summary>
        /// Keeps only the low 8 bits of CameraType, so 0x1234 is read as 0x34. A value that does
        /// not parse leaves the type unchanged.
        /// </summary>
        private bool ParseCameraType(string desc) {
            string val = ParserHelper.GetValue("CameraType", desc);
            if (!string.IsNullOrEmpty(val)) {
                int tmp = 0;
                if (Int32.TryParse(val, out tmp))
                    this.CameraType = (CameraType)(tmp & 0xff);
                }

            ParserHelper.GetIntValue("Device", desc, ref deviceType);
            ParserHelper.GetBoolValue("Server_push", desc, ref serverPush);
            ParserHelper.GetBoolValue("Server_push_over_http", desc, ref serverPushOverHttp);
            ParserHelper.GetBoolValue("RTSP", desc, ref isRtsp);
            ParserHelper.GetIntValue("VideoNum", desc, ref videoChannels);
            ParserHelper.GetIntValue("AudioNum", desc, ref audioChannels);
            ParserHelper.GetIntValue("IO_InputNum", desc, ref inputsNum_IO);
            ParserHelper.GetIntValue("IO_OutputNum", desc, ref outputsNum_IO);
            #region streams
            // Two to 99 video channels use numbered keys; VideoNum 2 reads Resolution1,
            // CodecType1, Resolution2 and CodecType2. Any other count, including 0 or 1, gives one
            // entry read from the unnumbered keys.
            if (VideoChannels > 1 && VideoChannels < 100) {
                streams = new StreamInfo[this.VideoChannels];
                for (int i = 0; i < VideoChannels; i++) {
                    streams[i].resolutios = ParserHelper.GetValue("Resolution" + (i + 1).ToString(), desc);
                    streams[i].codecs = ParserHelper.GetValue("CodecType" + (i + 1).ToString(), desc);
                    }
                }
            else {
                    streams = new StreamInfo[1];
                streams[0].resolutios = ParserHelper.GetValue("Resolution", desc);
                streams[0].codecs = ParserHelper.GetValue("CodecType", desc);
                }
            #endregion
            ParserHelper.GetBoolValue("Ptz", desc, ref isPtz);
            this.Backup = ParserHelper.GetValue("Backup", desc);

            return true;
        }

        private bool ParseVersion(string desc) {
            this.Version = ParserHelper.GetValue("Version", desc);

            return true;
        }
    }
}
