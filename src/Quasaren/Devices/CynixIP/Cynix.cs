using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Devices.CynixIP;

namespace Quasaren.Devices.CynixIP
{
    #region Хант устройств CynixSearch
    public class CynixSearch : DeviceSearchUDP
    {
        public CynixSearch()
            : base("255.255.255.255", 64988, null)
        {
            // Only app_key and command are set; the other four int fields stay zero, so with Pack
            // = 1 the request is 24 bytes: two UInt32 and four int.
            IPD_COMMAND_TYPE ipdc = new IPD_COMMAND_TYPE();
            ipdc.app_key = IPD_COMMAND_KEY;
            ipdc.command = IPD_CMD_GET_IP;
            int pkgLen = Marshal.SizeOf(ipdc);
            // StructureToPtr writes the packed layout into unmanaged memory, and Marshal.Copy then
            // moves those bytes into the managed array that becomes Message.
            IntPtr ptr = Marshal.AllocHGlobal(pkgLen);
            byte[] txData = new byte[pkgLen];
            try
            {
                Marshal.StructureToPtr(ipdc, ptr, false);
                Marshal.Copy(ptr, txData, 0, txData.Length);
                Message = txData;
            }
            finally
            {
                // Freed in finally so the unmanaged block is released even if marshalling throws;
                // Message holds the copied managed array, not this pointer.
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// The request carries IPD_COMMAND_KEY, and OnDataReceived accepts a reply only when its
        /// app_key equals IPD_RESPONSE_KEY.
        /// </summary>
        public const UInt32 IPD_COMMAND_KEY = 0x8700B0F4;
        public const UInt32 IPD_RESPONSE_KEY = 0x1054C123;
        public const UInt32 IPD_COMMAND_KEY_LI = 0x34340127;
        public const UInt32 IPD_RESPONSE_KEY_LI = 0x2354D0B0;

        public const UInt32 IPD_CMD_GET_IP_LI = 0x01040100;

        public const UInt32 IPD_CMD_BASE = 0x00000500;
        public const UInt32 IPD_CMD_GET_IP = 0x00000501;
        public const UInt32 IPD_CMD_SET_IP = 0x00000502;
        public const UInt32 IPD_CMD_RESPONSE = 0x00001000;

        /// <summary>
        /// IP strings of devices already reported in the current run; this class reads and writes
        /// it only under devFoundLock, because replies are resolved concurrently on thread-pool
        /// threads.
        /// </summary>
        public List<string> DevFound = new List<string>();
        private readonly object devFoundLock = new object();

        #region Структура IPD_COMMAND_TYPE
        /// <summary>
        /// Header at the start of both request and reply; Pack = 1 removes padding, so field order
        /// is byte order on the wire and the struct is 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct IPD_COMMAND_TYPE
        {
            public UInt32 app_key;              // IPD_COMMAND_KEY или IPD_RESPONSE_KEY
            public UInt32 command;              // IPD_CMD_...
            public int cmd_num;
            public int ip_address;
            public int user_data;
            public int data_len;
        }
        #endregion

        #region Структура IPD_PARAM_TYPE
        /// <summary>
        /// Parameter block that follows the header in a reply. With Pack = 1 it is 72 bytes: a
        /// 6-byte MAC, 2 filler bytes, eight ints (32 bytes) and two 16-byte ANSI strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct IPD_PARAM_TYPE
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] oMAC;                 // 0
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] oDummy;               // 6
           
            public int ip_mode;         // 8
            public int ip_address;
            public int gateway;
            public int subnet;
            public int base_port;
            public int http_port;
            public int dwDummy1;
            public int dwDummy2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string aoModelName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string aoVersion;
        }
        #endregion

        #region Некоторые переопределения базового
        public override string DeviceSeriesInfo
        {
            get { return "NVIP-Cx"; }
        }
        /// <summary>
        /// Called for each received datagram. Both structs are length-checked before reading, and
        /// replies with any other app_key are dropped. The remaining work, which includes an HTTP
        /// request, goes to the thread pool so this method returns without waiting on it. Any
        /// exception here is caught and ignored, so a malformed packet is simply skipped.
        /// </summary>
        protected override void OnDataReceived(byte[] data)
        {
            try
            {
                IPD_COMMAND_TYPE cmd;
                IPD_PARAM_TYPE param;

                // получить и проверить команду
                if (!GetCommand(data, 0, out cmd))
                    return;
                // The parameter block is read at Marshal.SizeOf(cmd), 24 bytes, so a reply needs
                // at least 24 + 72 = 96 bytes to get past the next check.
                if (cmd.app_key != IPD_RESPONSE_KEY)
                    return;

                // получить и проверить заголовок ответа
                if (!GetParam(data, Marshal.SizeOf(cmd), out param))
                    return;

                // обработка
                System.Threading.ThreadPool.QueueUserWorkItem(DeviceResolveAsync, new object[] { cmd, param });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Unboxes the two structs from the object array built in OnDataReceived; the order, cmd
        /// first and param second, must match that call.
        /// </summary>
        void DeviceResolveAsync(object arg)
        {
            IPD_COMMAND_TYPE cmd = (IPD_COMMAND_TYPE)((object[])arg)[0];
            IPD_PARAM_TYPE param = (IPD_PARAM_TYPE)((object[])arg)[1];
                    
            DeviceResolved(cmd, param);
        }
        #endregion
        #region Определение параметров устройства
        /// <summary>
        /// Builds and reports the device record for one reply, then enriches it over HTTP.
        /// Duplicate replies from an IP already in DevFound end here without raising any event.
        /// </summary>
        private void DeviceResolved(IPD_COMMAND_TYPE cmd, IPD_PARAM_TYPE param)
        {
            // On a little-endian host GetBytes yields the bytes in wire order, and reversing them
            // gives dotted order: wire bytes 10, 1, 168, 192 become 192.168.1.10.
            byte[] vb = System.BitConverter.GetBytes(param.ip_address);
            Array.Reverse(vb);
            IPAddress ipaddr = new IPAddress(vb);
             PhysicalAddress ph = new PhysicalAddress(param.oMAC);

            bool known;
            // The check and the add share one lock, so two replies from the same device on
            // different threads cannot both pass; the first wins and later ones return.
            lock (devFoundLock)
            {
                // DevFound is a public field that outside code could set to null, so it is
                // recreated before use.
                if (DevFound == null) DevFound = new List<string>();
                known = DevFound.Contains(ipaddr.ToString());
                if (!known) DevFound.Add(ipaddr.ToString());
            }
            if (known)
            {
                return;
            }            


            DeviceFound df = new DeviceFound(ipaddr);
            // DevType stays at the enum default until CheckDevice learns the board id, so
            // DeviceTypeSupported.Dictionary must also hold an entry for that default value.
            df.DevType = default(DeviceType); // Временно назначаем по умолчанию.
            df.Port = param.base_port;
            df.FirmwareVersion = param.aoVersion;
            // Stays 1 unless CheckDevice receives a response and sets twice the reported video
            // count.
            df.Channels = 1;
            df.WHATCAM = 'C';
            df.Dns = " ";
            byte[] subnet;
            subnet = BitConverter.GetBytes(param.subnet);

            // Same reversal as the IP, written out by index: native bytes 0, 255, 255, 255 give
            // mask 255.255.255.0.
            IPAddress msk = new IPAddress(new byte[] { subnet[3], subnet[2], subnet[1], subnet[0] });
            df.Mask = msk.ToString();

            byte[] gate;
            gate = BitConverter.GetBytes(param.gateway);
            IPAddress gt = new IPAddress(new byte[] { gate[3], gate[2], gate[1], gate[0] });
            df.Gate = gt.ToString();
            // Only ip_mode 0 is shown as a fixed IP; every other value, not just 1, is shown as
            // dynamic.
            if (param.ip_mode.ToString() == "0")
            {
                df.DHCP = "Fixed IP";
            }
            else
            {
                df.DHCP = "Dynamic IP";
            }
            df.IP_address_string = ipaddr.ToString();
            Console.WriteLine(df.IP_address_string);

            // MAC-адрес
           foreach (byte b in param.oMAC)
            {
                // Each MAC byte becomes two upper-case hex digits and a colon; single-digit values
                // get a leading zero, so 0x0A gives "0A:" and six bytes give 18 characters.
                if (b.ToString("X").Length == 1)
                {
                    df.MacAddress += "0" + b.ToString("X") + ":";
                }
                else
                {
                    df.MacAddress += b.ToString("X") + ":";
                }
            }
            if (df.MacAddress.Length > 14)
            {
                // Keeping 17 characters drops the trailing colon and leaves the form
                // 00:1A:2B:3C:4D:5E.
                df.MacAddress = df.MacAddress.Substring(0, 17);
            }
            // Имя

            df.Model = Enum.GetName(typeof(DeviceType), df.DevType);

            
            // Model becomes the dictionary's display text for the default type; CheckDevice
            // replaces it once the board is known.
            df.Model = DeviceTypeSupported.Dictionary[df.DevType];




            // Создать событие
            DeviceSearchEventArgs e = new DeviceSearchEventArgs(df);
            // Вызвать событие
            OnDeviceFound(e);


            // Определить тип
            if (df.DevType != DeviceType.Unknown)
                df.State = DetectigState.Done;

            // Доп. информация
            lock (this)
            {
                // lock(this) lets only one resolving thread run the HTTP check at a time, so
                // several devices are checked in turn. The bool result is not used; with no
                // response, df keeps the values set above.
                CheckDevice(ref df);
            }

            // Вызвать событие
            OnDeviceUpdateInfo(e);
            
        }
        /// <summary>
        /// Reads board id, firmware version and video count in one ReadParam request. On a null or
        /// empty response it changes nothing and returns false. Otherwise it sets type, model,
        /// name, channel count and support state, and returns true.
        /// </summary>
        bool CheckDevice(ref DeviceFound df)
        {
           
            string devurl = HttpAPI.MakeAddressUrl(new AddressIP(df.Address));
            
            // Проверить CynixADP
            string response = HttpAPI.SendRequest(string.Format("{0}/httpapi/ReadParam?action=readparam&SYS_BOARDID=0&SYS_VERSION=0&SYS_NUMOFVIDEO=0", devurl));


            if (!string.IsNullOrEmpty(response))
            {
                // Both start at 0 and are passed by ref to ParseIntValue; board id 0 matches no
                // case and takes the default branch.
                int board_id = 0;
                int videocnt = 0;

                // Распарсить значения
                HttpAPI.ParseIntValue("SYS_BOARDID", response, ref board_id);
                df.FirmwareVersion = HttpAPI.ParseValue("SYS_VERSION", response);
                HttpAPI.ParseIntValue("SYS_NUMOFVIDEO", response, ref videocnt);

                // Four board ids are recognised; any other value is mapped to the same type as
                // 0x4A.
                switch (board_id)
                {
                    case 0x4A:
                        df.DevType = DeviceType.Cynix_SD1018DN_MPX1_3;
                        break;
                    case 0x4F:
                        df.DevType = DeviceType.Cynix_DN6137SD;
                        break;
                    case 0x3F:
                        df.DevType = DeviceType.Cynix_2DN6020SD;
                        break;
                    case 0x49:
                        df.DevType = DeviceType.Cynix_2DN601SD_MPX2;
                        break;
                    default:
                        df.DevType = DeviceType.Cynix_SD1018DN_MPX1_3;
                        break;
                }
                df.Model = DeviceTypeSupported.Dictionary[df.DevType];
                // Channels is twice the reported video count: SYS_NUMOFVIDEO=1 gives 2.
                df.Channels = videocnt * 2;
                // Устанавливаем имя
                df.Name = DeviceTypeSupported.Dictionary[df.DevType];
                // Устанавливаем состояние
                df.State = (DeviceTypeSupported.Supported[df.DevType]) ? DetectigState.Supported : DetectigState.NotSupported;
                
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Empties the found list before the base starts searching, so devices reported in an
        /// earlier run are reported again. It uses the same lock as DeviceResolved, so a late reply
        /// cannot interleave with the reset.
        /// </summary>
        public override bool Start()
        {
            lock (devFoundLock)
            {
                if (DevFound == null)
                {
                    DevFound = new List<string>();
                }
                else
                {
                    DevFound.Clear();
                }
            }
            return base.Start();
        }

        #region Разбор структур
        /// <summary>
        /// Reads a header at offset once HasRoom confirms the bytes fit. The array is pinned so its
        /// address stays fixed while PtrToStructure copies from it, and the handle is freed in
        /// finally. A short or null buffer yields the default struct and false.
        /// </summary>
        private bool GetCommand(byte[] data, int offset, out IPD_COMMAND_TYPE ret)
        {
            if (!HasRoom(data, offset, Marshal.SizeOf(typeof(IPD_COMMAND_TYPE))))
            {
                ret = default(IPD_COMMAND_TYPE);
                return false;
            }
            GCHandle gch = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                IPD_COMMAND_TYPE test = (IPD_COMMAND_TYPE)Marshal.PtrToStructure(Marshal.UnsafeAddrOfPinnedArrayElement(data, offset), typeof(IPD_COMMAND_TYPE));
                ret = test;
                return true;
            }
            finally
            {
                gch.Free();
            }
        }
        /// <summary>
        /// Same pinned read as GetCommand, for the 72-byte parameter block.
        /// </summary>
        private bool GetParam(byte[] data, int offset, out IPD_PARAM_TYPE ret)
        {
            if (!HasRoom(data, offset, Marshal.SizeOf(typeof(IPD_PARAM_TYPE))))
            {
                ret = default(IPD_PARAM_TYPE);
                return false;
            }
            GCHandle gch = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                IPD_PARAM_TYPE test = (IPD_PARAM_TYPE)Marshal.PtrToStructure(Marshal.UnsafeAddrOfPinnedArrayElement(data, offset), typeof(IPD_PARAM_TYPE));
                ret = test;
                return true;
            }
            finally
            {
                gch.Free();
            }
        }
        /// <summary>
        /// True only for a non-null array where size bytes fit between offset and the end; a
        /// 90-byte reply at offset 24 fails for the parameter block, since 66 &lt; 72.
        /// </summary>
        private static bool HasRoom(byte[] data, int offset, int size)
        {
            return data != null && offset >= 0 && offset <= data.Length && data.Length - offset >= size;
        }

        #endregion



        /// <summary>
        /// Adds nothing beyond the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            base.Dispose(disposing);
        }



    }
    #endregion


    #region CynixCreate
    /// <summary>
    /// CynixADP
    /// </summary>
    [Serializable]
    public class NvIP_2DN601SD_MPX2 : CynixDevice
    {
        /// <summary>
        /// CynixADP
        /// </summary>
        public NvIP_2DN601SD_MPX2()
            : base(null, 2, DeviceType.Cynix_2DN601SD_MPX2)
        {
            // Type repeats the value passed to the base constructor. Name comes from
            // DeviceTypeSupported.Dictionary, which must contain this type.
            Type = DeviceType.Cynix_2DN601SD_MPX2;
            Name = DeviceTypeSupported.Dictionary[DeviceType.Cynix_2DN601SD_MPX2];

            // DIO

            CreateDIO(2, 2);
            // CreateDIO(2, 2) runs before dual stream mode is configured; all four model classes
            // use this same sequence.
            Device.ConfigureStreamMode(this, DeviceStreamMode.Dual);
        }

        /// <summary>
        /// Fixed to true for this model.
        /// </summary>
        public override bool IsCameraCanSpeak
        {
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Built exactly like NvIP_2DN601SD_MPX2, differing only in the device type passed and looked
    /// up.
    /// </summary>
    [Serializable]
    public class NvIP_2DN6020SD : CynixDevice
    {
        /// <summary>
        /// CynixADP
        /// </summary>
        public NvIP_2DN6020SD()
            : base(null, 2, DeviceType.Cynix_2DN6020SD)
        {
            Type = DeviceType.Cynix_2DN6020SD;
            Name = DeviceTypeSupported.Dictionary[DeviceType.Cynix_2DN6020SD];

            // DIO

            CreateDIO(2, 2);
            Device.ConfigureStreamMode(this, DeviceStreamMode.Dual);
        }

        public override bool IsCameraCanSpeak
        {
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Same construction as the other model classes, for Cynix_DN6137SD.
    /// </summary>
    [Serializable]
    public class NvIP_DN6137SD : CynixDevice
    {
        /// <summary>
        /// CynixADP
        /// </summary>
        public NvIP_DN6137SD()
            : base(null, 2, DeviceType.Cynix_DN6137SD)
        {
            Type = DeviceType.Cynix_DN6137SD;
            Name = DeviceTypeSupported.Dictionary[DeviceType.Cynix_DN6137SD];

            // DIO

            CreateDIO(2, 2);
            Device.ConfigureStreamMode(this, DeviceStreamMode.Dual);
        }

        public override bool IsCameraCanSpeak
        {
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Same construction as the other model classes, for Cynix_SD1018DN_MPX1_3, which CheckDevice
    /// also selects for unknown board ids.
    /// </summary>
    [Serializable]
    public class NvIP_SD1018DN_MPX1_3 : CynixDevice
    {
        /// <summary>
        /// CynixADP
        /// </summary>
        public NvIP_SD1018DN_MPX1_3()
            : base(null, 2, DeviceType.Cynix_SD1018DN_MPX1_3)
        {
            Type = DeviceType.Cynix_SD1018DN_MPX1_3;
            Name = DeviceTypeSupported.Dictionary[DeviceType.Cynix_SD1018DN_MPX1_3];

            // DIO

            CreateDIO(2, 2);
            Device.ConfigureStreamMode(this, DeviceStreamMode.Dual);
        }

        public override bool IsCameraCanSpeak
        {
            get
            {
                return true;
            }
        }
    }
    #endregion
}
