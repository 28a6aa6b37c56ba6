using System;
using System.Security.Cryptography;
using System.Text;

namespace Seldelor.Utilities.Security.Encryption
{
    /// <summary>
    /// Turns a text into a printable code bound to a key and a salt, the same code for the same
    /// text each time: AES with a key and an IV derived from them, written as Base64.
    /// </summary>
    public class Transformer
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public Transformer(string key, string salt)
        {
            using (var sha = SHA256.Create())
                this.key = sha.ComputeHash(Encoding.UTF8.GetBytes(key + salt));
            using (var md5 = MD5.Create())
                iv = md5.ComputeHash(Encoding.UTF8.GetBytes(salt + key));
        }

        public string Encode(string text)
        {
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(key, iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
