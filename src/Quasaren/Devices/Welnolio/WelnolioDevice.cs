/*
 * Device model for the camera: the constructor sets up a two-channel VideoEncoderIP with its type,
 * name and XStream stream mode. DoConnect reads the MAC address over param.fcgi and hands over to
 * the base connect only for a fixed set of values, returning NotSupported otherwise. Per-device
 * state lives in VarWELNOLIO, which InitVar creates and which holds the WelnolioConfig built on
 * first access.
 */
using System;
using System.Net;
using System.Text;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Devices;
using System.IO;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Net.RtspClient;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.Base.DataStream;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Static;
using Quasaren.Common.Net;
using Quasaren.Common.Base.Events;
using System.IO.Compression;

namespace Quasaren.Devices.Welnolio
{
    [Serializable]
    public class WelnolioDevice : VideoEncoderIP, IRtspDevice
    {
        protected VarWELNOLIO varWELNOLIO;
        /// <summary>
        /// The property hands out and stores this array itself, without copying.
        /// </summary>
        count[] vcaCounters = null;

        public count[] VcaCounters
        {
            get { return vcaCounters; }
            set { vcaCounters = value; }
        }

        /// <summary>
        /// Forty slots are allocated up front; callers share this array through the property.
        /// </summary>
        int[] vcaLastEventCount = new int[40];

        public int[] VcaLastEventCountStats
        {
            get { return vcaLastEventCount; }
            set { vcaLastEventCount = value; }
        }

        public WelnolioDevice()
            : base(null, 2)
        {
            this.Type = DeviceType.VIVOTEK_WELNOLIO;
            this.Name = DeviceTypeSupported.Dictionary[DeviceType.VIVOTEK_WELNOLIO];
            Device.ConfigureStreamMode(this, DeviceStreamMode.XStream);
        }

        public override string WWWSetupPath
        {
            get { return "operator/basic_configuration.shtml?submenuid=1"; }
        }

        /// <summary>
        /// Creates the config object on first use; varWELNOLIO must already be set by InitVar.
        /// </summary>
        public WelnolioConfig Config
        {
            get
            {
                // The config field is not serialized, so after deserialization it is rebuilt here
                // on the next access.
                if (varWELNOLIO.config == null)
                    varWELNOLIO.config = new WelnolioConfig(this);
                return varWELNOLIO.config;
            }
        }

        protected override Quasaren.Common.Interfaces.Devices.ICamera CreateDefaultCamera()
        {
            Quasaren.Common.Interfaces.Devices.ICamera cam = new WelnolioCamera(this, 0);
            return cam;
        }

        protected override ReturnCode DoConnect()
        {
            try
            {
                // Only the host address is passed, not WWWPort or the RTSP port.
                StringBuilder req = new StringBuilder(HttpAPI.MakeAddressUrl(AddressIP.Create(this.Address.GetAddress())));
                req.Append(string.Format("/welnolio-cgi/admin/param.fcgi?action=list&group=Network.eth0.mac"));
                string ret = HttpAPI.SendRequest(req.ToString(), new NetworkCredential(this.Login, this.Password), 2000, this);

                // A null reply is reported as RequestError rather than NotSupported.
                if (ret == null)
                    return ReturnCode.RequestError;

                // Strips the key prefix and line breaks to leave the bare MAC, which is then
                // compared exactly, case-sensitively.
                ret = ret.Replace("Network.eth0.mac=", "");
                ret = ret.Replace("\n", "");
                ret = ret.Replace("\r", "");

                if (ret == "00:13:23:07:71:9B" ||
                    ret == "00:13:23:04:25:e6" ||
                    ret == "00:13:23:04:b7:6f" ||
                    ret == "00:13:23:04:30:b6")
                {
                    // Only a matching MAC reaches the base connect; any other MAC, or any
                    // exception, falls through to NotSupported.
                    return base.DoConnect();
                }
            }
            catch (Exception ex)
            {

            }
            return ReturnCode.NotSupported;
        }

        protected override ReturnCode InitVar()
        {
            base.InitVar();
            // An existing instance is kept, so repeated InitVar calls keep the cached config.
            if (this.varWELNOLIO == null)
                varWELNOLIO = new VarWELNOLIO();
            return ReturnCode.Ok;
        }

        #region Properties

        public int RtspPort
        {
            // The RTSP port is stored as the port of the device address.
            get { return base.Address.Port; }
            set { base.Address.Port = value; }
        }
        #endregion
        [Serializable]
        public class VarWELNOLIO
        {
            [NonSerialized]
            public WelnolioConfig config;
            public VarWELNOLIO() { }
        }
    }
}
