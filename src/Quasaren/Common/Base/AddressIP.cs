/*
 * Holds a network endpoint as four IPv4 octets in an int array, plus a scheme, port, optional host
 * name and path, and converts it to and from URL text, a packed long and IPAddress. URL text comes
 * in through Parse, reached from the constructor, SetAddress, the URL setter or Create. A host
 * name there goes through the Domain setter, which runs a DNS lookup and overwrites the octets
 * with the first IPv4 result or with 0.0.0.0. ToString rebuilds the URL and is what the URL
 * property returns. XML serialization skips every other property, so the object round-trips
 * through that text. Equality and ordering look only at the octets.
 */
using Quasaren.Common.QuasarenLogger;
using System;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace Quasaren.Common.Base
{
    [Serializable]
    public class AddressIP
    {
        /// <summary>
        /// Selectors for GetPartAddres. A to D and Address reuse the numeric values of Addr0 to
        /// Addr3 and Type, so the switch there answers them through the same cases, and Address
        /// yields the scheme.
        /// </summary>
        public enum EFields
        {
            Type,
            Addr0,
            Addr1,
            Addr2,
            Addr3,
            Port,

            // Names of the property grid's rows (AddressIPPropertyTab)
            A = Addr0,
            B = Addr1,
            C = Addr2,
            D = Addr3,
            Address = Type
        }

        private string domain;
        private int port;
        /// <summary>
        /// Octets in dotted order, index 0 first. SetAddress and FromLong store only byte-range
        /// values, and GetIP casts each entry to byte.
        /// </summary>
        int[] addr = new int[4];
        /// <summary>
        /// ToString strips any "://" from the scheme and leaves out the prefix when the scheme is
        /// empty, as it is by default.
        /// </summary>
        private string typeUrl = "";
        private string path;

        public AddressIP()
        {
        }

        public AddressIP(string url)
        {
            SetAddress(url);
        }
        public AddressIP(long adr)
        {
            FromLong(adr);
        }

        public AddressIP(IPAddress adr)
        {
            SetAddress(adr);
        }

        /// <summary>
        /// Returns null only when Parse rejects the text, which happens just for null, empty or
        /// whitespace input. A host name in the text triggers a synchronous DNS lookup through the
        /// Domain setter.
        /// </summary>
        public static AddressIP Create(string url)
        {
            AddressIP address = new AddressIP();
            if (address.Parse(url))
                return address;
            else
                return null;
        }

        [XmlIgnore]
        public string Domain
        {
            get { return domain; }
            // Every assignment resolves the name at once, even an unchanged one. Port, scheme and
            // path are left as they were.
            set
            {
                domain = value;
                ResolveIP();
            }
        }

        [XmlIgnore]
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// Hands out the live array, so writes through it change this instance. The setter replaces
        /// the array, and keeping it at four entries, which ToString and the other members index,
        /// is up to the caller.
        /// </summary>
        [XmlIgnore]
        public int[] AddrTbl
        {
            get { return addr; }
            set { addr = value; }
        }

        [XmlIgnore]
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        [XmlIgnore]
        public string TypeUrl
        {
            get { return typeUrl; }
            set { typeUrl = value; }
        }

        /// <summary>
        /// The only property XML serialization writes. Reading gives ToString and writing runs
        /// Parse, so a deserialized host name is resolved again, and an empty address serializes as
        /// "", which Parse rejects without changing anything.
        /// </summary>
        public string URL
        {
            get
            {
                return this.ToString();
            }
            set
            {
                Parse(value);
            }
        }

        //------------------------------------------------------------------------------
        public bool SetAddress(string url)
        {
            return Parse(url);
        }

        //------------------------------------------------------------------------------
        bool SetAddress(string urlType, int part0, int part1, int part2, int part3, int port)
        {
            // Each part is cast to byte, which in the default unchecked context keeps only the low
            // eight bits, so 300 becomes 44. The result is always true.
            typeUrl = urlType;
            addr[0] = (byte)(part0);
            addr[1] = (byte)(part1);
            addr[2] = (byte)(part2);
            addr[3] = (byte)(part3);
            this.port = port;
            return true;
        }

        //------------------------------------------------------------------------------
        bool SetAddress(byte[] array)
        {
            // Copies the first four bytes into the int octets, widening each one. A shorter array
            // makes Array.Copy throw. Scheme, port and domain stay as they were.
            Array.Copy(array, addr, 4);
            return true;
        }

        //------------------------------------------------------------------------------
        public bool SetAddress(IPAddress adr)
        {
            // Keeps the current scheme and port and takes the first four bytes of the address. For
            // an IPv6 address these are the leading four of its sixteen.
            byte[] a = adr.GetAddressBytes();
            return SetAddress(typeUrl, a[0], a[1], a[2], a[3], port);
        }

        //------------------------------------------------------------------------------
        public bool SetAddress(IPAddress adr, int port)
        {
            // The port is stored first because the one-argument overload passes the current port
            // on to the private setter.
            this.port = port;
            return SetAddress(adr);
        }

        //------------------------------------------------------------------------------
        public bool CopyFrom(AddressIP adr)
        {
            // Copies the octets into this instance's own array and writes the domain field
            // directly, so, unlike setting Domain, no DNS lookup runs. Returns false only for
            // null.
            if (adr == null)
                return false;
            Array.Copy(adr.AddrTbl, this.addr, adr.addr.Length);

            port = adr.Port;
            domain = adr.Domain;
            typeUrl = adr.TypeUrl;
            path = adr.Path;
            return true;
        }

        /// <summary>
        /// Host part only: the domain name when one is set, otherwise the dotted octets, with no
        /// scheme, port or path.
        /// </summary>
        public string GetAddress()
        {
            return Domain != null && Domain != "" ? Domain :
                "" + addr[0] + "." + addr[1] + "." + addr[2] + "." + addr[3];
        }

        //------------------------------------------------------------------------------
        public string  ToStringNoTypeUrl()
        {
            StringBuilder sb = new StringBuilder();
            if (domain != null && domain != "")
                sb.Append(string.Format("{0}", domain));
            else
                sb.Append(string.Format("{0}.{1}.{2}.{3}",
                    addr[0],
                    addr[1],
                    addr[2],
                    addr[3]));
            if (port > 0)
                sb.Append(string.Format(":{0}", port));
            if (!string.IsNullOrEmpty(path))
            {
                // A slash is added only when the path lacks one, so "cam" and "/cam" both render
                // as "/cam".
                if (path[0] != '/')
                    sb.Append("/");
                sb.Append(path);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Compares the stored scheme exactly and case-sensitively, so a scheme such as "RTSP"
        /// keeps its port in ToString output.
        /// </summary>
        private bool IsDefaultPort()
        {
            if (TypeUrl == "rtsp" && Port == 554)
                return true;
            else if (TypeUrl == "http" && Port == 80)
                return true;
            else if (TypeUrl == "https" && Port == 443)
                return true;
            return false;
        }

        //------------------------------------------------------------------------------
        public bool IsEmpty()
        {
            // True when all octets and the port are zero. A failed lookup zeroes the octets, so a
            // named host that did not resolve and has no port also counts as empty.
            return (addr[0] + addr[1] + addr[2] + addr[3] + port == 0);
        }

        //------------------------------------------------------------------------------
        public override string ToString()
        {
            // Like ToStringNoTypeUrl, but prefixed with the scheme and leaving out the port when
            // it is that scheme's default.
            StringBuilder sb = new StringBuilder();
            // An empty address yields "" whatever its scheme, domain or path.
            if (IsEmpty())
                return "";
                
            if (!string.IsNullOrEmpty(typeUrl))
                sb.Append(string.Format("{0}://", typeUrl.Replace("://","")));
            if (domain != null && domain != "")
                sb.Append(string.Format("{0}", domain));
            else
                sb.Append(string.Format("{0}.{1}.{2}.{3}",
                    addr[0],
                    addr[1],
                    addr[2],
                    addr[3]));
            if (port > 0 && !IsDefaultPort())
                sb.Append(string.Format(":{0}", port));
            if (!string.IsNullOrEmpty(path))
            {
                if (path[0] != '/')
                    sb.Append("/");
                sb.Append(path);
            }
            return sb.ToString();
        }

        //------------------------------------------------------------------------------
        public long ToLong()
        {
            long longAdr = 0;
            for (int i = 0; i < 4; i++)
            {
                longAdr >>= 8;
                longAdr |= ((long)AddrTbl[i] << 24);
            }
            return longAdr;
        }
        //------------------------------------------------------------------------------
        protected void FromLong(long adr)
        {
            // Takes the low byte for addr[0] and shifts right for each next octet, so bits above
            // 31 are ignored. Scheme, port and domain are not touched.
            long nAdr = adr;
            for (int i = 0; i < 4; i++)
            {
                AddrTbl[i] = (byte)(255 & nAdr);
                nAdr >>= 8;
            }
        }

        //------------------------------------------------------------------------------
        public object GetPartAddres(EFields part)
        {
            // Returns boxed values: the scheme string, an int octet or the port. Every declared
            // member maps to a case, so null comes back only for a value outside them.
            switch (part)
            {
                case EFields.Type:
                    return typeUrl;
                case EFields.Addr0:
                    return this.addr[0];
                case EFields.Addr1:
                    return this.addr[1];
                case EFields.Addr2:
                    return this.addr[2];
                case EFields.Addr3:
                    return this.addr[3];
                case EFields.Port:
                    return this.port;
                default:
                    break;
            }
            return null;
        }

        //------------------------------------------------------------------------------
        public AddressIP Clone()
        {
            // Builds a separate octet array and sets the domain field directly. Cloning therefore
            // never triggers a DNS lookup, and later octet edits on either copy leave the other
            // alone.
            AddressIP newIp = new AddressIP();
            for (int i = 0; i < addr.Length; i++)
                newIp.AddrTbl[i] = this.addr[i];

            newIp.TypeUrl = typeUrl;
            newIp.Port = Port;
            newIp.domain = domain;
            newIp.path = Path;
            return newIp;
        }

        //------------------------------------------------------------------------------
        bool Parse(string url)
        {
            // Returns false only for null, empty or whitespace text. Otherwise port, scheme and
            // path are always overwritten with what UrlParser returned, and the host is taken as
            // an IP address if it parses as one, else as a name.
            if (string.IsNullOrWhiteSpace(url))
                return false;

            ParsedUrl pu = UrlParser.Parse(url);
            if (IPAddress.TryParse(pu.Ip, out var ipv4Address))
            {
                // MapToIPv4 turns an IPv4-mapped IPv6 host into its IPv4 form; a plain IPv4
                // address comes through unchanged.
                Array.Copy(ipv4Address.MapToIPv4().GetAddressBytes(), addr, 4);
            }
            else
            {
                // Going through the property rather than the field makes the name resolve right
                // away.
                Domain = pu.Ip;
            }
            Port = pu.Port;
            TypeUrl = pu.Scheme;
            Path = pu.Path;
            return true;
        }

        //------------------------------------------------------------------------------
        public IPAddress GetIP()
        {
            // When a domain is set, it is resolved again on every call before the result is built.
            // The call therefore waits on DNS and may change the octets as a side effect.
            if (!string.IsNullOrEmpty(Domain))
                ResolveIP();
            return new IPAddress(new Byte[] { 
                (byte)addr[0], 
                (byte)addr[1], 
                (byte)addr[2], 
                (byte)addr[3] });
            
        }
        //------------------------------------------------------------------------------
        public bool ResolveIP()
        {
            // Any lookup exception, including the one for a null name, is swallowed and handled
            // like an empty result.
            System.Net.IPHostEntry hostEntry = null;
            try
            {
                hostEntry = System.Net.Dns.GetHostEntry(domain);
            }
            catch (Exception)
            {
            }            
            
            if (hostEntry != null)
            {
                foreach (IPAddress ip in hostEntry.AddressList)
                {
                    // The first IPv4 entry wins; IPv6 entries are skipped.
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        SetAddress(ip.GetAddressBytes());
                        return true;
                    }
                }
            }
            
            this.SetAddress(new Byte[] { 0, 0, 0, 0 });
            return false;
        }

        //------------------------------------------------------------------------------
        public override bool Equals(object obj)
        {
            AddressIP ip = obj as AddressIP;
            if (ip != null)
            {
                for (int i = 0; i < addr.Length; i++)
                {
                    if (addr[i] != ip.addr[i])
                        return false;
                }
                return true;
            }
            return false;
        }



        //------------------------------------------------------------------------------
        public bool IsHigerOrEqualsFromParam(AddressIP ip)
        {
            if (ip != null)
            {
                for (int i = 0; i < addr.Length; i++)
                {
                    if (addr[i] < ip.addr[i])
                        return false;
                    else
                        if (addr[i] > ip.addr[i])
                            return true;
                }
                return true;
            }
            return false;
        }
    }

    //------------------------------------------------------------------------------
    public class AddressIPEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the same AddressIP instance the caller passed in, so handlers see later changes to
        /// it.
        /// </summary>
        protected AddressIP address;

        public AddressIPEventArgs(AddressIP adr)
        {
            address = adr;
        }

        public AddressIP Address
        {
            get { return address; }
        }
    }
}
