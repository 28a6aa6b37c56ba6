/*
 * Holds one web client's session: its JWT, remote address and port, the OS and user agent from the
 * parsed client info, the user name from the token's unique_name claim, and the matching operator
 * id. Expiry follows the activity time. Refresh restarts a 15-minute window, Invalidate ends it at
 * once, and IsInvalidated tests it.
 */
using System;
using System.Linq;
using Seldelor.Utilities.Configurators;
using Microsoft.Extensions.DependencyInjection;
using Quasaren.Common.WebServer.Abstractions.Sessions;
using UAParser;

namespace Quasaren.Common.WebServer.Abstractions
{
    [Serializable()]
    public class WebClientSession : IWebClientSession
    {
        private readonly string _token;
        private readonly string _ip;
        private readonly int _port;
        private string _operatingSystem;
        private string _userAgent;
        [NonSerialized()]
        private readonly ClientInfo _clientInfo;
        private readonly string _userName;
        private readonly long _operatorId;
        private DateTime _requestTimeStamp;

        /// <summary>
        /// Throws ArgumentException when the token cannot be read as a JWT, so no session is
        /// created. A readable token without the claim gets the user name "unknown".
        /// </summary>
        public WebClientSession(string token, string ip, int port, ClientInfo clientInfo)
        {
            _token = token;
            _ip = ip;
            _port = port;
            _operatingSystem = clientInfo.OS.ToString();
            _userAgent = clientInfo.UA.ToString();
            _userName = GetClaimValue(_token, "unique_name");
            // The operator is the program's user of that name; an unknown name keeps id 0.
            _operatorId = Root.BaseQuasarenRoot?.UserManager?.GetUserByName(_userName)?.ID ?? 0;
            _requestTimeStamp = DateTime.UtcNow;
        }

        public string Token => _token;
        public string UserName => _userName;
        public string Ip => _ip;
        public int Port => _port;
        public long Id => _operatorId;
        public DateTime LastActivity => _requestTimeStamp;
        public string OS => _operatingSystem;
        public string UserAgent => _userAgent;
        
        public void Refresh() => _requestTimeStamp = DateTime.UtcNow;
        public void Invalidate()
        {
            // Moves the timestamp back by GetTTL minutes (900000 minutes), far beyond the
            // 15-minute window, so IsInvalidated turns true at once.
            _requestTimeStamp = DateTime.UtcNow.AddMinutes(-GetTTL);
        }

        public bool IsInvalidated
        {
            // Example: after Refresh at time T the session stays valid until T + 900000 ms (15
            // minutes). Any check after that returns true.
            get => ((_requestTimeStamp.AddMilliseconds(GetTTL) < DateTime.UtcNow));
        }

        public double GetTTL
        {
            get => 900000d; // 15 minutes
        }
        
        /// <summary>
        /// Only reads the token, without validating its signature or lifetime, and takes the first
        /// claim of the given type.
        /// </summary>
        private string GetClaimValue(string token, string claimType)
        {      
            var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();  
            if (handler.CanReadToken(token))  
            {  
                var tokenS = handler.ReadJwtToken(token);  
                var claimV = tokenS.Claims.FirstOrDefault(c => c.Type == claimType);

                return claimV?.Value ?? "unknown";
            }
            throw new ArgumentException("Invalid JWT token");
        }  
    }
}
