using System;
using System.Text;
using System.Runtime.InteropServices;

using Quasaren.Common.Static;


using System.Net.Sockets;
using System.Threading;

namespace Quasaren.Devices.Nvr5k
{
    public static class Utils
    {
        public const int STREAMREAD_TIMEOUT = 5000;

        /// <summary>
        /// Copies bytes into a struct of type T, starting at offset. Returns default(T) when fewer
        /// bytes remain than the struct needs, so callers must tell that result apart from real
        /// data.
        /// </summary>
        public static T ByteArrayToStruct<T>(this byte[] array, int offset = 0)
        {
            byte[] buff = array;
            // A nonzero offset copies the tail to a new array so that the pinned address points at
            // the struct's first byte.
            if (offset > 0) // copy elements to new array
            {
                buff = new byte[array.Length - offset];
                Array.Copy(array, offset, buff, 0, buff.Length);
            }

            if (Marshal.SizeOf(typeof(T)) > buff.Length)
                return default(T);


            // The buffer is pinned so the garbage collector cannot move it while its address is
            // being read.
            GCHandle handle = GCHandle.Alloc(buff, GCHandleType.Pinned);
            T ret = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();

            return ret;
        }

        public static void LogOutput(object text) { ; }

        /// <summary>
        /// Serialises a struct to bytes in its marshalled layout; the unmanaged buffer is freed
        /// before returning.
        /// </summary>
        public static byte[] StructureToByteArray(object obj)
        {
            
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[len];
            IntPtr ptweent = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(obj, ptweent, true);
            Marshal.Copy(ptweent, arr, 0, len);
            Marshal.FreeHGlobal(ptweent);
            return arr;
        }

        /// <summary>
        /// Overwrites obj with a struct read from the front of bytearray. Marshal.Copy throws when
        /// bytearray is shorter than the struct.
        /// </summary>
        public static void ByteArrayToStructure(byte[] bytearray, ref object obj)
        {
            int len= Marshal.SizeOf(obj);
            IntPtr ptweent = Marshal.AllocHGlobal(len);
            Marshal.Copy(bytearray, 0, ptweent, len);
            obj=Marshal.PtrToStructure(ptweent, obj.GetType());
            Marshal.FreeHGlobal(ptweent);
        }

        /// <summary>
        /// Fourteen-digit form with no separators, as used by the BTM and ETM attributes; for
        /// example 2024-03-05 14:07:09 becomes 20240305140709.
        /// </summary>
        public static string TimeToString(DateTime time)            // YYYYMMDDHHMMSS
        {
            return time.ToString("yyyyMMddHHmmss");
        }

        public static string TimeToStringDisplay(DateTime time)            // YYYY-MM-DD HH:MM:SS.FFF
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }


        /// <summary>
        /// Reads exactly size bytes into buffer at offset. Returns false if the stream cannot be
        /// read or if no byte arrives for timeout milliseconds.
        /// </summary>
        public static bool ReadData(NetworkStream stream, byte[] buffer, int offset, int size, int timeout = 1000)
        {
            int bytes = 0;
            DateTime time = DateTime.Now;
            while (bytes < size)
            {
                if (stream == null || !stream.CanRead)
                    return false;

                int ret = stream.Read(buffer, bytes + offset, size - bytes);
                bytes += ret;

                // A zero-byte read leads to a short sleep and a retry until the timeout runs out.
                // The timer starts once before the loop and is not reset when data arrives.
                if (ret == 0)
                {
                    // Time.IsTimeout takes seconds, so the millisecond timeout is divided by 1000.
                    if (Time.IsTimeout(timeout/1000d, time))
                        return false;

                    Thread.Sleep(1);
                }
            }
            return true;
        }

        public static byte[] GetBytes(this string str)
        {
            var encoding = System.Text.Encoding.ASCII;
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Returns the first interface's address as colon-separated hex, and a zero address when
        /// there are no interfaces.
        /// </summary>
        public static string GetMACAddress()
        {
            var networkInterfaces=System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            if (networkInterfaces != null)
            {
                foreach (var nic in networkInterfaces)
                {
                    return BitConverter.ToString(nic.GetPhysicalAddress().GetAddressBytes()).Replace('-', ':');
                }
            }
            return "00:00:00:00:00:00";
        }

        /// <summary>
        /// Converts seconds and microseconds since 1970-01-01 to a DateTime; for example 86400 and
        /// 500000 give 1970-01-02 00:00:00.5. An out-of-range value gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetTime(int timeSeconds, int timeMicro = 0)
        {
            try
            {
                // Dividing by 1000 turns microseconds into ticks; 500000 µs times 10000 over 1000
                // is 5,000,000 ticks, which is 0.5 s.
                TimeSpan ts = TimeSpan.FromTicks(timeSeconds*TimeSpan.TicksPerSecond + timeMicro*TimeSpan.TicksPerMillisecond/1000);
                return new DateTime(1970, 1, 1, 0, 0, 0, 0).Add(ts);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }

        }


    }

}
