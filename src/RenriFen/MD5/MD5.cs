/*
 * Hashes an ASCII string by passing its bytes and a one-byte id to a native routine in
 * MD5Library.dll. The routine writes 16 bytes into a buffer the caller allocates, and LoginRequest
 * uses GetMD5Hash to fill its password field.
 */
namespace RenriFen.MD5
{
    using System.Text;
    using System.Runtime.InteropServices;

    public static class MD5
    {
        [DllImport("MD5Library.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        private static extern int MD5_enc(byte id, byte[] pwd, byte pwdlen, byte[] hash);

        public static byte[] GetMD5HashForUser(byte md5Id, string user)
        {
            // Encoding.ASCII turns any character outside ASCII into '?' before hashing.
            byte[] pwd = Encoding.ASCII.GetBytes(user);
            byte[] hash = new byte[16];
            MD5_enc(md5Id, pwd, (byte)pwd.Length, hash);

            return hash;
        }

        public static byte[] GetMD5Hash(byte md5Id, string password)
        {
            byte[] pwd = Encoding.ASCII.GetBytes(password);
            byte[] hash = new byte[16];
            MD5_enc(md5Id, pwd, (byte)pwd.Length, hash);

            return hash;
        }
    }
}
