using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Quasaren.Common.Base;
using Quasaren.Vss.Interfaces;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// HTTP requests to the web interface (CGI) of IP devices, and reading of the "name=value"
    /// lines their CGI answers carry.
    /// </summary>
    public class HttpAPI
    {
        /// <summary>
        /// "http://ip:port", the base the callers append the CGI path to; the port is left out
        /// when it is 0 or 80.
        /// </summary>
        public static string MakeAddressUrl(IPAddress ip, uint port)
        {
            if (port > 0 && port != 80)
                return string.Format("http://{0}:{1}", ip, port);
            return string.Format("http://{0}", ip);
        }

        /// <summary>
        /// "http://address:port" of a device address (its name or IP), the same way.
        /// </summary>
        public static string MakeAddressUrl(AddressIP ip)
        {
            if (ip.Port > 0 && ip.Port != 80)
                return string.Format("http://{0}:{1}", ip.GetAddress(), ip.Port);
            return string.Format("http://{0}", ip.GetAddress());
        }

        /// <summary>
        /// Sends an HTTP GET. Returns the body on 200 OK, null on any other status or failure.
        /// Without enc the body is read as code page 1252. device names the device the request
        /// goes to in the trace written on failure.
        /// </summary>
        public static string SendRequest(string url, NetworkCredential user = null, int timeout = 5000, IIdentity device = null, Encoding enc = null)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                if (user != null)
                {
                    request.Credentials = user;
                    request.PreAuthenticate = true;
                }
                request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;

                response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode != HttpStatusCode.OK)
                    return null;

                using (var reader = new StreamReader(response.GetResponseStream(), enc ?? Encoding.GetEncoding(1252)))
                    return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                TraceFailure(url, device, ex);
                return null;
            }
            finally
            {
                response?.Close();
            }
        }

        /// <summary>
        /// POSTs req as a form body to /cgi-bin/action.fcgi under url. Returns the body on 200 OK
        /// and null on another success status; a failed connection or an error status throws
        /// WebException.
        /// </summary>
        public static string SendRequestExtended(string url, NetworkCredential user, int timeout, string req)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + "/cgi-bin/action.fcgi");
            request.Method = "POST";
            request.Timeout = timeout;
            request.Credentials = user;
            request.ContentType = "application/x-www-form-urlencoded";
            request.ProtocolVersion = HttpVersion.Version10;
            request.Proxy = null;
            byte[] data = Encoding.UTF8.GetBytes(req);
            request.ContentLength = data.Length;
            using (var body = request.GetRequestStream())
                body.Write(data, 0, data.Length);

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                    return null;
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(1252)))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Sends an HTTP POST with data (none when null) as the body. Returns the body on 200 OK,
        /// null on any other status or failure.
        /// </summary>
        public static string SendPOST(string url, string data = null, NetworkCredential user = null, int timeout = 5000, string contentType = null)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.Timeout = timeout;
                if (user != null)
                {
                    request.Credentials = user;
                    request.PreAuthenticate = true;
                }
                if (!string.IsNullOrEmpty(contentType))
                    request.ContentType = contentType;

                byte[] body = Encoding.UTF8.GetBytes(data ?? "");
                request.ContentLength = body.Length;
                if (body.Length > 0)
                    using (var stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);

                response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode != HttpStatusCode.OK)
                    return null;

                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                TraceFailure(url, null, ex);
                return null;
            }
            finally
            {
                response?.Close();
            }
        }

        /// <summary>
        /// Sends an HTTP GET and returns the response itself, also an error response (401, 404...)
        /// so the caller can read its status; null only when no response came. The caller closes it.
        /// </summary>
        public static HttpWebResponse GetResponse(string url, NetworkCredential user, int timeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                if (user != null)
                    request.Credentials = user;
                request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                TraceFailure(url, null, ex);
                return ex.Response as HttpWebResponse;
            }
            catch (Exception ex)
            {
                TraceFailure(url, null, ex);
                return null;
            }
        }

        /// <summary>
        /// The value of "name=value" in text: what follows the '=' (spaces after it skipped) up to
        /// the end of its line, a '\r' included. name matches at the start of a line or after a
        /// '.', space, '&amp;' or '?', so "MACAddress" finds "root.Network.eth0.MACAddress=...".
        /// Spaces between name and '=' are allowed. Returns "" when text has no such value.
        /// </summary>
        public static string ParseValue(string name, string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(name))
                return string.Empty;

            for (int at = text.IndexOf(name, StringComparison.Ordinal); at >= 0; at = text.IndexOf(name, at + 1, StringComparison.Ordinal))
            {
                if (at > 0 && "\n\r.&? \t".IndexOf(text[at - 1]) < 0)
                    continue;
                int i = at + name.Length;
                while (i < text.Length && (text[i] == ' ' || text[i] == '\t'))
                    i++;
                if (i >= text.Length || text[i] != '=')
                    continue;
                i++;
                while (i < text.Length && (text[i] == ' ' || text[i] == '\t'))
                    i++;
                int end = text.IndexOf('\n', i);
                return end < 0 ? text.Substring(i) : text.Substring(i, end - i);
            }
            return string.Empty;
        }

        /// <summary>
        /// The value of name read as a number; value is left as it was and false returned when
        /// text has no such value or it is not a number.
        /// </summary>
        public static bool ParseIntValue(string name, string text, ref int value)
        {
            if (!int.TryParse(ParseValue(name, text).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsed))
                return false;
            value = parsed;
            return true;
        }

        /// <summary>
        /// The value of name read as a number, 0 when there is none.
        /// </summary>
        public static int GetIntValue(string name, string text)
        {
            int value = 0;
            ParseIntValue(name, text, ref value);
            return value;
        }

        /// <summary>
        /// The items of a comma-separated value ("name=a,b,c"), empty when there is none.
        /// </summary>
        public static IEnumerable<string> ParseStringValueList(string name, string text)
        {
            var items = new List<string>();
            foreach (string item in ParseValue(name, text).Split(','))
                if (item.Trim().Length > 0)
                    items.Add(item.Trim());
            return items;
        }

        /// <summary>
        /// The numbers of a comma-separated value ("name=1,5,25"); items that are not numbers
        /// are left out.
        /// </summary>
        public static IEnumerable<int> ParseIntValueList(string name, string text)
        {
            var items = new List<int>();
            foreach (string item in ParseStringValueList(name, text))
                if (int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number))
                    items.Add(number);
            return items;
        }

        private static void TraceFailure(string url, IIdentity device, Exception ex)
        {
            // Only scheme, host and path: device CGI queries often carry the login and password.
            string target = Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? uri.GetLeftPart(UriPartial.Path) : url;
            Trace.WriteLine($"HttpAPI: {(device != null ? device.Name + ": " : "")}{target}: {ex.Message}");
        }
    }
}
