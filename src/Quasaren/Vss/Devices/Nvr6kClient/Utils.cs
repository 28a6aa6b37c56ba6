using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Quasaren.Common;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
    /// <summary>
    /// Helpers of the Nvr6k client: struct marshalling of the packets (through Quasaren.Common's
    /// Serialize), the text encoding of the XML payloads, and time and language conversions.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Encoding of the XML payloads, which the device declares as utf-8.
        /// </summary>
        public static readonly Encoding QuasarenEncoding = Encoding.UTF8;

        public static byte[] StructureToByteArray(this object obj)
        {
            return Serialize.StructureToByteArray(obj);
        }

        public static T ByteArrayToStruct<T>(byte[] array, int offset = 0)
        {
            return Serialize.ByteArrayToStruct<T>(array, offset);
        }

        public static bool ByteArrayToStructure(byte[] bytearray, ref object obj, bool throwOnError)
        {
            return Serialize.ByteArrayToStructure(bytearray, ref obj, throwOnError);
        }

        /// <summary>
        /// The XML document inside a reply text: from its first '&lt;' to its last '&gt;'; null when
        /// the text holds none.
        /// </summary>
        public static string GetDataXML_FromString(string data)
        {
            if (string.IsNullOrEmpty(data)) return null;
            int start = data.IndexOf('<');
            int end = data.LastIndexOf('>');
            if (start < 0 || end < start) return null;
            return data.Substring(start, end - start + 1);
        }

        public static string PtrToStringUtf8(IntPtr pointer, int length)
        {
            if (pointer == IntPtr.Zero || length <= 0) return "";
            byte[] data = new byte[length];
            Marshal.Copy(pointer, data, 0, length);
            return QuasarenEncoding.GetString(data).TrimEnd('\0');
        }

        /// <summary>
        /// Unix seconds (UTC) of the device as local time.
        /// </summary>
        public static DateTime GetTime(int unixSeconds)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixSeconds).ToLocalTime();
        }

        public static DateTime StartOfDay(DateTime day)
        {
            return day.Date;
        }

        public static DateTime EndOfDay(DateTime day)
        {
            return day.Date.AddDays(1).AddTicks(-1);
        }

        /// <summary>
        /// The device's langId for a language prefix ("en", "pl"...): the LCID of its specific
        /// culture in hex, e.g. "0x0409".
        /// </summary>
        public static string getHexLanguage(string language)
        {
            return string.Format("0x{0:X4}", CultureInfo.CreateSpecificCulture(language).LCID);
        }

        public static void WriteDebug(string text)
        {
            System.Diagnostics.Trace.WriteLine("Nvr6k: " + text);
        }
    }
}
