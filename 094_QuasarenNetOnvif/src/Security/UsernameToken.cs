using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Quasaren.Net.Security
{
    /// <summary>
    /// User name and password a device (ONVIF) is logged in with.
    /// </summary>
    public class UsernameInfo
    {
        public UsernameInfo(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; }
        public string Password { get; }
    }

    /// <summary>
    /// Gives the credentials the device's clock (OnvifClient is one).
    /// </summary>
    public interface ITimeProvider
    {
    }

    /// <summary>
    /// The login an ONVIF client applies to its service endpoints.
    /// </summary>
    public class UsernameClientCredentials
    {
        public UsernameClientCredentials(UsernameInfo usernameInfo, ITimeProvider timeProvider)
        {
            UsernameInfo = usernameInfo;
        }

        public UsernameInfo UsernameInfo { get; }
    }

    /// <summary>
    /// WS-Security UsernameToken (username token profile 1.0) with a password digest:
    /// Base64(SHA-1(nonce + created + password)). Created is the device's time (now in UTC plus the
    /// offset of its clock), so a device that checks the token's age accepts it.
    /// </summary>
    public class UsernameToken
    {
        private readonly byte[] _nonce = new byte[16];
        private readonly string _created;

        public UsernameToken(UsernameInfo usernameInfo, TimeSpan timeOffset)
        {
            UsernameInfo = usernameInfo;
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(_nonce);
            _created = DateTime.UtcNow.Add(timeOffset).ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
        }

        public UsernameInfo UsernameInfo { get; }

        public string GetCreatedAsString()
        {
            return _created;
        }

        public string GetNonceAsBase64()
        {
            return Convert.ToBase64String(_nonce);
        }

        public string GetPasswordDigestAsBase64()
        {
            byte[] created = Encoding.UTF8.GetBytes(_created);
            byte[] password = Encoding.UTF8.GetBytes(UsernameInfo.Password ?? "");
            byte[] input = new byte[_nonce.Length + created.Length + password.Length];
            Buffer.BlockCopy(_nonce, 0, input, 0, _nonce.Length);
            Buffer.BlockCopy(created, 0, input, _nonce.Length, created.Length);
            Buffer.BlockCopy(password, 0, input, _nonce.Length + created.Length, password.Length);
            using (var sha1 = SHA1.Create())
                return Convert.ToBase64String(sha1.ComputeHash(input));
        }
    }
}
