/*
 * Detects which device model answers at an IP address and builds the matching device object for
 * it. CheckAddress connects the shared SZenvolinIPC probe, reads its hardware info, and maps
 * model_id to a DeviceType, falling back to the video channel count when the model is not
 * recognised. CreateDevice then maps that DeviceType to a concrete class, names it from
 * DeviceTypeSupported, and gives it a copy of the address with port 554 when none is set. The
 * probe is disconnected before each check and again afterwards, so repeated checks on one creator
 * run one after another on the same object.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using System;

namespace Quasaren.Devices.Zenvolin
{
    /// <summary>
    /// Probes an address with one reusable SZenvolinIPC connection to work out which device type
    /// answers there, then builds the matching device object.
    /// </summary>
    public class ZenvolinCreator: IDisposable
    {
        private SZenvolinIPC zenvolin = new SZenvolinIPC();

        public ZenvolinCreator()
       {
        }

        public DeviceType CheckAddress(AddressIP address)
        {
            // Convenience overload that discards the hardware details.
            return CheckAddress(address, out ZENVOLINHardwareInfo hwInfo);
        }
        /// <summary>
        /// Returns NONE when the device cannot be reached or identified and UNKNOWN when it answers
        /// but refuses the credentials, so callers can tell "not this kind of device" from "needs a
        /// password". hwInfo is always non-null; it keeps 0 and empty strings unless hardware info
        /// was read.
        /// </summary>
        public DeviceType CheckAddress(AddressIP address, out ZENVOLINHardwareInfo hwInfo)
        {
            hwInfo = new ZENVOLINHardwareInfo();
            DeviceType result = DeviceType.NONE;
            try
            {
                // Dropping any earlier session first lets the same probe object be reused for a
                // new address.
                zenvolin.Disconnect();
                zenvolin.Address = address;

                ReturnCode connectResult = zenvolin.Connect();
                if (connectResult != ReturnCode.OK)
                {
                    if (connectResult == ReturnCode.RtspClient_Unauthorized)
                    {
                        // An unauthorized RTSP reply still shows that something answers at this
                        // address, hence UNKNOWN rather than NONE.
                        return DeviceType.UNKNOWN;
                    }
                    return result;
                }
                else
                {
                    var name = zenvolin.Name;
                    // Without hardware info the model cannot be decided, so the result stays NONE.
                    if (zenvolin.HardwareInfo == null)
                    {
                        //не прочитались данные по устройству
                        return result;
                    }
                    //записываем информацию об устройстве
                    hwInfo.maxChannels = zenvolin.HardwareInfo.max_video_ch;
                    hwInfo.FirmwareVersion = zenvolin.HardwareInfo.firmware_version;
                    hwInfo.HardwareVersion = zenvolin.HardwareInfo.hw_revision;

                    //по hardware_info.model_id определяем устройство
                    if (!int.TryParse(zenvolin.HardwareInfo.model_id, out int model))
                    { 
                        return result;
                    }

                    switch (model)
                    {
                        case 0x4000:
                            result = DeviceType.VS4CH;
                            break;
                        case 0x2000:
                            result = DeviceType.VS2CH;
                            break;
                        case 0x1000:
                            result = DeviceType.VS1CH;
                            break;
                        case 0x1101:
                            // 0x1101 is split by audio output: with max_audio_out_ch 0 it becomes
                            // IPC5000, otherwise IPC.
                            result = DeviceType.IPC;
                            //IPC без аудиовыхода
                            if (zenvolin.HardwareInfo.max_audio_out_ch == 0)
                            {
                                result = DeviceType.IPC5000;
                            }
                            break;
                        case 0x1103:
                            result = DeviceType.IPC4000;
                            break;
                        case 0x1100:
                            result = DeviceType.IPC1100;
                            break;

                    }
                    //Если пришли некорректные данные, определим по категории каналов
                    if (result == DeviceType.NONE)
                    {
                        switch (zenvolin.HardwareInfo.max_video_ch)
                        {
                            case 1:
                                result = DeviceType.VS1CH;
                                break;
                            case 2:
                                result = DeviceType.VS2CH;
                                break;
                            case 4:
                                result = DeviceType.VS4CH;
                                break;
                            default:
                                result = DeviceType.NONE;
                                break;
                        }
                    }
                }


            }
            finally
            {
                // Runs after every early return too, so a successful probe never leaves its
                // connection open.
                if (zenvolin != null)
                    zenvolin.Disconnect();
            }

            return result;
        }

        /// <summary>
        /// Probes the address first and builds the device from the detected type; returns null when
        /// the probe gives NONE or UNKNOWN.
        /// </summary>
        public IDeviceIP CreateDevice(AddressIP address)
        {
            DeviceType dt = CheckAddress(address, out ZENVOLINHardwareInfo zenvolinInfo);
            return CreateDevice(address, dt);
        }
        /// <summary>
        /// Returns null for any DeviceType without a case here, including NONE and UNKNOWN. The
        /// Name set here overrides the one the device constructor sets.
        /// </summary>
        public static IDeviceIP CreateDevice(AddressIP address, DeviceType dt)
        {
            DeviceIP dev = null;
            var adr = address.Clone();
            if (adr.Port == 0)
            {
                // Port 0 means "not set"; 554 is the standard RTSP port.
                adr.Port = 554;
            }
            switch (dt)
            {
                case DeviceType.IPC1100:
                    dev = new SZenvolinIPC();
                    dev.Name = DeviceTypeSupported.Dictionary[DeviceType.IPC1100];
                    break;
                case DeviceType.VS1CH:
                    dev = new SZenvolinVS1CH();
                    dev.Name = DeviceTypeSupported.Dictionary[DeviceType.VS1CH];
                    break;
                case DeviceType.VS2CH:
                    dev = new SZenvolinVS2CH();
                    dev.Name = DeviceTypeSupported.Dictionary[DeviceType.VS2CH];
                    break;
                case DeviceType.VS4CH:
                    dev = new SZenvolinVS4CH();
                    dev.Name = DeviceTypeSupported.Dictionary[DeviceType.VS4CH];
                    break;
                case DeviceType.IPC:
                    // The IPC type is built as an SZenvolinVS1CHLite, not as an IPC class.
                    dev = new SZenvolinVS1CHLite();
                    dev.Name = DeviceTypeSupported.Dictionary[DeviceType.IPC];
                    break;
                case DeviceType.IPC4000:
                    dev = new SZenvolinIPC4000();
                    dev.Name = DeviceTypeSupported.Dictionary[DeviceType.IPC4000];
                    break;
                case DeviceType.IPC5000:
                    dev = new SZenvolinIPC5000();
                    dev.Name = DeviceTypeSupported.Dictionary[DeviceType.IPC5000];
                    break;


            }
            if (dev != null)
            {
                // The device gets its own clone, so later port changes on it do not alter the
                // caller's address.
                dev.Address = address.Clone();
                if (dev.Address.Port == 0)
                {
                    dev.Address.Port = 554;
                }
            }

            return dev;
        }



        #region IDisposable Members

        /// <summary>
        /// Disconnects the probe before disposing it; the first call is wrapped so a failing
        /// disconnect does not stop disposal.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (zenvolin != null)
                    zenvolin.Disconnect();
            }
            catch
            {
            }
            zenvolin.Disconnect();
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The probe is disposed only on an explicit Dispose; the finalizer path leaves managed
        /// objects alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(zenvolin != null)
                    zenvolin.Dispose();
            }
        }

        ~ZenvolinCreator()
        {
            Dispose(false);
        }


        /// <summary>
        /// Filled by CheckAddress from the probe's hardware info.
        /// </summary>
        public class ZENVOLINHardwareInfo
        {
            public int maxChannels;
            public string FirmwareVersion = "";
            public string HardwareVersion = "";
        }
        #endregion
    }
}
