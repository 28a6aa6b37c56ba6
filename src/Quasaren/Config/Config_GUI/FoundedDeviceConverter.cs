/*
 * Translates one discovery result from the searcher library into a DeviceFound record that
 * DeviceSearchEngine stores and compares. The runtime type of the result selects one branch:
 * Series 4000, 6000, 8000 or ONVIF. Each branch copies addressing, MAC, firmware and DHCP data and
 * sets a device type, a WHATCAM marker character and a display name. A result of any other type
 * keeps only what the DeviceFound constructor sets from its IP address. The helpers format MAC
 * bytes and reduce ONVIF scope strings to their last path segment for the model lookup.
 */
using System;
using System.Linq;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using SearcherDevices.Enums;
using SearcherDevices;
using SearcherDevices.Interfaces;
using Quasaren.Vss.Devices;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI
{
    /// <summary>
    /// Класс для конвертирования объектов FoundedNetworkDevice из quasaren-device-searcher в объекты DeviceFound из QUASAREN VSS 
    /// </summary>
    public static class FoundedDeviceConverter
    {
        /// <summary>
        /// The branches are tried in a fixed order, each with an as-cast, and only the first type
        /// that matches is used. The engine calls this for every searcher report, including repeats
        /// for devices it already holds.
        /// </summary>
        public static DeviceFound ConvertToQuasarenVssObjects(IFoundedNetworkDevice foundedNetworkDevice)
        {
            DeviceFound device = new DeviceFound(foundedNetworkDevice.IPAddress);

            FoundedS4000Device s4000Dev = foundedNetworkDevice as FoundedS4000Device;
            if (s4000Dev != null)
            
            {
                device.Address = s4000Dev.IPAddress;
                // The initial type comes from the model string through CalsavexDevice. It is
                // overridden below for archiver and tracking software, and for plain Quasaren
                // units left as Unknow.
                device.DevType = CalsavexDevice.IsCalsavexOnvifDevice(s4000Dev.Model);
                device.Model = s4000Dev.DeviceName;
                device.WHATCAM = 'L';
                // For these two kinds the model is taken from Model rather than DeviceName, and
                // WHATCAM is cleared to the zero character.
                if ((s4000Dev.QuasarenFoundedDeviceType == QuasarenDeviceType.QuasarenCentralArchiver) || (s4000Dev.QuasarenFoundedDeviceType == QuasarenDeviceType.QuasarenSmartTrackingSoftware))
                {
                    if (s4000Dev.QuasarenFoundedDeviceType == QuasarenDeviceType.QuasarenCentralArchiver)
                        device.DevType = DeviceType.QuasarenMediaServerController;
                    if (s4000Dev.QuasarenFoundedDeviceType == QuasarenDeviceType.QuasarenSmartTrackingSoftware)
                        device.DevType = DeviceType.QuasarenSmartTrackingSoftware;
                    device.Model = s4000Dev.Model;
                    device.WHATCAM = (char)0;
                }
                else if ((s4000Dev.QuasarenFoundedDeviceType == QuasarenDeviceType.Quasaren) && (device.DevType == DeviceType.Unknow))
                {
                    device.DevType = DeviceType.NvrRs;
                }
                device.Mask = s4000Dev.Mask;
                device.IP_address_string = s4000Dev.IPAddress.ToString();
                // The MAC is formatted as upper-case hex pairs joined by dashes. Both
                // GetKnownDevice and GetDevByMac compare against this exact text.
                device.MacAddress = GetHexString(s4000Dev.Mac, "-").ToUpper();
                device.Gate = s4000Dev.Gateway;
                device.FirmwareVersion = s4000Dev.Firmware;
                device.IsActivated = s4000Dev.IsActivated;
                device.Name = s4000Dev.DeviceName;
                device.Port = (int)s4000Dev.MediaPort;
                device.QUASAREN_WWW_Port = "80";
                device.DevULL = s4000Dev.GleamId;
                device.Dns = s4000Dev.Dns;
                // Some reported names are replaced with fixed display names; several different
                // inputs map to the same output.
                if (device.Name == "N4016")
                    device.Name = "NVR-4116-H1";
                if (device.Name == "D9804AHD")
                    device.Name = "NHDR-5004AHD";
                if (device.Name == "D9808AHD")
                    device.Name = "NHDR-5008AHD";
                if (device.Name == "D9816AHD")
                    device.Name = "NHDR-5016AHD";
                if (device.Name == "D9804")
                    device.Name = "NHDR-5004AHD";
                if (device.Name == "D9808")
                    device.Name = "NHDR-5008AHD";
                if (device.Name == "D9816")
                    device.Name = "NHDR-5016AHD";
                // The channel count is set only when the searcher reported one, otherwise the
                // DeviceFound default stays.
                if (s4000Dev.NumberChannels != null)
                    device.Channels = Convert.ToInt32(s4000Dev.NumberChannels);
                if (!s4000Dev.Dhcp)
                {
                    device.DHCP = "Fixed IP";
                    device.Dhcp = "Fixed IP";
                }
                else
                {
                    device.DHCP = "Dynamic IP";
                    device.Dhcp = "Dynamic IP";
                }
                // Marking the device Ready here matters because DeviceUpdateInfo skips a known
                // device that is already Ready and keeps its type.
                if (CalsavexMACs.IsCalsavexMAC(device.MacAddress) || Quasaren.Common.Static.Version.TestMode)
                    device.State = DetectigState.Ready;
            }
            else
            {
                FoundedS6000Device s6000Dev = foundedNetworkDevice as FoundedS6000Device;
                if (s6000Dev != null)
                {
                    device.Address = s6000Dev.IPAddress;
                    device.DevType = CalsavexDevice.IsCalsavexOnvifDevice(s6000Dev.Model);
                    device.IP_address_string = s6000Dev.IPAddress.ToString();
                    device.MacAddress = GetHexString(s6000Dev.Mac, "-").ToUpper();
                    device.Model = s6000Dev.Model;
                    device.Gate = s6000Dev.Gateway;
                    device.Mask = s6000Dev.Mask;
                    device.FirmwareVersion = s6000Dev.Firmware;
                    device.Name = s6000Dev.DeviceName;
                    device.Port = (int)s6000Dev.MediaPort;
                    // Only the Series 6000 branch fills SlaveAddress, and only the Series 8000
                    // branch fills DeviceId.
                    device.SlaveAddress = s6000Dev.SlaveAddress;
                    device.IsActivated = s6000Dev.IsActivated;
                    device.WHATCAM = 'T';
                    device.QUASAREN_WWW_Port = "80";
                    if (!s6000Dev.Dhcp)
                    {
                        device.DHCP = "Fixed IP";
                        device.Dhcp = "Fixed IP";
                    }
                    else
                    {
                        device.DHCP = "Dynamic IP";
                        device.Dhcp = "Dynamic IP";
                    }
                    device.Dns = s6000Dev.Dns;

                }
                else
                {
                    FoundedS8000Device s8000Dev = foundedNetworkDevice as FoundedS8000Device;
                    if (s8000Dev != null)
                    {
                        device.Address = s8000Dev.IPAddress;
                        device.DevType = CalsavexDevice.IsCalsavexOnvifDevice(s8000Dev.Model);
                        device.IP_address_string = s8000Dev.IPAddress.ToString();
                        device.MacAddress = GetHexString(s8000Dev.Mac, "-").ToUpper();
                        device.Model = s8000Dev.Model;
                        device.Mask = s8000Dev.Mask;
                        device.Gate = s8000Dev.Gateway;
                        device.FirmwareVersion = s8000Dev.Firmware;
                        device.Name = s8000Dev.DeviceName;
                        // Series 8000 devices always get port 80 rather than a reported media
                        // port.
                        device.Port = 80;
                        device.QUASAREN_WWW_Port = "80";
                        device.DeviceId = s8000Dev.DeviceId;
                        device.WHATCAM = 'W';
                        if (!s8000Dev.Dhcp)
                        {
                            device.DHCP = "Fixed IP";
                            device.Dhcp = "Fixed IP";
                        }
                        else
                        {
                            device.DHCP = "Dynamic IP";
                            device.Dhcp = "Dynamic IP";
                        }
                        device.Dns = s8000Dev.Dns;
                    }
                    else
                    {
                        FoundedOnvifDevice onvifDev = foundedNetworkDevice as FoundedOnvifDevice;
                        if (onvifDev != null)
                        {
                            device.Address = onvifDev.IPAddress;
                            device.Name = onvifDev.DeviceName;
                            // Only ONVIF results get an IPAddressComparer.
                            device.IP_comparer = new IPAddressComparer(onvifDev.IPAddress);
                            device.DevType = DeviceType.OnvifDevice;
                            device.FirmwareVersion = onvifDev.Firmware;
                            device.WHATCAM = 'O';
                            device.MacAddress = GetHexString(onvifDev.Mac, "-").ToUpper();
                            device.QUASAREN_WWW_Port = "80";
                            
                            // A device type code of 80 turns the result into a CentralArchiver.
                            // Its MAC is cleared, so the engine can match it only by address.
                            if (onvifDev.DeviceTypeInt == 80)
                            {
                                device.DevType = DeviceType.CentralArchiver;
                                device.DHCP = " ";
                                device.MacAddress = string.Empty;
                                device.WHATCAM = 'N';
                            }
                            if (device.DevType != DeviceType.NotId)
                            {
                                if(device.DevType != DeviceType.CentralArchiver)
                                {
                                    // Only the part after the last '/' of each scope is kept, and
                                    // the parts are joined with spaces for FindModelName. For
                                    // example, the scopes "a/b/c" and "x/y" give the text "c y".
                                    string[] segments = ProcessSegments(onvifDev.Scopes);
                                    string text = String.Join(" ", segments);
                                    device.Model = CalsavexDevice.FindModelName(text);

                                    // If a known model is found, the type is derived from it as in
                                    // the other branches. Otherwise a non-empty HardwareVersion
                                    // that differs from the name is appended to the name in
                                    // parentheses.
                                    if (device.Model != null)
                                        device.DevType = CalsavexDevice.IsCalsavexOnvifDevice(device.Model);
                                    else if (!String.IsNullOrEmpty(device.HardwareVersion))
                                    {
                                        if (device.HardwareVersion != device.Name)
                                            device.Name = device.Name + " (" + device.HardwareVersion + ")";
                                    }
                                    
                                    // The generic name "ONVIF" is replaced by the model found in
                                    // the scopes.
                                    if (device.Name == "ONVIF")
                                        device.Name = device.Model;
                                    // These three device types get the 'G' marker in place of 'O'.
                                    if ((device.DevType == DeviceType.UltraBlock_4CH_2MP) ||
                                        (device.DevType == DeviceType.UltraBlock_4CH_5MP) || (device.DevType == DeviceType.IpVideoEncoder_4ch))
                                        device.WHATCAM = 'G';
                                }
                            }
                        }
                    }

                }
            }
            return device;
        }

        #region Convert methods
        /// <summary>
        /// BitConverter.ToString yields pairs such as "0A-1B-2C". The dashes are then replaced by
        /// the separator; with the default separator the text is unchanged. A null array gives an
        /// empty string.
        /// </summary>
        internal static string GetHexString(byte[] byteArray, string seperator = "-")
        {
            if (byteArray != null)
            {
                return BitConverter.ToString(byteArray).Replace("-", seperator);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the text after the last '/'. Null or empty text gives an empty string, text with
        /// no '/' is returned unchanged, and a trailing '/' gives an empty string; for example
        /// "a/b/c" gives "c" and "a/b/" gives "".
        /// </summary>
        private static string GetLastSegment(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            int idx = text.LastIndexOf('/');
            if (idx == -1)
                return text;

            if (idx == text.Length - 1)
                return string.Empty;

            return text.Substring(idx +  1);
        }

        /// <summary>
        /// A null scope array becomes an empty array, so the caller's join yields an empty string.
        /// </summary>
        private static string[] ProcessSegments(string[] items)
        {
            if (items == null) return Array.Empty<string>();
            return items.Select(x => GetLastSegment(x)).ToArray();
        }

        #endregion
    }
}
