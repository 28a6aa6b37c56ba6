/*
 * A player device that owns a list of cameras and exposes them as its stream channels. Cameras is
 * created on first access and is the list that holds state. Channels is rebuilt from Cameras on
 * every read, and GetCameraIndex searches that rebuilt list. Remote PAK support simply follows
 * IsFromFolder.
 */
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.QuasarenPlayer;

namespace Quasaren.Devices.PlayerDev
{
    [Serializable]
    public class PlayerDevice : Device, IDeviceVideo
    {
        private List<ICamera> cameras;

        public PlayerDevice() { }

        public PlayerDevice(QuasarenObject owner) : base(owner) { }

        public override string OpenInit(ICmd cmd)
        {
            return base.OpenInit(cmd);
        }

        public override ReturnCode InitDevice()
        {
            return ReturnCode.Ok;
        }



        protected override ReturnCode InitVar()
        {
            base.InitVar();
            return ReturnCode.Ok;
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

        }
        /// <summary>
        /// Excluded from XML serialization. The backing list is created on first access, so this
        /// never returns null.
        /// </summary>
        [XmlIgnore]
        public List<ICamera> Cameras
        {
            get
            {
                if (cameras == null)
                    cameras = new List<ICamera>();
                return cameras;
            }
        }

        /// <summary>
        /// Compares references against Channels, whose order matches Cameras. Returns -1 when cam
        /// is not found.
        /// </summary>
        public int GetCameraIndex(ICamera cam)
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                if (cam == Channels[i])
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// A new list is built on each read, so adding to or removing from it does not change the
        /// device. Use Cameras for that.
        /// </summary>
        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            get
            {
                List<ICameraStream> l = new List<ICameraStream>();
                foreach (ICamera cam in Cameras)
                    l.Add(cam);
                return l;

            }
        }

        public bool VideoOnDemand { get; set; }

        /// <summary>
        /// Always false, whatever VideoOnDemand is set to.
        /// </summary>
        public bool IsVODsupported => false;
        public override bool RemotePAKEnabled
        {
            get
            {
                return IsFromFolder;
            }
        }

        public bool IsFromFolder { get; set; }
    }
}
