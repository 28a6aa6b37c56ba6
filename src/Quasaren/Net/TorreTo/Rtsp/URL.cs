/*
 * Holds an RTSP locator as scheme, host, port and path, parsed from a string or built piecewise,
 * and joins them again in ToString. Parse forces the scheme to rtsp and turns any port below 1
 * into 554, the same values the empty constructor sets. The Path setter strips leading slashes, so
 * ToString and AddPathElement add separators themselves. AddressIP resolves the host lazily and
 * caches the result.
 */
using System.Net;
using System.Text;
using Quasaren.Common.Base;

namespace Quasaren.Net.TorreTo.Rtsp {
	/// <summary>
	/// Represents a Uniform Resource Locator (http://en.wikipedia.org/wiki/Url)
	/// </summary>
	public class URL {

		private string address;
		private string path = null;
		private int port;
		private string uriScheme;
		IPAddress ipAddress = null;

		public URL(string url) {
			bool success = Parse(url);
		}
		
		public URL() {
			uriScheme = "rtsp";
			Port = 554;
			Path = "";
			Address = "";
		}

		public IPAddress AddressIP {
			// Tries Address as a literal IP first, then a DNS lookup that takes the first listed
			// address. A SocketException leaves the result null, so a later read tries again, and
			// a non-null result is kept.
			get {
				if (ipAddress == null) {
					if (address != null) {
						if (!IPAddress.TryParse(address, out ipAddress)) {
							try {
								IPHostEntry iPHostEntry = Dns.GetHostEntry(address);
								if (iPHostEntry != null)
									ipAddress = iPHostEntry.AddressList[0];
							} catch (System.Net.Sockets.SocketException) {
							}
						}
					}
				}
				return ipAddress;
			}
		}

		public string Address {
			get { return address; }
			set { address = value; }
		}

		public string Path {
			get { return path; }
			set {
				path = value;
				if (!string.IsNullOrEmpty(path)) {
					// Removes every leading slash, so "//live/cam" becomes "live/cam".
					while (path.Length > 0) {
						if (path[0] == '/')
							path = path.Substring(1, path.Length - 1);
						else {
							break;
						}
					}
				}
			}
		}

		public int Port {
			get { return port; }
			set { port = value; }
		}
		
		public string UriScheme {
			get { return uriScheme; }
			set { uriScheme = value; }
		}

		public void AddPathElement(string element) {
			if (element.Length != 0) {
				// Joins with one slash, so Path "live" plus "cam" gives "live/cam".
				if (Path.Length == 0) {
					Path = element;
				} else if (Path[Path.Length - 1] == '/') {
					Path += element; 
				} else {
					Path = Path + "/" + element;
				}
			}
		}

		public URL Clone() {
			// The cached IP is not copied, so the clone resolves its own.
			URL outURL = new URL();
			outURL.UriScheme = UriScheme;
			outURL.Address = Address;
			outURL.Port = Port;
			outURL.Path = Path;
			return outURL;
		}

		public bool Parse(string url) {
			if (string.IsNullOrWhiteSpace(url))
				return false;
			ParsedUrl parsed = UrlParser.Parse(url);
			parsed.Scheme = "rtsp";
			if (parsed.Port < 1)
				parsed.Port = 554;
			Address = parsed.Ip;
			Port = parsed.Port;
			UriScheme = parsed.Scheme;
			Path = parsed.Path;
			return true;
		}

		//Assembles all required URL elements
		public override string ToString() {
			StringBuilder url = new StringBuilder("");
			if (Address != null)
				url.AppendFormat("{0}://{1}", UriScheme, Address);
			if (Port != 0 && Port != -1) {
				url.AppendFormat(":{0}", Port);
			}
			if (Path != null && Path != "") {
				if (Path[0] != '/')
					url.AppendFormat("/");
				url.AppendFormat("{0}", Path);
			}
			return url.ToString();
		}
	}
}
