using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Quasaren.Common
{
    /// <summary>
    /// AES encryption of configuration files for ConfigurationStorage. Encrypt writes a random IV
    /// first and hands back a stream that encrypts into the file; Decrypt reads the IV back and
    /// hands back a stream that decrypts the rest. Closing the returned stream closes the file.
    /// </summary>
    public class ConfigEncryption
    {
        static readonly string DefaultKey = "<config-default-key>";
        private readonly byte[] _key;

        public ConfigEncryption()
        {
            using (var sha = SHA256.Create())
            {
                _key = sha.ComputeHash(Encoding.UTF8.GetBytes(DefaultKey));
            }
        }

        public Stream Encrypt(Stream output)
        {
            var aes = Aes.Create();
            aes.Key = _key;
            aes.GenerateIV();
            output.Write(aes.IV, 0, aes.IV.Length);
            return new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
        }

        public Stream Decrypt(Stream input)
        {
            var aes = Aes.Create();
            aes.Key = _key;
            var iv = new byte[aes.BlockSize / 8];
            if (input.Read(iv, 0, iv.Length) != iv.Length)
            {
                throw new CryptographicException("Encrypted configuration is too short");
            }
            aes.IV = iv;
            return new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
        }
    }
}
