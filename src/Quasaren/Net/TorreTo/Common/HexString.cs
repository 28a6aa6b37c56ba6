using System;
using System.Text;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Hex text of byte buffers, as SDP fmtp values carry them (profile-level-id, config).
    /// </summary>
    public static class HexString
    {
        /// <summary>
        /// Two upper-case digits per byte; null gives an empty string.
        /// </summary>
        public static string BytesToHexString(byte[] bytes)
        {
            if (bytes == null)
                return "";
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Reads pairs of hex digits; an odd last digit is ignored.
        /// </summary>
        public static byte[] HexStringToBytes(string hex)
        {
            if (hex == null)
                return new byte[0];
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
