/*
 * Builds IP device objects from a manual or probed address, or from a discovery record, and for
 * discovered devices can also register them in the root device list and start connecting.
 * CreateDeviceWithRecognizeDeviceType first settles the device type by probing, then hands it to
 * CreateDeviceIP. CreateDeviceIP tries a switch of built-in types and then a chain of vendor
 * creators until one returns a device. CreateDevice wraps CreateDeviceIP for discovered devices
 * and then copies the name, ports, model, PTZ flag and credentials from the discovery record.
 */
using System;
using Quasaren.Config.Config_GUI.Engine;
using Quasaren.Common.Static;
using Quasaren.Common.Enums;
using Quasaren.Common.Base;
using Quasaren.Devices.Hunt;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Devices.WebDevice;
using Quasaren.Devices.Welnolio;
using Quasaren.Devices.LANController;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices.DvrHD;
using Quasaren.Devices;
using Quasaren.Devices.WELRINIX;
using NvrRs;

namespace Quasaren.Config.Config_GUI.Engine
{
  /// <summary>
  /// Plain pair of a device type and a board number, set by the constructor and exposed as public
  /// fields.
  /// </summary>
  public class PCIargs

  {
    public DeviceType devType;

    public int board;

    public PCIargs(DeviceType dt, int boardId)
    {
      devType = dt;
      board = boardId;
    }
  }
    public class DeviceFactory
    {
        /// <summary>
        /// dev is written only when recognition returns ok; otherwise it keeps whatever the caller
        /// passed in. Recognition may overwrite objectinformation.TypeOfDevice, and that updated
        /// type is the one CreateDeviceIP receives.
        /// </summary>
        public static AddingResult CreateDeviceWithRecognizeDeviceType(Devices.CommonBase.DeviceInfoForFactory objectinformation, ref Common.Interfaces.Devices.IP.IDeviceIP dev)
        {
            AddingResult res = RecognizeDeviceType(objectinformation);
            if (res == AddingResult.ok)
                res = CreateDeviceIP(objectinformation.Address, objectinformation.TypeOfDevice, out dev);
            return res;
        }
        /// <summary>
        /// Only automatic entries are probed; a manual entry keeps the type it was given and always
        /// yields ok. The hunt probe is tried first, and the Zenvolin check runs only when that probe
        /// does not answer.
        /// </summary>
        static AddingResult RecognizeDeviceType(Devices.CommonBase.DeviceInfoForFactory objectinformation)
        {
            AddingResult res = AddingResult.ok;
            if (objectinformation.IsManual == false)
            {
                // The probe is given a clone of the address rather than the caller's object.
                var huntIP = new Devices.Hunt.HuntIP.HuntDeviceInfo();
                huntIP.Address = objectinformation.Address.Clone();
                if (huntIP.CheckDevice())
                {
                    objectinformation.TypeOfDevice = huntIP.DeviceType;
                }

                else
                {


                    // The creator is needed only for this one address check and is disposed right
                    // after it.
                    var zenvolin = new Devices.Zenvolin.ZenvolinCreator();
                    objectinformation.TypeOfDevice = zenvolin.CheckAddress(objectinformation.Address);
                    zenvolin.Dispose();

                }
                // The Zenvolin check can return NOT_DETECTED, which is reported as notResponding.
                if (objectinformation.TypeOfDevice == DeviceType.NOT_DETECTED)
                    res = AddingResult.notResponding;
            }

            return res;
        }


        /// <summary>
        /// Returns unsupported before any object is built when the type is turned off in
        /// DeviceTypeSupported. A zero port is replaced in the caller's own address object, so RTSP
        /// and WELNOLIO default to 554, QUASAREN client and server to 555, and HTTP to 80. Nonzero ports are
        /// kept.
        /// </summary>
        public static AddingResult CreateDeviceIP(AddressIP address, DeviceType dt, out Common.Interfaces.Devices.IP.IDeviceIP dev)
        {
            AddingResult res = AddingResult.ok;
            dev = null;

            // The support table is checked before the switch, so a turned-off type returns
            // unsupported even when one of the fallback creators below could have built it.
            if (!DeviceTypeSupported.Supported[dt])
                return AddingResult.unsupported;

            // The first five cases fill a zero port with the type default and set the address
            // inside the case; the other built-in cases get their address after the switch.
            switch (dt)
            {
                case DeviceType.RTSP:
                    if (address.Port == 0) address.Port = 554;
                    dev = new SRtspDev();
                    dev.Address = address.Clone();
                    break;
                case DeviceType.QUASAREN_CLIENT:
                    if (address.Port == 0) address.Port = 555;
                    dev = new QuasarenDeviceClient();
                    dev.Address = address.Clone();
                    break;
                case DeviceType.QUASAREN_SERVER_VIA_CLIENT:
                    if (address.Port == 0) address.Port = 555;
                    dev = new QuasarenDeviceServer();
                    dev.Address = address.Clone();
                    break;
                case DeviceType.WELNOLIO:
                    if (address.Port == 0) address.Port = 554;
                    dev = new WelnolioDevice();
                    dev.Address = address.Clone();
                    break;
                case DeviceType.HTTP:
                    if (address.Port == 0) address.Port = 80;
                    dev = new WebDevice();
                    dev.Address = address.Clone();
                    break;
                case DeviceType.ONVIF_GENERIC:
                    dev = new GenericOnvifDevice();
                    break;
                case DeviceType.ONVIF_FISHEYE:
                    dev = new OnvifDeviceFisheye();
                    break;
                case DeviceType.LAN_CONTROLLER:
                    dev = new LANControllerDevice();
                    break;
                case DeviceType.LAN_CONTROLLER_V35:
                    dev = new LanControllerDevice_V35();
                    break;
                case DeviceType.Nvr7k:
                    dev = new DvrHDDevice();
                    break;
                case DeviceType.Nvr7k_16AUX:
                    dev = new DvrHDDevice(Quasaren.Common.Enums.DeviceType.Nvr7k_16AUX);
                    break;
                case DeviceType.Nvr7k_Analog:
                    dev = new Devices.DvrHDAnalog.DvrHDDevice();
                    break;
                case DeviceType.Nvr5k:
                    dev = new NvrRsDevice();
                    break;
                case DeviceType.Nvr5k_AUX:
                    dev = new NvrRsDevice(Quasaren.Common.Enums.DeviceType.Nvr5k_AUX);
                    break;
                // dev stays null here, so the fallback creators below still run with NOT_DETECTED,
                // and if one of them returns a device, res becomes ok.
                case DeviceType.NOT_DETECTED:
                    res = AddingResult.unknown;
                    break;
                default:
                    res = AddingResult.unsupported;
                    break;
            }


            // Every built-in device, including those already given an address in the switch, ends
            // up holding a fresh clone of the address with its adjusted port.
            if (dev != null)
                dev.Address = address.Clone();

            // Each creator in this chain runs only while dev is still null, so the first one that
            // accepts dt wins, and the order decides which creator builds a type that more than
            // one could handle. For example, a type that fell to the default case with unsupported
            // still becomes ok if a later creator returns a device for it.
            if (dev == null) dev = Devices.Zenvolin.ZenvolinCreator.CreateDevice(address, dt);
            if (dev == null) dev = Devices.Hunt.HuntIP.HuntCreator.CreateDevice(address, dt);
            if (dev == null) dev = Devices.CynixIP.CynixDevice.Create(address, dt);
            if (dev == null) dev = Devices.Solmelio.DynaDevice.CreateDevice(address, dt);
            if (dev == null) dev = Devices.gen.GenDevice.Create(address, dt);
            if (dev == null) dev = Devices.ipGoIP.ipGODevice.CreateDevice(address, dt);
            if (dev == null) dev = Devices.WELRINIX.WelrinixDevice.CreateDevice(address, dt);

            if (dev == null) dev = Devices.TV.TvDevice.CreateDevice(address, dt);
            if (dev == null) dev = Devices.TV.TvDevice.CreateDevice(address, dt);

            if (dev == null) dev = Devices.Gleam.GleamDevice.CreateDevice(address, dt);
            if (dev == null) dev = Devices.Gleam.GleamFisheyeDevice.CreateDevice(address, dt);
            if (dev == null) dev = Devices.Welnolio.IPNDevice.CreateDevice(address, dt);
            if (dev == null) dev = Devices.Nvr5k.Nvr5kDev.Create(address, dt);
            if (dev == null) dev = Devices.BelleMex.BelleMexDev.Create(address, dt);
            if (dev == null) dev = Quasaren.Devices.Nvr6k.Nvr6kDev.Create(address, dt);

            if (dev == null) dev = Devices.Nvr6k.NvrFakeDevice.Create(address, dt);

            // Time sync is turned on only for DeviceIP instances that report support for setting
            // the time; other devices keep whatever their creator set.
            var deviceIP = dev as DeviceIP;
            if (deviceIP != null)
                if (deviceIP.IsSetTimeSupported)
                    deviceIP.SyncTime = true;

            // A device from any source replaces an earlier unknown or unsupported result, so res
            // stays non-ok only when every creator returned null.
            if (dev != null)
                res = AddingResult.ok;

            return res;
        }

        //поиск в устройствах. Использует параметры обнаружения
        public static IDeviceIP CreateDevice(DeviceFound foundDev, bool connect)
        {
            // The result is null when no device could be built. A device the root list rejects is
            // still returned, just without being connected.
            IDeviceIP dev = null;

            // dt2 is a local copy, so the remap leaves foundDev.DevType alone, and the name check
            // below still uses the originally discovered type.
            DeviceType dt2 = foundDev.DevType;

            // A server found through a client is built as an QUASAREN client.
            if (dt2 == DeviceType.QUASAREN_SERVER_VIA_CLIENT) dt2 = DeviceType.QUASAREN_CLIENT;

            // The address is built from foundDev.Address, and CreateDeviceIP may fill a zero port
            // with the type default before cloning it into dev.
            if (CreateDeviceIP(new AddressIP(foundDev.Address), dt2, out dev) == AddingResult.ok
                && dev != null)
            {
               // The branch order matters. QUASAREN devices keep the discovered name. Recorders also
               // take the discovered data port, or 9000 when it is zero; NvrRs ignores
               // foundDev.Port. Other devices whose name differs from the type's default label are
               // named after the model, and the discovered name moves to the first channel.
               if (dev is Common.Interfaces.Devices.IQuasarenDevice) dev.Name = foundDev.Name;
                else if (dev.Type == DeviceType.Nvr7k || dev.Type == DeviceType.Nvr7k_16AUX)
                {
                    // For example, a discovered Nvr7k with Port 0 gets DataPort 9000, while one
                    // with Port 8000 keeps 8000.
                    dev.Name = foundDev.Name;

                    (dev as DvrHDDevice).DataPort = foundDev.Port;
                    if ((dev as DvrHDDevice).DataPort == 0)
                        (dev as DvrHDDevice).DataPort = 9000;
                }
                else if (dev is Devices.DvrHDAnalog.DvrHDDevice)
                {
                    dev.Name = foundDev.Name;
                    (dev as Devices.DvrHDAnalog.DvrHDDevice).DataPort = foundDev.Port;
                    if ((dev as Devices.DvrHDAnalog.DvrHDDevice).DataPort == 0)
                        (dev as Devices.DvrHDAnalog.DvrHDDevice).DataPort = 9000;
                }
                else if (dev is NvrRsDevice)
                {
                    dev.Name = foundDev.Name;
                  
                    // DataPort keeps whatever value NvrRsDevice already holds, and only a zero is
                    // replaced with 9000.
                    if ((dev as NvrRsDevice).DataPort == 0)
                        (dev as NvrRsDevice).DataPort = 9000;
                }
                else if (DeviceTypeSupported.Dictionary[foundDev.DevType] != foundDev.Name && dev.Channels.Count > 0)
                {
                    // For example, the discovered name Lobby with model X1 gives the device the
                    // name X1 and its first channel the name Lobby. When the name equals the
                    // model, the channel name is left unchanged.
                    dev.Name = foundDev.Model;
                    if (foundDev.Model != foundDev.Name)
                        if (!foundDev.Name.StartsWith("NVIP") && !foundDev.Name.StartsWith("CALSAVEX"))//otherwise the name model will change to "NVIP-0000"
                            dev.Channels[0].Name = foundDev.Name;
                }
                else
                    dev.Name = foundDev.Name;

                // These steps run for every built device, whichever branch was taken. The model
                // name fills an empty device name, and an address port that is still zero becomes
                // 80.
                dev.WWWPort = foundDev.WWW_Port;
                (dev as Devices.Device).ModelName = foundDev.Model;
                if (string.IsNullOrEmpty(dev.Name))
                    dev.Name = (dev as Devices.Device).ModelName;
                if (dev.Address.Port == 0)
                    dev.Address.Port = 80;

                // For ONVIF types, PTZ on the first channel is enabled only when discovery
                // reported it, and credentials are copied only when a user name was found;
                // otherwise the device keeps the login values it already had.
                if (dev.Type == DeviceType.ONVIF_GENERIC || dev.Type == DeviceType.ONVIF_FISHEYE)
                {
                    if (dev.Channels.Count > 0)
                        if (foundDev.IsPtz)
                            ((Common.Interfaces.PTZ.ICameraPTZ)dev.Channels[0]).EnabledPtz = true;
                    if (!string.IsNullOrEmpty(foundDev.User))
                    {
                        dev.Login = foundDev.User;
                        dev.Password = foundDev.Password;
                    }
                }
            }

            // Add is evaluated whenever dev is not null, so the device is registered in the root
            // list even when connect is false. Connecting starts only when both Add succeeds and
            // connect is true, and both branches return the same dev.
            if (dev != null && Common.Root.BaseQuasarenRoot.Devices.Add(dev) && connect)
            {
                Quasaren.Devices.DeviceIP.AsyncConnectAndPlay(dev, true);
                return dev;
            }
            else
                return dev;
        }


    }
}
