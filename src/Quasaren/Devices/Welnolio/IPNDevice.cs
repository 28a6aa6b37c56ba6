/*
 * Defines an ONVIF-based device family whose channels are IPNCamera objects with fixed per-number
 * stream paths. Connecting runs the ONVIF connection first and then checks the first network
 * interface's MAC before accepting the device. Streams are added dynamically up to two, and each
 * new camera takes the current channel count as its id. Generic ONVIF events whose topic mentions
 * VCA alarms or count aggregation are logged. A static factory maps a device type to a concrete
 * subclass and gives it a cloned address.
 */
using System.Security.Permissions;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Welnolio.IPN;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Vss.Devices;

namespace Quasaren.Devices.Welnolio
{
    [System.Serializable()]
    public class IPNCamera: OnvifCamera
    {
        public IPNCamera() { }

        public IPNCamera(IPNDevice device, int id) : base(device, id) { }

        /// <summary>
        /// Numbers 0 and 1 always get their fixed path, overwriting any stored value on each read.
        /// Any other number keeps whatever base.Path holds.
        /// </summary>
        public override string Path
        {
            get
            {
                if (Number == 0) base.Path = "ufirststream";
                else if (Number == 1) base.Path = "usecondstream";
                
                return base.Path;
            }
            set { base.Path = value; }
        }
    }

    [System.Serializable()]
    public abstract class IPNDevice : OnvifDevice.OnvifDevice, IDynamicStreams, IVcaExtras
    {
        /// <summary>
        /// The DIO is rebuilt whenever it is missing or its input and output counts differ from
        /// InputsMax and OutputsMax, which subclasses override. Both are 0 here.
        /// </summary>
        public IPNDevice(): base(null, 2)
        {
            if (this.DIO == null || DIO.Inputs.Count!=InputsMax || DIO.Outputs.Count!=OutputsMax)
                this.CreateDIO(InputsMax, OutputsMax);
        }

        protected override ICamera CreateDefaultCamera()
        {
            // Using Count as the id gives the first camera 0 and the second 1, matching the two
            // fixed paths in IPNCamera.Path.
            return new IPNCamera(this, this.Count);
        }

        protected override ReturnCode DoConnect()
        {
            // The ONVIF connection runs first because the MAC is read through its device service;
            // a failed connection keeps its own code, and a MAC outside the Calsavex ranges
            // overrides a successful result.
            ReturnCode code = base.DoConnect();
            if (code != ReturnCode.OK)
                return code;
            string mac = GetMacAddress();
            if (!CalsavexMACs.IsCalsavexMAC(mac))
                return ReturnCode.DEVICE_IS_NOT_IPN;
            return code;
        }

        protected string GetMacAddress()
        {
            // Reads the hardware address of the first interface reported by the ONVIF device
            // service. DoConnect calls it only after the base connection succeeded.
            Quasaren.Net.Onvif.devicemgmt.NetworkInterface[] nis = this.Services.Device.GetNetworkInterfaces();
            string mac = nis[0].Info.HwAddress;
            return mac;
        }

        protected virtual int InputsMax { get { return 0; } }
        protected virtual int OutputsMax { get { return 0; } }

        #region IDynamicStreams Members

        public int Count
        {
            get { return Cameras.Count; }
        }

        public int MaxCount
        {
            get { return 2; }
        }

        public bool AddStream(string name)
        {
            // Once two cameras exist, Count 2 >= MaxCount 2, so the method returns false without
            // creating a camera.
            if (Count >= MaxCount) return false;
            var cam = CreateDefaultCamera();
            if (cam is IPNCamera)
            {
                ChannelAdd(cam);
                return true;
            }
            return false;
        }

        public void RemoveStream(ICameraStream stream)
        {
            ChannelRemove(stream);
        }

        #endregion

        protected override IOnvifEvent ProcessOnvifEvent(OnvifEventXml onvifEvent)
        {
            IOnvifEvent ret = base.ProcessOnvifEvent(onvifEvent);
            // Only events the base classified as GENERIC are inspected. The event is returned
            // unchanged, and logging is the only effect.
            if (ret.EventType == EventType.GENERIC)
            {
                if (onvifEvent.Topic.Contains("VcaAlarm"))
                {
                    Quasaren.Common.Static.DeveloperMenager.Log(new string[]{"VCA", onvifEvent.Topic, onvifEvent.DataSimpleElements()});
                }
                else if (onvifEvent.Topic.Contains("CountAggregation"))
                {
                    Quasaren.Common.Static.DeveloperMenager.Log(new string[] { "CountAggregation", onvifEvent.Topic, onvifEvent.DataSimpleElements() });
                }
            }
            return ret;
        }

        public static IPNDevice CreateDevice(AddressIP address, DeviceType devType)
        {
            AddressIP tempAddress = address.Clone();
            // Port 0 is treated as unset and becomes 80 on the clone, so the caller's address is
            // not modified.
            if (tempAddress.Port == 0) tempAddress.Port = 80;

            IPNDevice Device = null;

            // Only one device type is mapped; every other type returns null.
            switch (devType)
            {
                case DeviceType.WELNOLIO2361_IPN3403HD_IR:
                    Device = new IPN3402HD_6311IR();
                    break;
            }

            if (Device != null)
            {
                Device.Address = tempAddress;
            }

            return Device;
        }

        public void TestTest()
        {
            Vca_HttpApi.HttpGET("http://192.168.1.221/welnolio-cgi/admin/vca.cgi?action=list&group=VCA.Ch0", Login, Password, 1000);
        }
    }
}
