/*
 * Models an RTSP Authorization header for the Basic and Digest schemes. A client fills it from a
 * server's WWW-Authenticate challenge and the request line, and ToString then computes the
 * response through GenerateResponse. Parse goes the other way, reading an incoming header into the
 * scheme, credentials and digest fields. ToString recomputes the response from the stored fields,
 * so a parsed Response value is never written back.
 */
using System;
using System.Text;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFAuthorization: BaseHeader {

        private AuthenticationType authType;

        private String method;

        private String nonce;

        private String password;

        private String realm;

        private String response;

        private String uri;
        
        private String username;

        /// <summary>
        /// Copies scheme, nonce and realm from the challenge, and the method name and URL path from
        /// the request line, so the request line must be complete first; wwwHeader, requestHeader
        /// and its RequestURL are all dereferenced and must be non-null.
        /// </summary>
        public HFAuthorization(HFWwwAuth wwwHeader, HFRequest requestHeader,
                                   String username, String password )
            {

            this.Username = username;
            this.Password = password;
            this.AuthenticationType = wwwHeader.AuthenticationType;
            this.URI = requestHeader.RequestURL.Path;
            this.Nonce = wwwHeader.Nonce;
            this.Realm = wwwHeader.Realm;
            this.Method = requestHeader.MethodName;
        }
        
        /// <summary>
        /// Parse a message
        /// </summary>
        public HFAuthorization()
        {
            // BaseMessage.ParseHeader builds this header with Activator.CreateInstance, which
            // needs this parameterless constructor.
            HeaderType = HeaderFieldTypes.Authorization;
        }


        /// <summary>
        /// Returns the authentication type (BASIC or DIGEST)
        /// </summary>
        public AuthenticationType AuthenticationType
        {
            get
            {
                return authType;
            }
            set
            {
                authType = value;
            }
        }

        /// <summary>
        /// Get/Set Method name
        /// </summary>
        public String Method
        {
            get
            {
                return method;
            }
            set
            {
                method = value;
            }
        }

        /// <summary>
        /// Get/Set Noce value
        /// </summary>
        public String Nonce
        {
            get
            {
                return nonce;
            }
            set
            {
                nonce = value;
            }
        }

        /// <summary>
        /// Get/Set Password
        /// </summary>
        public String Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Get/Set the realm
        /// </summary>
        public String Realm
        {
            get
            {
                // A null or empty realm reads as "/", and that is the value GenerateResponse
                // hashes and ToString quotes.
                if (String.IsNullOrEmpty(realm))
                    return "/";
                else
                    return realm;
            }
            set
            {
                realm = value;
            }
        }

        /// <summary>
        /// Get/Set response
        /// 
        /// </summary>
        public String Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }

        /// <summary>
        /// Get/Set URI
        /// </summary>
        public String URI
        {
            get
            {
                return uri;
            }
            set
            {
                uri = value;
            }
        }

        /// <summary>
        /// Get/Set Usename
        /// </summary>
        public String Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        /// <summary>
        /// Generate authentication Response
        /// </summary>
        /// <returns></returns>
        public String GenerateResponse()
        {
            // Basic returns the base64 of "username:password"; every other scheme, UNKNOWN
            // included, takes the digest path.
            if (this.AuthenticationType == AuthenticationType.BASIC)
            {
                return ParserHelper.EncodeTo64(String.Format("{0}:{1}", this.Username, this.Password));
            }
            else
            {
                // Digest computes MD5hex(MD5hex(user:realm:password):nonce:MD5hex(method:uri));
                // for user u, an empty realm and password p, the inner hash covers "u:/:p",
                // because Realm falls back to "/".
                String hash = String.Format("{0}:{1}:{2}",
                        this.Username, this.Realm, this.Password);
                String hash2 = String.Format("{0}:{1}",
                       this.Method, this.URI);
                return ParserHelper.ToMD5Hex(String.Format("{0}:{1}:{2}",
                    ParserHelper.ToMD5Hex(hash),
                    this.Nonce,
                    ParserHelper.ToMD5Hex(hash2)));
            }
        }


        /// <summary>
        /// Parse an athorization header string
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public override bool Parse(string line)
        {
            // The line is flattened to one row and trimmed; then the first space-delimited token
            // chooses the scheme, compared in upper case so that Digest and DIGEST both match.
            String stripped = ParserHelper.StripStringFromTerminationCharacters(line);

            stripped = stripped.Trim();
            int pos = 0;
            // first find the authentication Type
            String authenticationString = ParserHelper.NextStringByToken(stripped, ref pos, " ");
            switch (authenticationString.ToUpper(ParserHelper.CultureUS))
            {
                case "BASIC":
                    authType = AuthenticationType.BASIC;
                    break;
                case "DIGEST":
                    authType = AuthenticationType.DIGEST;
                    break;
                default:
                    // For an unknown scheme Parse returns false, and BaseMessage.ParseHeader then
                    // keeps no header object for the line.
                    authType = AuthenticationType.UNKNOWN;
                    return false;
            }

            if (this.AuthenticationType == AuthenticationType.BASIC)
            {
                // For Basic the rest of the line is the base64 credential; its decoded text splits
                // at the first colon into username and password.
                response = ParserHelper.NextStringByToken(stripped, ref pos, Environment.NewLine);
                String unScrambled = ParserHelper.DecodeFrom64(response);
                int pos2 = 0;
                username = ParserHelper.NextStringByToken(unScrambled, ref pos2, ":");
                password = ParserHelper.NextStringByToken(unScrambled, ref pos2, Environment.NewLine);
                return true;
            }
            else
            {
                // else we have a digest authentication
                pos = 0;
                // Each digest parameter lookup restarts at position 0, so realm, nonce and uri may
                // come in any order; TrimBy then strips the surrounding double quotes.
                Realm = ParserHelper.FindKeyValue(stripped, ref pos, "realm", ",");
                if (Realm == null)
                {
                    return false;
                }
                Realm = ParserHelper.TrimBy(Realm, "\"");

                pos = 0;
                // A missing nonce, uri, username or response makes Parse return false, and the
                // fields already found stay set.
                Nonce = ParserHelper.FindKeyValue(stripped, ref pos, "nonce", ",");
                if (Nonce == null)
                {
                    return false;
                }
                Nonce = ParserHelper.TrimBy(Nonce, "\"");

                pos = 0;
                URI = ParserHelper.FindKeyValue(stripped, ref pos, "uri", ",");
                if (URI == null)
                {
                    return false;
                }
                URI = ParserHelper.TrimBy(URI, "\"");
                // Username and response are also searched from the start of the line, so their
                // position in the header does not matter.
                pos = 0;
                Username = ParserHelper.FindKeyValue(stripped, ref pos, "username", ",");
                if (Username == null)
                {
                    return false;
                }
                Username = ParserHelper.TrimBy(Username, "\"");
                pos = 0;
                Response = ParserHelper.FindKeyValue(stripped, ref pos, "response", ",");
                if (Response == null)
                {
                    return false;
                }
                Response = ParserHelper.TrimBy(Response, "\"");
                return true;
            }
        }

        /// <summary>
        /// Create a String presentation of the object.
        /// </summary>
        /// <returns></returns>
        override public String ToString()
        {
            StringBuilder sb = new StringBuilder("Authorization: ");
            if (this.AuthenticationType == AuthenticationType.BASIC)
            {
                // Basic writes the scheme and the base64 credentials, for example "Authorization:
                // Basic " followed by the encoding of "u:p" and CRLF.
                sb.AppendFormat("{0} {1}{2}", "Basic",
                    GenerateResponse(), ParserHelper.CarriageReturnLineFeed);
                return sb.ToString();
            }
            else
            {
                // Digest values are quoted with ParserHelper.Quote and separated by comma and
                // space; because the response is recomputed here, Username, Password, Realm,
                // Nonce, URI and Method must all be set first, Password included, though it is
                // never written out.
                sb.AppendFormat("{0} ", "Digest");
                sb.AppendFormat("username={0}, ", ParserHelper.Quote(Username));
                sb.AppendFormat("realm={0}, ", ParserHelper.Quote(Realm));
                sb.AppendFormat("nonce={0}, ", ParserHelper.Quote(Nonce));
                sb.AppendFormat("uri={0}, ", ParserHelper.Quote(URI));
                sb.AppendFormat("response={0}", ParserHelper.Quote(GenerateResponse()));
                sb.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
                return sb.ToString();
            }
        }
    }
}
