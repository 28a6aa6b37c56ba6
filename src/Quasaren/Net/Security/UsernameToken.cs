using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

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
    /// offset of its clock), so a device that checks the token's age accepts it. A channel keeps one
    /// token, and every request gets a fresh nonce and created time: GetCreatedAsString starts them,
    /// and the digest and nonce read on the same thread belong to them, so concurrent requests of one
    /// channel don't mix their parts.
    /// </summary>
    public class UsernameToken
    {
        private readonly TimeSpan _timeOffset;
        private readonly ThreadLocal<Tuple<byte[], string>> _current = new ThreadLocal<Tuple<byte[], string>>();

        public UsernameToken(UsernameInfo usernameInfo, TimeSpan timeOffset)
        {
            UsernameInfo = usernameInfo;
            _timeOffset = timeOffset;
        }

        public UsernameInfo UsernameInfo { get; }

        public string GetCreatedAsString()
        {
            byte[] nonce = new byte[16];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(nonce);
            string created = DateTime.UtcNow.Add(_timeOffset).ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
            _current.Value = Tuple.Create(nonce, created);
            return created;
        }

        public string GetNonceAsBase64()
        {
            return Convert.ToBase64String(Current.Item1);
        }

        public string GetPasswordDigestAsBase64()
        {
            byte[] nonce = Current.Item1;
            byte[] created = Encoding.UTF8.GetBytes(Current.Item2);
            byte[] password = Encoding.UTF8.GetBytes(UsernameInfo.Password ?? "");
            byte[] input = new byte[nonce.Length + created.Length + password.Length];
            Buffer.BlockCopy(nonce, 0, input, 0, nonce.Length);
            Buffer.BlockCopy(created, 0, input, nonce.Length, created.Length);
            Buffer.BlockCopy(password, 0, input, nonce.Length + created.Length, password.Length);
            using (var sha1 = SHA1.Create())
                return Convert.ToBase64String(sha1.ComputeHash(input));
        }

        private Tuple<byte[], string> Current
        {
            get
            {
                if (_current.Value == null)
                    GetCreatedAsString();
                return _current.Value;
            }
        }
    }
}
