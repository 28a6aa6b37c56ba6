/*
 * Static helpers that send blocking HTTP requests through HttpWebRequest and return the response
 * body as a string, or null when the status is not 200. SendRequestExtended posts form data to a
 * fixed CGI path under a base URL. SendPOST and SendRequest are general POST and GET calls with
 * optional credentials. PostJsonAsync and PostJson post a JSON string. GetResponse hands back the
 * raw response, including the error response carried by a WebException. The catch blocks differ
 * from helper to helper, so which failures reach the caller as exceptions depends on the helper
 * chosen. The static constructor runs once, before any helper is first used.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SearcherDevices.Net
{
    public class HttpAPI
    {
        static HttpAPI()
        {
            SetAllowUnsafeHeaderParsing20();
        }

        /// <summary>
        /// Posts req as UTF-8 form data to url plus /cgi-bin/action.fcgi and decodes the reply as
        /// code page 1252. It catches nothing, so timeouts, connection failures and the
        /// WebException raised for error statuses all reach the caller.
        /// </summary>
        public static string SendRequestExtended(string url, NetworkCredential user, int timeout, string req)
        {
            HttpWebRequest hwreq = (HttpWebRequest)WebRequest.Create(url + "/cgi-bin/action.fcgi");
            hwreq.Method = "POST";
            // Timeout is in milliseconds and covers getting the request stream and the response.
            hwreq.Timeout = timeout;
            hwreq.Credentials = user;
            // With PreAuthenticate off, the first request goes without an Authorization header and
            // credentials are sent only after the server challenges.
            hwreq.PreAuthenticate = false;
            var data = Encoding.UTF8.GetBytes(req);
            hwreq.ContentType = "application/x-www-form-urlencoded";
            hwreq.KeepAlive = true;
            // ContentLength must be the UTF-8 byte count, not the string length: "ж" is one
            // character but two bytes, so it gives 2.
            hwreq.ContentLength = data.Length;
            hwreq.ProtocolVersion = HttpVersion.Version10;
            // A null proxy sends the request straight to the device, bypassing any system proxy.
            hwreq.Proxy = null;

            // The body has to be fully written and the stream closed before GetResponse is called,
            // or the request is not sent complete.
            var sw = hwreq.GetRequestStream();
            sw.Write(data, 0, data.Length);
            sw.Close();

            // Do the request to get the response
            var webresponse = hwreq.GetResponse();

            if (((HttpWebResponse)webresponse).StatusCode == HttpStatusCode.OK)
            {
                string responseText = "";
                // Code page 1252 maps every byte to one character, so any reply decodes without
                // failing, though non-Latin text comes out garbled.
                var enc = Encoding.GetEncoding(1252);
                using (var responseStream = webresponse.GetResponseStream())
                {
                    var loResponseStream = new StreamReader(responseStream, enc);
                    responseText = loResponseStream.ReadToEnd();

                    loResponseStream.Close();
                    responseStream.Close();

                    return responseText;
                }
            }
            return null;
        }

        /// <summary>
        /// Send http POST request
        /// </summary>
        public static string SendPOST(string url, string? data = null, NetworkCredential? user = null, int timeout = 5000, string? contentType = null)
        {
            // Declared outside the try so the finally block can close it on every path.
            HttpWebResponse? response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;

                request.Method = "POST";
                if (user != null)
                {
                    request.Credentials = user;
                    request.PreAuthenticate = true;
                }

                // When contentType is null or empty, no Content-Type header is set.
                if (!string.IsNullOrEmpty(contentType))
                    request.ContentType = contentType;

                // Sets this host's connection limit to the process-wide default.
                request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;

                // With data null, no body is written, and keep-alive, protocol version and proxy
                // keep their defaults.
                if (data != null)
                {
                    var dt = Encoding.UTF8.GetBytes(data);
                    request.KeepAlive = true;
                    request.ContentLength = dt.Length;
                    request.ProtocolVersion = HttpVersion.Version10;
                    request.Proxy = null;
                    using (var sw = request.GetRequestStream())
                    {
                        sw.Write(dt, 0, dt.Length);
                        sw.Close();
                    }
                }

                response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string responseText = "";
                    using (var responseStream = response.GetResponseStream())
                    {
                        var loResponseStream = new StreamReader(responseStream, Encoding.UTF8);
                        responseText = loResponseStream.ReadToEnd();

                        loResponseStream.Close();
                        responseStream.Close();
                        
                        return responseText;
                    }
                }

                return null;
            }
            catch (WebException we)
            {
                return null;
            }
            finally
            {
                // Closing the response returns its connection for reuse, even after an early
                // return.
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }
        }

        /// <summary>
        /// Marked async but contains no await, so all the work runs synchronously on the caller's
        /// thread and the task is already finished when it is returned. No timeout is set, so the
        /// framework default applies.
        /// </summary>
        public static async Task<string> PostJsonAsync(string url, string jsonObject)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                request.ContentType = "application/json";
                request.Method = "POST";
                // Disposing the writer flushes the JSON and closes the request stream before the
                // response is requested.
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    string json = jsonObject;
                    streamWriter.Write(json);
                }

                var response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string responseText = "";
                    using (var responseStream = response.GetResponseStream())
                    {
                        var loResponseStream = new StreamReader(responseStream, Encoding.UTF8);
                        responseText = loResponseStream.ReadToEnd();

                        loResponseStream.Close();
                        responseStream.Close();

                        return responseText;
                    }
                }

                return null;
            }
            catch (WebException webException)
            {
                // With no response attached, as after a DNS or connection failure, null is
                // returned at once.
                if (webException.Response == null)
                    return null;

                // For an error status, the server's body is written to debug output so it can be
                // inspected, and the caller still gets null.
                using (WebResponse response = webException.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)response;
                    using (Stream data = response.GetResponseStream())
                    {
                        var t = new StreamReader(data);
                        Debug.WriteLine(t.ReadToEnd());

                        return null;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any other failure is logged to debug output and also gives null.
                Debug.WriteLine(exception);

                return null;
            }
        }

        public static string PostJson(string url, string jsonObject)
        {
            // Blocks on Result; since PostJsonAsync never awaits, the task is already complete,
            // and Result does not wait on a pending continuation.
            return PostJsonAsync(url, jsonObject).Result;
        }

        /// <summary>
        /// Send http Get request
        /// </summary>
        public static string SendRequest(string url, NetworkCredential user, int timeout = 5000, Encoding enc = null)
        {
            HttpWebResponse response = null;

            try
            {
                // No Method is set, so the request is a GET.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;

                if (user != null)
                {
                    request.Credentials = user;
                    // Here the Authorization header is sent on requests to this address after the
                    // first successful authentication, rather than waiting for a challenge each
                    // time.
                    request.PreAuthenticate = true;
                }
                request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;

                response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    string responseText = "";
                    // Without an encoding, the body is read as code page 1252, the same as
                    // SendRequestExtended.
                    if (enc == null) enc = Encoding.GetEncoding(1252);
                    using (var responseStream = response.GetResponseStream())
                    {
                        var loResponseStream = new StreamReader(responseStream, enc);
                        responseText = loResponseStream.ReadToEnd();

                        loResponseStream.Close();
                        responseStream.Close();

                        return responseText;
                    }
                }
                return null;
            }
            catch (WebException webe)
            {
                HttpWebResponse err = webe.Response as HttpWebResponse;
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }
        }

        /// <summary>
        /// Send http Get request
        /// </summary>
        public static HttpWebResponse GetResponse(string url, NetworkCredential user, int timeout)
        {
            HttpWebResponse response = null;

            try
            {
                // Unlike SendRequest, this sets no PreAuthenticate, so credentials are sent only
                // after a challenge.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;

                if (user != null)
                    request.Credentials = user;
                request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;

                response = (HttpWebResponse)request.GetResponse();


                // The caller owns the returned response and has to close it; nothing here disposes
                // it.
                return response;
            }
            catch (WebException webe)
            {
                // For an HTTP error status, the WebException carries the server's response, which
                // is returned so the caller can read its status code. For timeouts and connection
                // failures it is null.
                HttpWebResponse err = webe.Response as HttpWebResponse;

                return err;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns true only when the reflected internal field was found and set; the static
        /// constructor ignores the result.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing20()
        {
            Assembly aNetAssembly = null;
            if (aNetAssembly != null)
            {
                // Use the assembly in order to get the internal type for the internal class
                Type? aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (aSettingsType != null)
                {
                    // Use the internal static property to get an instance of the internal settings class.
                    // If the static instance isn't created allready the property will create it for us.
                    object? anInstance = aSettingsType.InvokeMember("Section",
                      BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new Object[] { });
                    if (anInstance != null)
                    {
                        // Locate the private bool field that tells the framework if unsafe header parsing is allowed
                        FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (aUseUnsafeHeaderParsing != null)
                        {
                            aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
