/*
 * Implements the RC4 stream cipher. Encrypt builds a 256-entry permutation from the key, then XORs
 * each source byte with the generated keystream. Running it again with the same key restores the
 * input, which is why Decrypt just calls it. The string helpers wrap it: UTF-8 to Base64 one way,
 * Base64 to UTF-8 the other, using DefaultKey when no key is given.
 */
using System;
using System.Text;

namespace Quasaren.Common.Crypt
{
    public class RC4
    {
        static readonly string DefaultKey = "<rc4-default-key>";
        /// <summary>
        /// Takes only the first UTF-8 byte of a character, so a non-ASCII key character contributes
        /// just its lead byte.
        /// </summary>
        static int ord(char ch) { return Encoding.UTF8.GetBytes(ch.ToString())[0]; }
        static string ByteArrayToString(byte[] ba)
        {
            return BitConverter.ToString(ba).Replace("-", "");
        }
        /// <summary>
        /// Expects an even-length hex string; for example, "0AFF" becomes {0x0A, 0xFF}.
        /// </summary>
        static byte[] StringToByteArray(string hex)
        {
            int numberChars = hex.Length;
            byte[] bytes = new byte[numberChars / 2];
            for (int i = 0; i < numberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// The key must be non-empty because its length is used as a modulus, and lenght must not
        /// exceed either array. Each source byte is read before the destination byte at the same
        /// index is written, so both can be the same array. Returns the number of bytes processed.
        /// </summary>
        public static int Encrypt(string pwd, byte[] source, byte[] destinetion, int lenght)
        {
            int i, j, k, t, tmp;
            int lenght_key = pwd.Length;
            int source_len = lenght;
            int[] key = new int[0x100], box = new int[0x100];
            for (i = 0; i < 0x100; i++)
            {
                key[i] = ord(pwd[i % lenght_key]);
                box[i] = i;
            }
            for (j = i = 0; i < 0x100; i++)
            {
                j = (j + box[i] + key[i]) % 0x100;
                tmp = box[i];
                box[i] = box[j];
                box[j] = tmp;
            }
            for (k = j = i = 0; i < source_len; i++)
            {
                k = (k + 1) % 0x100;
                j = (j + box[k]) % 0x100;
                tmp = box[k];
                box[k] = box[j];
                box[j] = tmp;
                t = box[(box[k] + box[j]) % 0x100];
                destinetion[i] = (byte)(source[i] ^ t);
            }

            return i;
        }

        public static int Decrypt(string pwd, byte[] source, byte[] destinetion, int lenght)
        {
            return Encrypt(pwd, source, destinetion, lenght);
        }

        public static string EncryptToBase64(string data)
        {
            return EncryptToBase64(DefaultKey, data); 
        }

        public static string DecryptFromBase64(string data)
        {
            return EncryptToBase64(DefaultKey, data, true);
        }

        /// <summary>
        /// With isBase64 the data is Base64-decoded, deciphered and returned as UTF-8 text.
        /// Otherwise UTF-8 text is enciphered and returned as Base64, so the two modes undo each
        /// other for the same key.
        /// </summary>
        public static string EncryptToBase64(string pwd, string data, bool isBase64 = false)
        {
            byte[] bytes;
            if (isBase64)
                bytes = Convert.FromBase64String(data);
            else
                bytes = Encoding.UTF8.GetBytes(data);

            byte[] result = new byte[bytes.Length];
            RC4.Encrypt(pwd, bytes, result, result.Length);

            if(isBase64)
                return Encoding.UTF8.GetString(result);
            else
                return Convert.ToBase64String(result);
        }

 
        public static string DecryptFromBase64(string pwd, string data)
        {
            return EncryptToBase64(pwd, data, true);
        }
    }
}
