/*
 * Hashes a password with MD5 over its Encoding.Default bytes and returns the 16-byte digest as
 * uppercase hex pairs joined by dashes, 47 characters in all.
 */
using System;
using System.Security.Cryptography;

namespace Quasaren.Common.Crypt
{
    public class N_MD5
    {
        public static string EncodePassword(string originalPassword)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            x.Initialize();
            var data = System.Text.Encoding.Default.GetBytes(originalPassword);
            
            return BitConverter.ToString(x.ComputeHash(data));
        }
    }
}
