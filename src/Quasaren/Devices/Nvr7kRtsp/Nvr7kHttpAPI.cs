/*
 * Wraps a network video recorder's HTTP XML interface in static calls for PTZ moves and presets,
 * playback stream control, live event and alarm polling, log and recording searches, and device
 * queries. Each device call formats a URL from addressIP and a fixed path, sends an XML body or a
 * bare GET through the private HttpGET, HttpPOST or HttpPUT helper, and then reads the reply,
 * mostly by loading it into an XmlDocument and walking child elements by name. The helpers return
 * the body only on HTTP 200 and an empty string otherwise, and each public method turns that empty
 * string into false, zero, MinValue, null or an empty collection. Headers that the request's own
 * collection rejects are placed through SetHeaderByReflection, which swaps in a
 * MyHeaderCollection. Playback calls are linked by the UUID stream id that the caller passes to
 * each of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Linq;
using System.Xml;
using Quasaren.Common.Base.Time;
using RenriFen.Utils;
using System.Drawing;
using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;

namespace Quasaren.Devices.Nvr7kRtsp
{
    public static class Nvr7kHttpAPI
    {
        /// <summary>
        /// Chooses the span that GetRecordingTimesForPeriod searches: Month covers the calendar
        /// month that contains the given date, and Day covers a single day.
        /// </summary>
        public enum Period
        {
            Year,
            Month,
            Day
        }

        /// <summary>
        /// Sends a PUT and returns the body on 200. It returns "" on no response, an error status
        /// or a non-200 success status. WebExceptions never escape; other exceptions do.
        /// </summary>
        private static string HttpPUT(string uri, string requestData, string login = "", string password = "", int timeout = 3000, bool customHeaders = true)
        {
            // Stays empty unless a 200 reply is read. Every caller in this class treats the empty
            // string as failure.
            string responseString = "";
            try
            {
                // For http URIs, WebRequest.Create gives an HttpWebRequest. For another registered
                // scheme the as-cast yields null, and the method then skips to returning the empty
                // string without sending anything.
                HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;
                if (request != null)
                {
                    // The using statement accepts a null operand and disposes the request only if
                    // its runtime type implements IDisposable.
                    using (request as IDisposable)
                    {
                        // The body is encoded once, so the same array supplies the Content-Length
                        // value and the bytes written. An empty requestData, as sent by
                        // PTZGoToPresetPoint, gives a zero-length array and a Content-Length of 0.
                        byte[] data = Encoding.UTF8.GetBytes(requestData);
                        
                        // Timeout is in milliseconds and bounds GetRequestStream and GetResponse.
                        // Running past it raises a WebException, which the catch below turns into
                        // an empty result.
                        request.Timeout = timeout;
                        request.Method = "PUT";
                        request.Accept = "*/*";
                        // Every caller passes an XML body, and each one is sent under this content
                        // type.
                        request.ContentType = "application/x-www-form-urlencoded";
                        // Sends the body at once instead of first waiting for a 100-continue
                        // reply.
                        request.ServicePoint.Expect100Continue = false;

                        // customHeaders defaults to true, and no caller in this class passes it,
                        // so requests always take this branch with preemptive Basic authentication
                        // and the fixed header set.
                        if (customHeaders)
                        {
                            // Goes through SetHeaderByReflection because this header cannot be set
                            // through the normal header collection.
                            SetHeaderByReflection(request, "If-Modified-Since", "0");
                            // For a login of user and a password of pass, this gives user:pass,
                            // which is Base64-encoded into the Authorization header below.
                            string credentials = string.Format("{0}:{1}", login, password);
                            // The Basic credentials are built from the default encoding, so
                            // non-ASCII logins encode differently from the UTF-8 body.
                            request.Headers.Add("Authorization",
                                "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(credentials)));
                            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
                            request.Headers.Add("Accept-Language", "pl-PL");
                            request.Headers.Add("Accept-Encoding", "gzip, deflate");
                            SetHeaderByReflection(request, "Host", uri.Substring(0, uri.IndexOf("/")));
                            request.Headers.Add("Content-Length", data.Length.ToString());
                            request.Headers.Add("DNT", "1");
                            request.Headers.Add("Connection", "Keep-Alive");
                            // KeepAlive set to false means the connection is closed after the
                            // request, whatever the Connection header added above says.
                            request.KeepAlive = false;
                            request.Headers.Add("Cache-Control", "no-cache");
                        }
                        else
                        {
                            // Without custom headers, credentials are supplied only when the
                            // server challenges.
                            request.Credentials = new NetworkCredential(login, password);
                        }
                        // The body must be fully written before GetResponse, which sends the
                        // request.
                        using (Stream myWriter = request.GetRequestStream()) { myWriter.Write(data, 0, data.Length); }
                        // GetResponse throws a WebException for 4xx and 5xx statuses and for
                        // timeouts, so only statuses the framework treats as success reach this
                        // block.
                        using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                        {
                            // The as-cast gives null only when the response is not an HTTP
                            // response. The method then returns the empty string.
                            if (response != null)
                            {
                                if (response.StatusCode == HttpStatusCode.OK)
                                {
                                    // StreamReader detects the encoding from a byte-order mark and
                                    // otherwise decodes as UTF-8. The charset in the response
                                    // headers is not consulted.
                                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                                    {
                                        responseString = reader.ReadToEnd();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                var md = ex.Message;
                // An HTTP error status returns "", so callers that only test for non-empty text
                // treat it as failure. The error body is read and discarded.
                if (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
                    {
                        reader.ReadToEnd();
                    }
                }
            }
            finally
            {

            }
            // The body is returned, or an empty string on every handled failure. Exceptions other
            // than WebException, such as a malformed URI from WebRequest.Create, leave this method
            // and must be caught by the caller.
            return responseString;
        }

        /// <summary>
        /// Replaces the request's internal header field with a MyHeaderCollection copy that accepts
        /// the key without validation, and clears the proxy as a side effect. It depends on the
        /// private field name _HttpRequestHeaders; if that field is absent, the lookup returns null
        /// and SetValue throws.
        /// </summary>
        private static void SetHeaderByReflection(HttpWebRequest request, string key, string value)
        {
            // If the request has no header collection, a fresh one is created first, so the copy
            // made below always has a source to read from.
            if (request.Headers == null) request.Headers = new WebHeaderCollection();
            // NonPublic and Instance binding finds a private instance field on the runtime type of
            // the request. The name has to match the framework's field exactly.
            var requestHeadersFieldInfo = request.GetType().GetField("_HttpRequestHeaders", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);

            // The replacement starts as a copy of every header already on the request, because the
            // old collection is replaced, not modified in place.
            var customHeaders = new MyHeaderCollection(request.Headers);
            // This is MyHeaderCollection.Set, which appends the pair without the restricted-header
            // check that the request's own collection would apply to names such as Host and
            // If-Modified-Since.
            customHeaders.Set(key, value);

            requestHeadersFieldInfo.SetValue(request, customHeaders);

            // Every call that uses this path bypasses any configured proxy.
            request.Proxy = null;
        }
        
        /// <summary>
        /// Same contract as HttpPUT, with a 1-second default timeout and ContentLength set from the
        /// UTF-8 byte count.
        /// </summary>
        private static string HttpPOST(string uri, string requestData, string login = "", string password = "", int timeout = 1000, bool customHeaders = true)
        {
            string responseString = "";
            try
            {
                HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;
                if (request != null)
                {
                    using (request as IDisposable)
                    {
                        // The body bytes are UTF-8. Any non-ASCII text in requestData therefore
                        // takes more bytes than characters, and the ContentLength set below uses
                        // the byte count.
                        byte[] data = Encoding.UTF8.GetBytes(requestData);
                        request.Timeout = timeout;
                        request.Accept = "*/*";
                        request.ContentType = "application/x-www-form-urlencoded";
                        // Setting ContentLength before GetRequestStream fixes how many bytes the
                        // request stream must receive. Writing a different number of bytes makes
                        // the write or the close of the stream fail.
                        request.ContentLength = data.Length;
                        request.Method = "POST";
                        // Only the custom-header branch reads this string. The other branch hands
                        // login and password to NetworkCredential separately.
                        string credentials = login + ":" + password;
                        if (customHeaders)
                        {
                            request.Headers.Add("Authorization",
                                "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(credentials)));
                            // Each SetHeaderByReflection call copies every header added so far
                            // into a new collection. That is why the Authorization header added
                            // just above survives this call and the Host swap that follows.
                            SetHeaderByReflection(request, "If-Modified-Since", "0");
                            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
                            request.Headers.Add("Accept-Language", "pl-PL");
                            request.Headers.Add("Accept-Encoding", "gzip, deflate");
                            SetHeaderByReflection(request, "Host", uri.Substring(0, uri.IndexOf("/")));
                            request.Headers.Add("DNT", "1");
                            // Keep-alive is turned off here as well. Unlike HttpPUT, no Connection
                            // header is added before it, and no Content-Length header is added by
                            // hand.
                            request.KeepAlive = false;
                            request.Headers.Add("Cache-Control", "no-cache");
                        }
                        else
                        {
                            request.Credentials = new NetworkCredential(login, password);
                        }
                        // The whole body is written and the stream is closed before GetResponse,
                        // which then completes the request and waits for the reply.
                        using (Stream myWriter = request.GetRequestStream()) { myWriter.Write(data, 0, data.Length); }
                        using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                        {
                            if (response != null)
                            {
                                if (response.StatusCode == HttpStatusCode.OK)
                                {
                                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                                    {
                                        responseString = reader.ReadToEnd();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                var md = ex.Message;
                if (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
                    {
                        reader.ReadToEnd();
                    }
                }
            }
            finally
            {

            }
            return responseString;
        }

        /// <summary>
        /// Returns the body only on 200. Any exception, including a timeout or an error status,
        /// gives "", so callers cannot tell failure from an empty reply.
        /// </summary>
        private static string HttpGET(string uri, string login = "", string password = "", int timeout = 1000, bool customHeaders = true)
        {
            // The same empty-string failure signal as the PUT and POST helpers, with a shorter
            // default timeout of 1 second.
            string responseString = "";
            try
            {
                HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;
                if (request != null)
                {
                    using (request as IDisposable)
                    {
                        // A GET has no body, so there is no request stream, content type or
                        // content length, and no header swap through reflection.
                        request.Method = "GET";
                        request.Timeout = timeout;
                        // Applies the process-wide default connection limit to this endpoint.
                        request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
                        // The default branch sends Basic credentials with the first request. No
                        // header changes happen through reflection here, so any configured proxy
                        // stays in use.
                        if (customHeaders)
                        {
                            string credentials = login + ":" + password;
                            request.Headers.Add("Authorization",
                                "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(credentials)));
                        }
                        else
                        {
                            request.Credentials = new NetworkCredential(login, password);
                        }
                        // Timeouts, HTTP error statuses and connection failures all end up in the
                        // catch below, which takes every exception type, so an error response is
                        // not read.
                        using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                        {
                            if (response != null)
                            {
                                if (response.StatusCode == HttpStatusCode.OK)
                                {
                                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                                    {
                                        responseString = reader.ReadToEnd();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var md = ex.Message;
            }
            finally
            {

            }
            // Most callers test for the empty string before parsing. The two count methods do not:
            // they pass it to LoadXml, which throws on empty input, and they map that exception to
            // 0.
            return responseString;
        }

        /// <summary>
        /// True only when the root's statusCode is "1" and either statusString is "OK" or
        /// subStatusCode is "ok". An empty response gives false. Malformed XML or a missing element
        /// throws, and callers catch that and return false.
        /// </summary>
        private static bool IsResponseOk(string responseString)
        {
            // Guards against the empty string that the HTTP helpers return on failure. Without
            // this check, LoadXml would throw on empty input.
            if (!string.IsNullOrEmpty(responseString))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;

                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                // For example, children statusCode 1 and statusString OK pass without
                // subStatusCode being read. statusCode 1 with statusString Busy and subStatusCode
                // ok also passes, and statusCode 4 fails whatever the other two say.
                XmlElement statusCode = null;
                XmlElement statusString = null;
                XmlElement subStatus = null;

                // Only direct children of the root are checked. Names are matched exactly, prefix
                // included, and a later duplicate replaces an earlier one.
                foreach (XmlNode childNode in rootEl.ChildNodes)
                {
                    var element = childNode as XmlElement;
                    if (element != null)
                    {
                        if (childNode.Name == "statusCode")
                            statusCode = element;
                        else if (childNode.Name == "statusString")
                            statusString = element;
                        else if (childNode.Name == "subStatusCode")
                            subStatus = element;
                    }
                }

                // Both alternatives are evaluated only when needed, so a missing subStatusCode
                // matters only if statusString is not "OK".
                if (statusCode.InnerText == "1" && (statusString.InnerText == "OK" || subStatus.InnerText == "ok"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The PTZ calls each PUT a small XML body to the channel's PTZ proxy and report success
        /// only through IsResponseOk.
        /// </summary>
        public static bool PTZZoom(int nvrChannelId, int zoom, string addressIP, string login, string password, int timeout = 1000)
        {
            // The try covers both the PUT and the status check, so a non-web exception from
            // HttpPUT also ends as false.
            try
            {
                string responseString = "";

                // The channel id goes straight into the path, so channel 3 gives
                // .../PTZCtrlProxy/channels/3/zoom.
                string uriTest = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/ContentMgmt/PTZCtrlProxy/channels", nvrChannelId, "zoom");
                // The zoom value is written as a signed integer string, for example -30, and this
                // method applies no range check.
                string requestData = @"<?xml version=""1.0"" encoding=""UTF-8""?><ZoomData version=""1.0"" xmlns=""urn:psialliance-org""><zoom>" + zoom.ToString() + @"</zoom></ZoomData>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                bool retVal = IsResponseOk(responseString);
                {
                    return retVal;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Follows the PTZZoom flow, with the value in a FocusData/focus element sent to the
        /// channel's focus path.
        /// </summary>
        public static bool PTZFocus(int nvrChannelId, int focus, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                string uriTest = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/ContentMgmt/PTZCtrlProxy/channels", nvrChannelId, "focus");
                string requestData = @"<?xml version=""1.0"" encoding=""UTF-8""?><FocusData version=""1.0"" xmlns=""urn:psialliance-org""><focus>" + focus.ToString() + @"</focus></FocusData>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                bool retVal = IsResponseOk(responseString);
                {
                    return retVal;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Follows the PTZZoom flow, with the value in an IrisData/iris element sent to the
        /// channel's iris path.
        /// </summary>
        public static bool PTZIris(int nvrChannelId, int iris, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                string uriTest = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/ContentMgmt/PTZCtrlProxy/channels", nvrChannelId, "iris");
                string requestData = @"<?xml version=""1.0"" encoding=""UTF-8""?><IrisData version=""1.0"" xmlns=""urn:psialliance-org""><iris>" + iris.ToString() + @"</iris></IrisData>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                bool retVal = IsResponseOk(responseString);
                {
                    return retVal;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Continuous movement: the pan and tilt values are sent as given, and the move continues
        /// until another command, for example PTZStop.
        /// </summary>
        public static bool PTZDirection(int nvrChannelId, int horizontal, int vertical, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                string uriTest = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/ContentMgmt/PTZCtrlProxy/channels", nvrChannelId, "continuous");
                // Pan and tilt are independent signed integers sent unchanged. For example,
                // horizontal 0 and vertical 50 send pan 0 and tilt 50.
                string requestData = @"<?xml version=""1.0"" encoding=""UTF-8""?><PTZData version=""1.0"" xmlns=""urn:psialliance-org""><pan>" + horizontal.ToString() + @"</pan><tilt>" + vertical.ToString() + @"</tilt></PTZData>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                bool retVal = IsResponseOk(responseString);
                {
                    return retVal;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Stops movement by sending an autoPan value of 0.
        /// </summary>
        public static bool PTZStop(int nvrChannelId, string addressIP, string login, string password, int timeout = 1000)
        {
            // A stop is an ordinary autoPan request, so its result follows the same IsResponseOk
            // rule as every other PTZ call.
            return PTZAuto(nvrChannelId, 0, addressIP, login, password, timeout);
        }

        /// <summary>
        /// Sends autoPan with the given value to the channel's autoPan path. The value 0 is the one
        /// PTZStop sends.
        /// </summary>
        public static bool PTZAuto(int nvrChannelId, int autoPan, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                string uriTest = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/ContentMgmt/PTZCtrlProxy/channels", nvrChannelId, "autoPan");
                // This body is the only PTZ body without an xmlns attribute. Its single payload is
                // the autoPan integer.
                string requestData = @"<?xml version=""1.0"" encoding=""UTF-8""?><autoPanData version=""1.0""><autoPan>" + autoPan.ToString() + @"</autoPan></autoPanData>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);
                
                bool retVal = IsResponseOk(responseString);
                {
                    return retVal;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Stores the current position as preset presetId, named "Camera{channel}Preset{id}", for
        /// example Camera2Preset5.
        /// </summary>
        public static bool PTZPreset(int nvrChannelId, int presetId, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                // The preset id appears both in the path and in the body's id element. For channel
                // 2 and preset 5, the path ends in channels/2/presets/5.
                string uriTest = string.Format("http://{0}/{1}/{2}/{3}/{4}", addressIP, "ISAPI/ContentMgmt/PTZCtrlProxy/channels", nvrChannelId, "presets", presetId);
                string requestData = @"<?xml version=""1.0"" encoding=""UTF-8""?><PTZPreset version=""1.0"" xmlns=""urn:psialliance-org""><id>" + presetId.ToString() + @"</id><presetName>Camera" + nvrChannelId.ToString() + @"Preset" + presetId.ToString() + @"</presetName></PTZPreset>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                bool retVal = IsResponseOk(responseString);

                {
                    return retVal;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return false;
        }

        /// <summary>
        /// Success still requires a status reply that IsResponseOk accepts, even though no data is
        /// sent.
        /// </summary>
        public static bool PTZGoToPresetPoint(int nvrChannelId, int presetId, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                // An empty PUT body goes to the preset's goto path.
                string uriTest = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}", addressIP, "ISAPI/ContentMgmt/PTZCtrlProxy/channels", nvrChannelId, "presets", presetId, "goto");
                string requestData = @"";
                // With the empty body, HttpPUT writes zero bytes and sends a Content-Length of 0.
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                bool retVal = IsResponseOk(responseString);

                {
                    return retVal;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return false;
        }

        /// <summary>
        /// The playback calls below treat any non-empty reply as success.
        /// </summary>
        public static bool AssignUUIDToChannel(int nvrChannelId, string UUID, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                // This path carries no channel segment. The channel goes in the body next to the
                // stream id.
                string uriTest = string.Format("http://{0}/{1}", addressIP, "ISAPI/Streaming/playback/changeChannel");
                // streamId is the same UUID that the control, time and heartbeat calls later send
                // for this playback session.
                string requestData = @"<?xml version=""1.0"" encoding=""utf-8""?><changeChannel><streamId>" + UUID + @"</streamId><channelId>" + nvrChannelId.ToString() + @"</channelId></changeChannel>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                // HttpPUT lets exceptions other than WebException through, for example a malformed
                // URI built from addressIP, and they end here as false.
                string errorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// speed is written as an integer with no range check.
        /// </summary>
        public static bool SetPlaybackSpeed(int speed, string UUID, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";

                // Pause, play and speed changes share this one control path and differ only in the
                // control and speed elements of the body.
                string uriTest = string.Format("http://{0}/{1}", addressIP, "ISAPI/Streaming/playback/control");
                // Speed is sent together with the fastforward control, so this path always uses
                // that control.
                string requestData = @"<?xml version=""1.0"" encoding=""utf-8""?><playback><streamId>" + UUID + @"</streamId><control>fastforward</control><speed>" + speed.ToString() + @"</speed></playback>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The default timeout here is 3 seconds, while SetPlaybackSpeed and AssignUUIDToChannel
        /// default to 1 second.
        /// </summary>
        public static bool PausePlayback(string UUID, bool doPause, string addressIP, string login, string password, int timeout = 3000)
        {
            try
            {
                string responseString = "";

                string uriTest = string.Format("http://{0}/{1}", addressIP, "ISAPI/Streaming/playback/control");
                // Speed is always 1 for both pause and play.
                string requestData = @"<?xml version=""1.0"" encoding=""utf-8""?><playback><streamId>" + UUID + @"</streamId><control>" + (doPause ? "pause" : "play") + @"</control><speed>" + 1.ToString() + @"</speed></playback>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
                return false;
            }
            return true;
        }

        public static bool PlayPlayback(string UUID, string addressIP, string login, string password, int timeout = 3000)
        {
            // Playing is a PausePlayback call with doPause false, which sends control play at
            // speed 1 through the same control path.
            return PausePlayback(UUID, false, addressIP, login, password, timeout);
        }

        /// <summary>
        /// Returns the time parsed from the reply's currentTime and adjusted to UTC, or MinValue
        /// when there is no reply, the element is missing, or parsing fails.
        /// </summary>
        public static DateTime GetCurrentPlaybackTime(string UUID, string addressIP, string login, string password, int timeout = 3000)
        {
            // Seeds both the currentTime text of the request and the return value. It stays
            // MinValue on every failure path before parsing.
            var playbackDateTime = DateTime.MinValue;
            try
            {
                string responseString = "";

                string uriTest = string.Format("http://{0}/{1}", addressIP, "ISAPI/Streaming/playback/currentTime");
                // The request carries MinValue as the current time, and only the reply's value is
                // used.
                string requestData = @"<?xml version=""1.0"" encoding=""utf-8""?><playbackTime><streamId>" + UUID + @"</streamId><currentTime>" + playbackDateTime.ToString("yyyy-MM-ddTHH:mm:ss") + @"</currentTime></playbackTime>";
                // A PUT is used even though this reads a value. The reply body carries the time
                // that is parsed below.
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return DateTime.MinValue;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // Malformed XML throws here, and the catch returns MinValue.
                xmlDoc.LoadXml(responseString);
                XmlElement root = xmlDoc.DocumentElement;

                XmlElement currentTimeNode = null;

                // Only direct children of the root are searched. If several currentTime elements
                // appear, the last one is used.
                foreach (XmlNode childNode in root.ChildNodes)
                {
                    if (childNode is XmlElement && childNode.Name == "currentTime")
                    {
                        currentTimeNode = (XmlElement)childNode;
                    }
                }

                if (currentTimeNode != null)
                {
                    // Parsing uses the current culture, so the accepted formats follow the
                    // machine's locale.
                    var retVal = DateTime.TryParse(currentTimeNode.InnerText, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out playbackDateTime);
                    // With AdjustToUniversal, a time of 13:00:00 carrying an offset of +01:00
                    // comes back as 12:00:00 UTC. A text with neither an offset nor a Z keeps its
                    // digits as given.
                    if (retVal)
                        return playbackDateTime;

                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
                return DateTime.MinValue;
            }
            // Reached when currentTime is missing or unparsable. playbackDateTime still holds
            // MinValue or TryParse's default.
            return playbackDateTime;
        }

        public static bool SetCurrentPlaybackTime(DateTime playbackDateTime, string UUID, string addressIP, string login, string password, int timeout = 3000)
        {
            try
            {
                string responseString = "";

                string uriTest = string.Format("http://{0}/{1}", addressIP, "ISAPI/Streaming/playback/changeTime");
                // The time is written to the second with no fraction or offset. A value of
                // 13:05:09.750 goes out as 13:05:09, and the DateTime Kind has no effect on the
                // text.
                string requestData = @"<?xml version=""1.0"" encoding=""utf-8""?><changeTime><streamId>" + UUID + @"</streamId><time>" + playbackDateTime.ToString("yyyy-MM-ddTHH:mm:ss") + @"</time></changeTime>";
                responseString = HttpPUT(uriTest, requestData, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts a keep-alive for the playback stream. Any non-empty reply counts as success.
        /// </summary>
        public static bool VideoStreamHeartbeat(int devId, int nvrChannelId, string UUID, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";
                // The device id is appended after "=" in the path, for example
                // ISAPI/HeartBeat/DevID=7.
                string uri = string.Format("http://{0}/{1}={2}", addressIP, "ISAPI/HeartBeat/DevID", devId);

                // The type element is fixed to playback for every heartbeat sent here. The channel
                // travels alongside the stream UUID.
                string heartbeatPostData = @"<?xml version=""1.0"" encoding=""utf-8""?><heartbeat><RTMPStream><streamId>" + UUID + @"</streamId><type>playback</type><channel>" + nvrChannelId.ToString() + @"</channel></RTMPStream></heartbeat>";

                // This is one of the POST calls, with the same empty-string failure signal as the
                // PUT-based playback calls.
                responseString = HttpPOST(uri, heartbeatPostData, login, password, timeout);

                if (responseString == null || responseString == "")
                    return false;
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any non-empty reply counts as permission granted; the reply's content is not inspected.
        /// </summary>
        public static bool GetChannelPermission(bool live, int nvrChannelId, string addressIP, string login, string password, int timeout = 1000)
        {
            try
            {
                string responseString = "";
                string uri = "";
                // live picks the preview path and otherwise the playback path. For example,
                // channel 4 with live set queries ChannelPermission/4/preview.
                if (live)
                {
                    uri = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/Security/ChannelPermission", nvrChannelId, "preview");
                }
                else
                {
                    uri = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/Security/ChannelPermission", nvrChannelId, "playback");
                }

                responseString = HttpGET(uri, login, password, timeout);

                if (responseString == null || responseString == "")
                    return false;
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 unless exactly one ChannelNum element exists. This method has no catch, so
        /// malformed XML or non-numeric text propagates to the caller.
        /// </summary>
        public static int GetChannelNumber(string addressIP, string login, string password, int timeout = 3000)
        {
            int channelNumber = 0;
            string responseString = "";

            // The device-info document is fetched with a 3-second default timeout, and only the
            // ChannelNum value is read from it.
            string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/System/deviceInfo");
            responseString = HttpGET(uri, login, password, timeout);

            if (responseString != null && responseString != "")
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);

                // GetElementsByTagName searches the whole document, so a ChannelNum element counts
                // at any depth.
                XmlNodeList nodeList = xmlDoc.GetElementsByTagName(@"ChannelNum");
                if (nodeList.Count == 1)
                {
                    XmlNode node = nodeList.Item(0);
                    if (node != null)
                    {
                        // int.Parse uses the current culture and accepts surrounding whitespace.
                        // Any other non-numeric text throws.
                        channelNumber = int.Parse(node.InnerText);
                    }
                }
            }
            return channelNumber;
        }

        /// <summary>
        /// Returns DevID only when statusValue is 200 and statusString is "OK". Otherwise it
        /// returns -1. The value parsed so far is returned if an exception follows, for example a
        /// non-numeric statusValue after DevID.
        /// </summary>
        public static int GetDevID(string addressIP, string login, string password, int timeout = 3000)
        {
            // -1 marks failure. When HttpGET returns nothing, the method falls through to the
            // final return and gives this value.
            int recvId = -1;
            string responseString = "";
            string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/Security/userCheck");
            try
            {
                // HttpGET swallows its own exceptions, so the catch here sees only parsing errors
                // and the null access on a missing userCheck.
                responseString = HttpGET(uri, login, password, timeout);

                if (responseString != null && responseString != "")
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(responseString);
                    // str and res start as empty and 0, so a missing statusString or statusValue
                    // makes the 200/OK test fail.
                    string str = "";
                    int res = 0;

                    XmlNodeList nodeList = xmlDoc.GetElementsByTagName(@"userCheck");
                    // Item(0) is null when there is no userCheck element, which throws and falls
                    // to the catch.
                    if (nodeList.Item(0).ChildNodes != null)
                    {
                        // Only direct children of the first userCheck element are read. Elements
                        // with these names nested deeper are ignored.
                        foreach (XmlNode childNode in nodeList.Item(0).ChildNodes)
                        {
                            if (childNode != null)
                            {
                                if (childNode.Name == @"statusValue")
                                {
                                    res = int.Parse(childNode.InnerText);
                                }
                                else if (childNode.Name == @"statusString")
                                {
                                    str = childNode.InnerText;
                                }
                                else if (childNode.Name == @"DevID")
                                {
                                    recvId = int.Parse(childNode.InnerText);
                                }
                            }
                        }
                        // For example, statusValue 200, statusString OK and DevID 7 return 7.
                        // statusValue 401 returns -1 even if a DevID was read.
                        if (res == 200 && str == "OK")
                        {
                            return recvId;
                        }
                    }

                    return -1;
                }

            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            return recvId;
        }

        /// <summary>
        /// Searches the device's motion-start log over the last five minutes for an entry on this
        /// channel. Timestamps use local time followed by a literal Z. Exceptions and unrecognised
        /// responses return false.
        /// </summary>
        public static bool IsMotionDetectedInNvr7kLogs(int nvrChannelId, string UUID, string addressIP, string login, string password, int timeout = 1000)
        {
            string responseString = "";

            try
            {
                // metaId selects the log category the device searches. The three log searches
                // differ only in this string and in the length of the window.
                string logType = @"log.TALRATOR.com/Alarm/motionStart";
                var endTime = DateTime.Now;
                // Five-minute window. The two alarm variants below search one minute.
                var startTime = endTime.AddMinutes(-5);
                // maxResults is the page size sent with each request. Paging is driven by
                // searchResultPosition below.
                int maxResults = 1000;
                int searchResultPosition = 0;

                // All three log searches post to this one logSearch path.
                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/ContentMgmt/logSearch");

                bool finishSearch = false;
                // Each pass sends one page request with the same window. A MORE page moves
                // searchResultPosition on, and an OK page ends the loop once its items have been
                // checked.
                while (!finishSearch)
                {
                    // The caller's UUID is used as the searchID, so every page of one search
                    // carries the same id.
                    string logSearchRequestData = @"<?xml version=""1.0"" encoding=""UTF-8""?>" +
                      @"<CMSearchDescription>" +
                        @"<searchID>" + UUID + @"</searchID>" +
                        @"<metaId>" + logType + @"</metaId>" +
                        @"<timeSpanList>" +
                          @"<timeSpan>" +
                            @"<startTime>" + startTime.ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</startTime>" +
                            @"<endTime>" + endTime.ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</endTime>" +
                          @"</timeSpan>" +
                        @"</timeSpanList>" +
                        @"<maxResults>" + maxResults.ToString() + @"</maxResults>" +
                        @"<searchResultPostion>" + searchResultPosition.ToString() + @"</searchResultPostion>" +
                      @"</CMSearchDescription>";

                    // The timeout applies to each page request on its own, so the total wait grows
                    // with the number of MORE pages.
                    responseString = HttpPOST(uri, logSearchRequestData, login, password, timeout);

                    if (responseString != null && responseString != "")
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // The reply is parsed once per page. A malformed page throws, and the
                        // catch makes the method return false.
                        xmlDoc.LoadXml(responseString);
                        var rootEl = xmlDoc.DocumentElement;

                        var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                        nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                        XmlElement matchList = null;
                        XmlElement responseStatus = null;
                        XmlElement responseStatusStr = null;
                        XmlElement numOfMatches = null;

                        // Only direct children of the root are matched, each by its exact name,
                        // including responseStatusStrg.
                        foreach (XmlNode childNode in rootEl.ChildNodes)
                        {
                            if (childNode is XmlElement && childNode.Name == "matchList")
                            {
                                matchList = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "responseStatus")
                            {
                                responseStatus = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "responseStatusStrg")
                            {
                                responseStatusStr = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "numOfMatches")
                            {
                                numOfMatches = (XmlElement)childNode;
                            }
                        }

                        if (responseStatus == null || responseStatusStr == null || numOfMatches == null)
                            return false;

                        // Matches are read only when the status is "true", the string is OK or
                        // MORE, and there is at least one match. Any other status, including zero
                        // matches, returns false at once.
                        if (responseStatus.InnerText == "true" && (responseStatusStr.InnerText == "OK" || responseStatusStr.InnerText == "MORE") && (int.Parse(numOfMatches.InnerText) > 0))
                        {
                            if (matchList != null)
                            {
                                // On MORE, the next page starts 500 further on, while each request
                                // asks for up to 1000 results.
                                if (responseStatusStr.InnerText == "MORE")
                                {
                                    finishSearch = false;
                                    searchResultPosition += 500;
                                }
                                else if (responseStatusStr.InnerText == "OK")
                                {
                                    finishSearch = true;
                                }
                                else
                                {
                                    //never happens
                                    finishSearch = true;
                                }

                                // These holders are declared once per page, outside the item loop,
                                // not once per item.
                                XmlElement metaId = null;
                                XmlElement startDateTime = null;
                                XmlElement localId = null;

                                // metaId, startDateTime and localId carry over from earlier items,
                                // so an item lacking one of these elements reuses the previous
                                // item's value.
                                XmlNodeList nodeList = matchList.GetElementsByTagName(@"searchMatchItem");
                                // Every item on a page is checked before that page's finishSearch
                                // takes effect, so a qualifying item anywhere on the page returns
                                // true at once.
                                foreach (XmlNode childNode in nodeList)
                                {
                                    XmlNodeList childNodeList = ((XmlElement)childNode).GetElementsByTagName(@"logDescriptor");
                                    // Item(0) is null when an item has no logDescriptor. Reading
                                    // its ChildNodes then throws, and the method returns false
                                    // through the catch.
                                    XmlNode datapieceNode = childNodeList.Item(0);

                                    foreach (XmlNode node in datapieceNode.ChildNodes)
                                    {
                                        if (node is XmlElement && node.Name == "metaId")
                                        {
                                            metaId = (XmlElement)node;
                                        }

                                        else if (node is XmlElement && node.Name == "StartDateTime")
                                        {
                                            startDateTime = (XmlElement)node;
                                        }

                                        else if (node is XmlElement && node.Name == "localId")
                                        {
                                            localId = (XmlElement)node;
                                        }
                                    }

                                    // Only the digits of localId are kept, so "Camera 03" becomes
                                    // 3 and is compared with the channel number. Text without
                                    // digits fails TryParse and the item is skipped.
                                    if (localId != null && localId.InnerText != "")
                                    {
                                        string onlyNumericText = "";

                                        foreach (char c in localId.InnerText)
                                        {
                                            if (c >= '0' && c <= '9')
                                                onlyNumericText += c;
                                        }

                                        var channelId = 0;
                                        // int.TryParse also fails when the digits overflow an int,
                                        // for example a localId with eleven digits, and that item
                                        // is skipped.
                                        var retVal = int.TryParse(onlyNumericText, out channelId);
                                        if (retVal)
                                        {
                                            if (channelId == nvrChannelId)
                                            {
                                                var dt = DateTime.MinValue;
                                                // startDateTime is still null if no item so far had
                                                // a StartDateTime element. That throws, and the
                                                // method returns false.
                                                retVal = DateTime.TryParse(startDateTime.InnerText, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt);
                                                if (retVal && dt != DateTime.MinValue)
                                                {
                                                    // An event counts only if its start plus 3 seconds
                                                    // is at or after the moment the search was built.
                                                    // For example, with endTime at 12:00:00, an entry at
                                                    // 11:59:58 counts and one at 11:59:56 does not.
                                                    if (dt.AddSeconds(3) >= endTime)// >= instead of > because for some reason nvr 7k returns date/time 1 sec too early
                                                    {
                                                        return true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            // Reached after an OK page with no qualifying item, or after a caught exception.
            return false;
        }

        /// <summary>
        /// Same search as IsMotionDetectedInNvr7kLogs, over the alarm-input log and a one-minute
        /// window.
        /// </summary>
        public static bool IsInputTriggeredInNvr7kLogs(int nvrChannelId, string UUID, string addressIP, string login, string password, int timeout = 1000)
        {
            string responseString = "";

            try
            {
                string logType = @"log.TALRATOR.com/Alarm/alarmIn";
                var endTime = DateTime.Now;
                // For example, a call at 12:00:30 searches from 11:59:30 to 12:00:30.
                var startTime = endTime.AddMinutes(-1);
                int maxResults = 1000;
                int searchResultPosition = 0;

                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/ContentMgmt/logSearch");

                bool finishSearch = false;
                while (!finishSearch)
                {
                    string logSearchRequestData = @"<?xml version=""1.0"" encoding=""UTF-8""?>" +
                      @"<CMSearchDescription>" +
                        @"<searchID>" + UUID + @"</searchID>" +
                        @"<metaId>" + logType + @"</metaId>" +
                        @"<timeSpanList>" +
                          @"<timeSpan>" +
                            @"<startTime>" + startTime.ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</startTime>" +
                            @"<endTime>" + endTime.ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</endTime>" +
                          @"</timeSpan>" +
                        @"</timeSpanList>" +
                        @"<maxResults>" + maxResults.ToString() + @"</maxResults>" +
                        @"<searchResultPostion>" + searchResultPosition.ToString() + @"</searchResultPostion>" +
                      @"</CMSearchDescription>";

                    // Each page is a POST that uses this method's timeout, 1 second by default.
                    responseString = HttpPOST(uri, logSearchRequestData, login, password, timeout);

                    if (responseString != null && responseString != "")
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // The root element's name is not checked. Only the names of its children
                        // decide the result.
                        xmlDoc.LoadXml(responseString);
                        var rootEl = xmlDoc.DocumentElement;

                        var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                        nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                        XmlElement matchList = null;
                        XmlElement responseStatus = null;
                        XmlElement responseStatusStr = null;
                        XmlElement numOfMatches = null;

                        foreach (XmlNode childNode in rootEl.ChildNodes)
                        {
                            if (childNode is XmlElement && childNode.Name == "matchList")
                            {
                                matchList = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "responseStatus")
                            {
                                responseStatus = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "responseStatusStrg")
                            {
                                responseStatusStr = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "numOfMatches")
                            {
                                numOfMatches = (XmlElement)childNode;
                            }
                        }

                        if (responseStatus == null || responseStatusStr == null || numOfMatches == null)
                            return false;

                        // numOfMatches must parse as an int. Any other text throws, and the method
                        // returns false.
                        if (responseStatus.InnerText == "true" && (responseStatusStr.InnerText == "OK" || responseStatusStr.InnerText == "MORE") && (int.Parse(numOfMatches.InnerText) > 0))
                        {
                            if (matchList != null)
                            {
                                if (responseStatusStr.InnerText == "MORE")
                                {
                                    finishSearch = false;
                                    searchResultPosition += 500;
                                }
                                else if (responseStatusStr.InnerText == "OK")
                                {
                                    finishSearch = true;
                                }
                                else
                                {
                                    //never happens
                                    finishSearch = true;
                                }

                                XmlElement metaId = null;
                                XmlElement startDateTime = null;
                                XmlElement localId = null;

                                XmlNodeList nodeList = matchList.GetElementsByTagName(@"searchMatchItem");
                                foreach (XmlNode childNode in nodeList)
                                {
                                    XmlNodeList childNodeList = ((XmlElement)childNode).GetElementsByTagName(@"logDescriptor");
                                    // Only the first logDescriptor of an item is read. A second
                                    // one in the same item is ignored.
                                    XmlNode datapieceNode = childNodeList.Item(0);

                                    foreach (XmlNode node in datapieceNode.ChildNodes)
                                    {
                                        if (node is XmlElement && node.Name == "metaId")
                                        {
                                            metaId = (XmlElement)node;
                                        }

                                        else if (node is XmlElement && node.Name == "StartDateTime")
                                        {
                                            startDateTime = (XmlElement)node;
                                        }

                                        else if (node is XmlElement && node.Name == "localId")
                                        {
                                            localId = (XmlElement)node;
                                        }
                                    }

                                    // A localId with no digits, or one naming another channel,
                                    // moves on to the next item without ending the search.
                                    if (localId != null && localId.InnerText != "")
                                    {
                                        string onlyNumericText = "";

                                        foreach (char c in localId.InnerText)
                                        {
                                            if (c >= '0' && c <= '9')
                                                onlyNumericText += c;
                                        }

                                        var channelId = 0;
                                        var retVal = int.TryParse(onlyNumericText, out channelId);
                                        if (retVal)
                                        {
                                            if (channelId == nvrChannelId)
                                            {
                                                var dt = DateTime.MinValue;
                                                // A start time that the current culture cannot read
                                                // skips this item without failing the search.
                                                retVal = DateTime.TryParse(startDateTime.InnerText, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt);
                                                if (retVal && dt != DateTime.MinValue)
                                                {
                                                    // The same 3-second tolerance against the search end
                                                    // time applies as in the motion search.
                                                    if (dt.AddSeconds(3) >= endTime)// >= instead of > because for some reason nvr 7k returns date/time 1 sec too early
                                                    {
                                                        return true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            // Also the result when the window holds entries only for other channels, or only
            // entries older than the 3-second tolerance allows.
            return false;
        }

        /// <summary>
        /// Same search as IsMotionDetectedInNvr7kLogs, over the alarm-output log and a one-minute
        /// window.
        /// </summary>
        public static bool IsOutputTriggeredInNvr7kLogs(int nvrChannelId, string UUID, string addressIP, string login, string password, int timeout = 1000)
        {
            string responseString = "";

            try
            {
                string logType = @"log.TALRATOR.com/Alarm/alarmOut";
                var endTime = DateTime.Now;
                // With endTime at 08:15:00, startTime is 08:14:00. Through the 3-second rule
                // below, only entries stamped 08:14:57 or later can count.
                var startTime = endTime.AddMinutes(-1);
                int maxResults = 1000;
                int searchResultPosition = 0;

                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/ContentMgmt/logSearch");

                bool finishSearch = false;
                while (!finishSearch)
                {
                    string logSearchRequestData = @"<?xml version=""1.0"" encoding=""UTF-8""?>" +
                      @"<CMSearchDescription>" +
                        @"<searchID>" + UUID + @"</searchID>" +
                        @"<metaId>" + logType + @"</metaId>" +
                        @"<timeSpanList>" +
                          @"<timeSpan>" +
                            @"<startTime>" + startTime.ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</startTime>" +
                            @"<endTime>" + endTime.ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</endTime>" +
                          @"</timeSpan>" +
                        @"</timeSpanList>" +
                        @"<maxResults>" + maxResults.ToString() + @"</maxResults>" +
                        @"<searchResultPostion>" + searchResultPosition.ToString() + @"</searchResultPostion>" +
                      @"</CMSearchDescription>";

                    // Posts the same search description as the other log searches, differing only
                    // in the alarm-output metaId.
                    responseString = HttpPOST(uri, logSearchRequestData, login, password, timeout);

                    if (responseString != null && responseString != "")
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(responseString);
                        var rootEl = xmlDoc.DocumentElement;

                        var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                        nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                        XmlElement matchList = null;
                        XmlElement responseStatus = null;
                        XmlElement responseStatusStr = null;
                        XmlElement numOfMatches = null;

                        foreach (XmlNode childNode in rootEl.ChildNodes)
                        {
                            if (childNode is XmlElement && childNode.Name == "matchList")
                            {
                                matchList = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "responseStatus")
                            {
                                responseStatus = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "responseStatusStrg")
                            {
                                responseStatusStr = (XmlElement)childNode;
                            }
                            else if (childNode is XmlElement && childNode.Name == "numOfMatches")
                            {
                                numOfMatches = (XmlElement)childNode;
                            }
                        }

                        // A reply missing any of the three status elements is treated as no
                        // trigger, with no further page requested.
                        if (responseStatus == null || responseStatusStr == null || numOfMatches == null)
                            return false;

                        if (responseStatus.InnerText == "true" && (responseStatusStr.InnerText == "OK" || responseStatusStr.InnerText == "MORE") && (int.Parse(numOfMatches.InnerText) > 0))
                        {
                            if (matchList != null)
                            {
                                if (responseStatusStr.InnerText == "MORE")
                                {
                                    finishSearch = false;
                                    searchResultPosition += 500;
                                }
                                else if (responseStatusStr.InnerText == "OK")
                                {
                                    finishSearch = true;
                                }
                                else
                                {
                                    //never happens
                                    finishSearch = true;
                                }

                                XmlElement metaId = null;
                                XmlElement startDateTime = null;
                                XmlElement localId = null;

                                XmlNodeList nodeList = matchList.GetElementsByTagName(@"searchMatchItem");
                                // Item order within a page does not matter, because the first
                                // qualifying item returns true.
                                foreach (XmlNode childNode in nodeList)
                                {
                                    XmlNodeList childNodeList = ((XmlElement)childNode).GetElementsByTagName(@"logDescriptor");
                                    XmlNode datapieceNode = childNodeList.Item(0);

                                    foreach (XmlNode node in datapieceNode.ChildNodes)
                                    {
                                        if (node is XmlElement && node.Name == "metaId")
                                        {
                                            metaId = (XmlElement)node;
                                        }

                                        else if (node is XmlElement && node.Name == "StartDateTime")
                                        {
                                            startDateTime = (XmlElement)node;
                                        }

                                        else if (node is XmlElement && node.Name == "localId")
                                        {
                                            localId = (XmlElement)node;
                                        }
                                    }

                                    // The digit-only comparison also means that a localId such as
                                    // Output 12 is treated as channel 12.
                                    if (localId != null && localId.InnerText != "")
                                    {
                                        string onlyNumericText = "";

                                        foreach (char c in localId.InnerText)
                                        {
                                            if (c >= '0' && c <= '9')
                                                onlyNumericText += c;
                                        }

                                        var channelId = 0;
                                        var retVal = int.TryParse(onlyNumericText, out channelId);
                                        if (retVal)
                                        {
                                            if (channelId == nvrChannelId)
                                            {
                                                var dt = DateTime.MinValue;
                                                retVal = DateTime.TryParse(startDateTime.InnerText, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt);
                                                if (retVal && dt != DateTime.MinValue)
                                                {
                                                    // The same 3-second tolerance against the search end
                                                    // time applies as in the motion search.
                                                    if (dt.AddSeconds(3) >= endTime)// >= instead of > because for some reason nvr 7k returns date/time 1 sec too early
                                                    {
                                                        return true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            // Reached after an OK page with no recent entry for this channel, or after any caught
            // exception.
            return false;
        }

        /// <summary>
        /// Reads the first child of the root and looks inside it for the channel's
        /// VideoNotification. It is false on no reply, no matching id, any motionDetect text other
        /// than "true", or any exception.
        /// </summary>
        public static bool IsMotionDetected(int nvrChannelId, string addressIP, string login, string password, int timeout = 200)
        {
            try
            {
                // This path is polled with a 200 ms default timeout, so a device that answers
                // slowly reads as no motion.
                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/Notification/video");

                string responseString = HttpGET(uri, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return false;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;

                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                //only one is present
                XmlElement videoNotification = (XmlElement)rootEl.FirstChild;

                // The cast above throws if the first child is not an element, for example a
                // comment, and the catch then returns false.
                if (videoNotification == null)
                    return false;

                // GetElementsByTagName searches every descendant of that first child, so
                // VideoNotification elements are found at any depth.
                XmlNodeList nodeList = videoNotification.GetElementsByTagName(@"VideoNotification");
                if (videoNotification == null)
                    return false;
                foreach (XmlNode childNode in nodeList)
                {
                    // The id text is compared as a string, so channel 3 matches an id of 3 but not
                    // one of 03.
                    foreach (XmlNode childNodeInside in childNode.ChildNodes)
                    {
                        // The id and motionDetect elements must be siblings within the same
                        // VideoNotification.
                        if (childNodeInside.Name == "id" && childNodeInside.InnerText == nvrChannelId.ToString())
                        {
                            foreach (XmlNode childNodeInside2 in childNode.ChildNodes)
                            {
                                if (childNodeInside2.Name == "motionDetect")
                                {
                                    // Only the exact lowercase text true counts. True or 1 both
                                    // read as false.
                                    var isDetected = (childNodeInside2.InnerText == "true" ? true : false);
                                    return isDetected;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Maps each channel id to its motion flag. An id must appear before its motionDetect to be
        /// recorded, and the first value for an id is kept. Any exception returns the entries
        /// gathered so far.
        /// </summary>
        public static Dictionary<int, bool> IsMotionDetectedForChannels(string addressIP, string login, string password, int timeout = 200)
        {
            // Starts empty, and an empty map is what every early exit returns.
            Dictionary<int, bool> retVal = new Dictionary<int, bool>();                                                                     
            try
            {
                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/Notification/video");

                // Uses the same notification path and 200 ms default as IsMotionDetected, but one
                // request serves all channels.
                string responseString = HttpGET(uri, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return retVal;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;

                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                //only one is present
                XmlElement videoNotification = (XmlElement)rootEl.FirstChild;

                if (videoNotification == null)
                    return retVal;

                XmlNodeList nodeList = videoNotification.GetElementsByTagName(@"VideoNotification");
                if (videoNotification == null)
                    return retVal;
                foreach (XmlNode childNode in nodeList)
                {
                    // The inner scan repeats once per child of the notification. The ContainsKey
                    // guard keeps those repeats from adding duplicates.
                    foreach (XmlNode childNodeInside in childNode.ChildNodes)
                    {
                        // nId is reset for each outer pass and after each added entry, so a
                        // motionDetect is paired with the nearest earlier id in the same
                        // notification.
                        var nId = -1;
                        foreach (XmlNode childNodeInside2 in childNode.ChildNodes)
                        {
                            if (childNodeInside2.Name == "id")
                            {
                                // int.Parse throws on a non-numeric id, for example A1, and that
                                // ends the whole scan.
                                nId = int.Parse(childNodeInside2.InnerText);
                            }
                            if (childNodeInside2.Name == "motionDetect")
                            {
                                var isDetected = (childNodeInside2.InnerText == "true" ? true : false);
                                if (nId != -1)
                                {
                                    if (!retVal.ContainsKey(nId))
                                    {
                                        retVal.Add(nId, isDetected);
                                        nId = -1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // The map holds only channels named in the reply. A missing key means the channel was
            // not reported, not that its motion is off.
            return retVal;
        }

        /// <summary>
        /// Looks up the SensorNotification whose id equals inputNumber and returns whether
        /// sensorDetect is "true".
        /// </summary>
        public static bool IsInputTriggered(int inputNumber, string addressIP, string login, string password, int timeout = 200)
        {
            try
            {
                // Sensor states come from the event notification path, polled with a 200 ms
                // default timeout.
                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/Notification/event");

                string responseString = HttpGET(uri, login, password, timeout);

                if (responseString == null || responseString == "")
                {
                    return false;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;

                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                XmlElement alarmList = null;

                // SensorList is looked for only among direct children of the root. If several
                // appear, the last one is used.
                foreach (XmlNode childNode in rootEl.ChildNodes)
                {
                    if (childNode.Name == "SensorList")
                    {
                        alarmList = (XmlElement)childNode;
                    }
                }

                if (alarmList == null)
                    return false;

                // SensorNotification elements are collected from any depth inside that list.
                XmlNodeList nodeList = alarmList.GetElementsByTagName(@"SensorNotification");
                if (nodeList == null)
                    return false;
                foreach (XmlNode childNode in nodeList)
                {
                    foreach (XmlNode childNodeInside in childNode.ChildNodes)
                    {
                        // inputNumber is compared with the id as text, so input 2 matches an id of
                        // 2 but not one of 02.
                        if (childNodeInside.Name == "id" && childNodeInside.InnerText == inputNumber.ToString())
                        {
                            foreach (XmlNode childNodeInside2 in childNode.ChildNodes)
                            {
                                if (childNodeInside2.Name == "sensorDetect")
                                {
                                    var isDetected = (childNodeInside2.InnerText == "true" ? true : false);
                                    return isDetected;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        // detects which alarm input is on
        public static Dictionary<int, bool> AreInputsTriggered(string addressIP, string login, string password, int timeout = 200)
        {
            // Maps each sensor id to whether its sensorDetect text is exactly true. A reply
            // without a SensorList gives an empty map.
            Dictionary<int, bool> retVal = new Dictionary<int, bool>();
            try
            {
                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/Notification/event");

                string responseString = HttpGET(uri, login, password, timeout);

                if (string.IsNullOrEmpty(responseString))
                {
                    return retVal;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;

                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                XmlElement alarmList = null;

                foreach (XmlNode childNode in rootEl.ChildNodes)
                {
                    if (childNode.Name == "SensorList")
                    {
                        alarmList = (XmlElement)childNode;
                    }
                }

                if (alarmList == null)
                    return retVal;

                XmlNodeList nodeList = alarmList.GetElementsByTagName(@"SensorNotification");
                if (nodeList == null)
                    return retVal;
                foreach (XmlNode childNode in nodeList)
                {
                    // The outer loop looks for the id child, and the inner loop then scans the
                    // same notification's children for sensorDetect, in either order.
                    foreach (XmlNode childNodeInside in childNode.ChildNodes)
                    {
                        if (childNodeInside.Name == "id")
                        {
                            foreach (XmlNode childNodeInside2 in childNode.ChildNodes)
                            {
                                if (childNodeInside2.Name == "sensorDetect")
                                {
                                    // The id text is parsed only once a sensorDetect sibling is
                                    // found. A non-numeric id throws, and the map gathered so far
                                    // is returned.
                                    int index = int.Parse(childNodeInside.InnerText);
                                    var isDetected = (childNodeInside2.InnerText == "true" ? true : false);
                                    // A duplicate id keeps the first value seen. Later
                                    // notifications for that id are ignored.
                                    if (!retVal.ContainsKey(index))
                                    {
                                        retVal.Add(index, isDetected);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // An empty map means no reply, no SensorList, or a failure before the first entry.
            return retVal;
        }

        /// <summary>
        /// Maps each manual trigger id to whether its trigger text is "true". Duplicate ids keep
        /// the first value.
        /// </summary>
        public static Dictionary<int, bool> AreOutputsTriggered(string addressIP, string login, string password, int timeout = 200)
        {
            Dictionary<int, bool> retVal = new Dictionary<int, bool>();
            try
            {
                // Output states are read from the manual-trigger path, the same one
                // SetOutputTriggered writes to with an id appended.
                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/Event/manual");

                string responseString = HttpGET(uri, login, password, timeout);

                if (string.IsNullOrEmpty(responseString))
                {
                    return retVal;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;

                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                // Manual elements are gathered from any depth under the root.
                XmlNodeList nodeList = rootEl.GetElementsByTagName(@"Manual");
                if (nodeList == null)
                    return retVal;

                foreach (XmlNode childNode in nodeList)
                {
                    // Enumerating an XmlNode directly walks its child nodes, the same as
                    // ChildNodes.
                    foreach (XmlNode childNodeInside in childNode)
                    {
                        if (childNodeInside.Name == "id")
                        {
                            foreach (XmlNode childNodeInside2 in childNode)
                            {
                                if (childNodeInside2.Name == "trigger")
                                {
                                    // Parsed only once a trigger sibling is found. A non-numeric
                                    // id throws, and the catch returns the map built so far.
                                    int index = int.Parse(childNodeInside.InnerText);
                                    var isDetected = (childNodeInside2.InnerText == "true" ? true : false);
                                    if (!retVal.ContainsKey(index))
                                    {
                                        retVal.Add(index, isDetected);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// The trigger state is sent lowercase ("true"/"false") because bool.ToString gives
        /// "True"/"False".
        /// </summary>
        public static bool SetOutputTriggered(int id, bool state, string addressIP, string login, string password, int timeout = 1000)
        {
            // Stays false unless IsResponseOk confirms the reply.
            bool retVal = false;
            try
            {
                // For id 1 the path is Event/manual/1, and the same id is repeated in the body.
                string uri = string.Format("http://{0}/{1}/{2}", addressIP, "ISAPI/Event/manual", id);

                string reqData = @"<?xml version=""1.0"" encoding=""UTF-8""?><Manual version=""1.0"" xmlns=""http://www.isapi.org/ver20/XMLSchema""><id>" + id.ToString() + @"</id><trigger>" + state.ToString().ToLower() + @"</trigger></Manual>";

                string response = HttpPUT(uri, reqData, login, password, timeout);

                // IsResponseOk throws on a malformed or partial reply. The catch then leaves
                // retVal false.
                retVal = IsResponseOk(response);
            }
            catch (System.Exception)
            {
            }
            return retVal;
        }

        /// <summary>
        /// Counts IOInputPort elements. An empty or failed reply makes LoadXml throw, so the result
        /// is 0.
        /// </summary>
        public static int GetAlarmInputCount(string addressIP, string login, string password, int timeout = 500)
        {
            // 0 is also the failure value, so a device with no inputs looks the same as one that
            // did not answer.
            int retVal = 0;
            string responseString = "";
            try
            {
                string uri = string.Format("http://{0}/{1}/", addressIP, "ISAPI/System/IO/inputs");

                responseString = HttpGET(uri, login, password, timeout);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;
                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");
                // IOInputPort is counted at any depth, so the count does not depend on how the
                // ports are nested.
                XmlNodeList nodeList = rootEl.GetElementsByTagName(@"IOInputPort");

                retVal = nodeList.Count;

            }
            catch (System.Exception)
            {
                retVal = 0;
            }
            return retVal;
        }

        /// <summary>
        /// Counts Manual elements under the manual event path. An empty or failed reply gives 0.
        /// </summary>
        public static int GetAlarmOuputCount(string addressIP, string login, string password, int timeout = 500)
        {
            // The same 0-on-failure rule as GetAlarmInputCount applies, with a 500 ms default
            // timeout.
            int retVal = 0;
            string responseString = "";
            try
            {
                string uri = string.Format("http://{0}/{1}/", addressIP, "ISAPI/Event/manual/");

                responseString = HttpGET(uri, login, password, timeout);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(responseString);
                var rootEl = xmlDoc.DocumentElement;
                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");
                // Manual elements are counted at any depth under the root, the same element that
                // AreOutputsTriggered reads ids from.
                XmlNodeList nodeList = rootEl.GetElementsByTagName(@"Manual");

                retVal = nodeList.Count;

            }
            catch (System.Exception)
            {
                retVal = 0;
            }
            return retVal;
        }

        /// <summary>
        /// Returns 0x0 unless a StreamingChannel with a matching id has a Transport whose first
        /// child is not itself Transport. A width or height that is missing stays 0.
        /// </summary>
        public static Size GetChannelResolution(int nvrChannelId, string addressIP, string login, string password, int timeout = 1000)
        {
            // Size is a value type, so Width and Height are set directly on this local copy, which
            // is then returned.
            Size recvRes = new Size(0, 0);
            try
            {
                string responseString = "";

                // The channel id is the last path segment, so channel 5 queries
                // StreamingProxy/channel/5.
                string uri = string.Format("http://{0}/{1}/{2}", addressIP, "ISAPI/ContentMgmt/StreamingProxy/channel", nvrChannelId.ToString());

                responseString = HttpGET(uri, login, password, timeout);

                if (responseString != null && responseString != "")
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(responseString);

                    // StreamingChannel may appear at any depth. The id test below picks the one
                    // for the requested channel.
                    XmlNodeList nodeList = xmlDoc.GetElementsByTagName(@"StreamingChannel");
                    if (nodeList != null)
                    {
                        foreach (XmlNode node in nodeList)
                        {
                            XmlNodeList childNodes = node.ChildNodes;
                            foreach (XmlNode childNode in childNodes)
                            {
                                // The id child is compared as text with the requested channel, and
                                // only a match leads to scanning its siblings.
                                if (childNode.Name == @"id" && childNode.InnerText == nvrChannelId.ToString())
                                {
                                    // The sibling scan covers every child of the same
                                    // StreamingChannel, whether it comes before or after the id.
                                    foreach (XmlNode node2 in childNodes)
                                    {
                                        // A Transport without children makes FirstChild null,
                                        // which throws, and the catch returns what has been read
                                        // so far.
                                        if (node2.Name == @"Transport" && node2.FirstChild.Name != "Transport")
                                        {
                                            foreach (XmlNode child2Node2 in node2.ChildNodes)
                                            {
                                                if (child2Node2.Name == @"videoResolutionWidth")
                                                {
                                                    // A height that fails to parse after a width of 1920
                                                    // ends in the catch and returns 1920x0.
                                                    recvRes.Width = int.Parse(child2Node2.InnerText);
                                                }
                                                if (child2Node2.Name == @"videoResolutionHeight")
                                                {
                                                    recvRes.Height = int.Parse(child2Node2.InnerText);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return recvRes;
        }

        /// <summary>
        /// Returns the videoCodecType found under the same Transport rule as GetChannelResolution,
        /// or "" if none is found.
        /// </summary>
        public static string GetChannelCodec(int nvrChannelId, string addressIP, string login, string password, int timeout = 1000)
        {
            // Stays empty when the reply, the channel or the codec element is missing, and when an
            // exception is caught.
            string recvCodec = "";
            try
            {
                string responseString = "";

                // Same request as GetChannelResolution, so reading both the resolution and the
                // codec costs two GETs of the same document.
                string uri = string.Format("http://{0}/{1}/{2}", addressIP, "ISAPI/ContentMgmt/StreamingProxy/channel", nvrChannelId.ToString());

                responseString = HttpGET(uri, login, password, timeout);

                if (responseString != null && responseString != "")
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(responseString);

                    XmlNodeList nodeList = xmlDoc.GetElementsByTagName(@"StreamingChannel");
                    if (nodeList != null)
                    {
                        foreach (XmlNode node in nodeList)
                        {
                            XmlNodeList childNodes = node.ChildNodes;
                            foreach (XmlNode childNode in childNodes)
                            {
                                if (childNode.Name == @"id" && childNode.InnerText == nvrChannelId.ToString())
                                {
                                    Size recvRes = new Size(0, 0);
                                    foreach (XmlNode node2 in childNodes)
                                    {
                                        if (node2.Name == @"Transport" && node2.FirstChild.Name != "Transport")
                                        {
                                            foreach (XmlNode child2Node2 in node2.ChildNodes)
                                            {
                                                if (child2Node2.Name == @"videoCodecType")
                                                {
                                                    // A later videoCodecType in another qualifying
                                                    // Transport overwrites an earlier one.
                                                    recvCodec = child2Node2.InnerText;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return recvCodec;
        }

        /// <summary>
        /// Returns recorded intervals on the channel's track (channel times 100 plus 1) for one day
        /// or one calendar month. For a month, only days that the daily distribution reports as
        /// recorded are queried. Any failure ends the scan and returns what was collected so far.
        /// </summary>
        public static List<RecordingTimeWithType> GetRecordingTimesForPeriod(DateTime date, int nvrChannelId, string addressIP, string login, string password, int timeoutForOneDay = 500, Period period = Period.Day)
        {
            // Its only use is as the sixth argument to GetDaysWithRecordingsInMonth. That
            // parameter is the timeout there, so the monthly lookup waits up to 1000 ms.
            int maxResults = 1000;
            List<DateTime> datesList = new List<DateTime>();
            // Entries from every searched day accumulate in this one list.
            List<RecordingTimeWithType> reclist = new List<RecordingTimeWithType>();
            string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/ContentMgmt/search");
            int resTimeout = 0;
            DateTime startTime;
            DateTime endTimeTmp;
            DateTime endTime;

            // For a date in March, startTime is March 1 at 00:00:00 and endTime is March 31 at
            // 23:59:59. The recorded days are fetched first so that days with no recordings cost
            // no request.
            if (period == Period.Month)
            {
                startTime = Date.ClipToMonth(date);
                endTimeTmp = Date.ClipToMonth(date);
                endTimeTmp = endTimeTmp.AddMonths(1);
                endTime = endTimeTmp.AddSeconds(-1);
                // An empty day list means that in month mode every pass skips its POST, and the
                // result is an empty list.
                datesList = GetDaysWithRecordingsInMonth(startTime, nvrChannelId, addressIP, login, password, maxResults, Period.Month);
                // The value later sent as maxResults is 1000 per recorded day in the month, so 12
                // recorded days send 12000.
                resTimeout = 1000 * datesList.Count;
            }
            else if(period == Period.Day)
            {
                startTime = Date.ClipToDay(date);
                endTimeTmp = Date.ClipToDay(date);
                endTimeTmp = endTimeTmp.AddDays(1);
                endTime = endTimeTmp.AddSeconds(-1);
                resTimeout = 1000;
            }
            else
            {
                // Any value other than Month takes this one-day span, including Year.
                startTime = Date.ClipToDay(date);
                endTimeTmp = Date.ClipToDay(date);
                endTimeTmp = endTimeTmp.AddDays(1);
                endTime = endTimeTmp.AddSeconds(-1);
                resTimeout = 1000;
            }

            // Clamps the search to the present, so the current day or month is searched only up to
            // now.
            var now = DateTime.Now;
            // For a month still in progress, the end moves back to the present. A search run
            // mid-month ends at the current time, not at the month's last second.
            if (endTime > DateTime.Now)
                endTime = now;

            try
            {
                // tm marks the exclusive end of the current one-day request window and starts at
                // startTime.
                DateTime tm = startTime;
                // An empty or inverted span, for example a start in the future, returns an empty
                // list without any request.
                if (tm >= endTime)
                    return reclist;

                // Each pass handles one day: it builds a request, sends it if the day qualifies,
                // and then advances startTime.
                while (tm < endTime)
                {
                    // tm moves one day past the previous tm, truncated to the minute and capped at
                    // endTime. The span sent runs from startTime to one second before tm.
                    tm = Date.ClipToMinute(tm.AddDays(1));
                    if (tm > endTime)
                    {
                        tm = endTime;
                    }

                    // Every day's search gets its own random search id.
                    string m_searchId = Utils.InsertSeparatorsIntoRandomizedHexString(Utils.RandomizeHexString(32));

                    // For a past day, one request runs from 00:00:00 to 23:59:58, because tm is
                    // capped at the 23:59:59 end and one second is taken off. In a 31-day month,
                    // each of 31 passes covers one day the same way.
                    string logSearchRequestData = @"<?xml version=""1.0"" encoding=""UTF-8""?>" +
                      @"<CMSearchDescription>" +
                        @"<searchID>" + m_searchId + @"</searchID>" +
                        @"<trackList>" +
                           @"<trackID>" + (nvrChannelId * 100 + 1).ToString() + @"</trackID>" +
                        @"</trackList>" +
                        @"<timeSpanList>" +
                          @"<timeSpan>" +
                            @"<startTime>" + startTime.ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</startTime>" +
                            @"<endTime>" + (tm.AddSeconds(-1)).ToString("yyyy-MM-ddTHH:mm:ssZ") + @"</endTime>" +
                          @"</timeSpan>" +
                        @"</timeSpanList>" +
                        @"<maxResults>" + resTimeout.ToString() + @"</maxResults>" +
                        @"<searchResultPostion>0</searchResultPostion>" +
                        @"<metadataList>" +
                          @"<metadataDescriptor>//metadata.psia.org</metadataDescriptor>" +
                        @"</metadataList>" +
                      @"</CMSearchDescription>";

                    // For a month, days missing from datesList are skipped. datesList holds
                    // midnight values, so the match relies on startTime staying at midnight.
                    if (period == Period.Day || datesList.Contains(startTime))
                    {
                        // Each day's POST uses timeoutForOneDay, so a month with many recorded
                        // days can wait that long once per day, in sequence.
                        string responseString = HttpPOST(uri, logSearchRequestData, login, password, timeoutForOneDay);

                        if (responseString != null && responseString != "")
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml(responseString);
                            var rootEl = xmlDoc.DocumentElement;

                            var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                            nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                            XmlElement matchList = null;
                            XmlElement responseStatus = null;
                            XmlElement responseStatusStr = null;
                            XmlElement numOfMatches = null;

                            foreach (XmlNode childNode in rootEl.ChildNodes)
                            {
                                if (childNode is XmlElement && childNode.Name == "matchList")
                                {
                                    matchList = (XmlElement)childNode;
                                }
                                else if (childNode is XmlElement && childNode.Name == "responseStatus")
                                {
                                    responseStatus = (XmlElement)childNode;
                                }
                                else if (childNode is XmlElement && childNode.Name == "responseStatusStrg")
                                {
                                    responseStatusStr = (XmlElement)childNode;
                                }
                                else if (childNode is XmlElement && childNode.Name == "numOfMatches")
                                {
                                    numOfMatches = (XmlElement)childNode;
                                }
                            }

                            // A response without the status elements stops the whole loop, so
                            // later days are not searched.
                            if (responseStatus == null || responseStatusStr == null || numOfMatches == null)
                                break;

                            // A false status or zero matches skips this day's items but lets the
                            // loop go on to the next day.
                            if (responseStatus.InnerText == "true" && (responseStatusStr.InnerText == "OK" || responseStatusStr.InnerText == "MORE") && (int.Parse(numOfMatches.InnerText) > 0))
                            {
                                if (matchList != null)
                                {
                                    XmlNodeList nodeList = matchList.GetElementsByTagName(@"searchMatchItem");
                                    // recordsType and the times are reused across items and
                                    // overwritten for each item. An item is added only when both
                                    // of its time strings parse.
                                    RecordsType recordsType = RecordsType.ManualRecording;
                                    var dateTimeFrom = DateTime.MinValue;
                                    var dateTimeTo = DateTime.MinValue;
                                    foreach (XmlNode childNode in nodeList)
                                    {
                                        if (childNode is XmlElement)
                                        {
                                            XmlNodeList childNodeList = ((XmlElement)childNode).GetElementsByTagName(@"timeSpan");
                                            // Items without a timeSpan are skipped, leaving
                                            // recordsType and the times as they were.
                                            XmlNode datapieceNode = childNodeList.Item(0);
                                            if (datapieceNode == null)
                                            {
                                                continue;
                                            }

                                            // The first and last children of timeSpan are taken as
                                            // the start and end times, so a timeSpan with a
                                            // different child order or extra children would read
                                            // the wrong values.
                                            var retVal = DateTime.TryParse(datapieceNode.FirstChild.InnerText, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dateTimeFrom);
                                            retVal &= DateTime.TryParse(datapieceNode.LastChild.InnerText, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dateTimeTo);

                                            XmlNodeList childTypeNodeList = ((XmlElement)childNode).GetElementsByTagName(@"metadataMatches");
                                            // An item without metadataMatches is skipped even when
                                            // its times parsed.
                                            XmlNode typeNode = childTypeNodeList.Item(0);
                                            if (typeNode == null)
                                            {
                                                continue;
                                            }
                                            // The first matching substring wins. Any text
                                            // containing "motion" maps to MotionDetection before
                                            // the combined cases are tested, and text matching
                                            // none of them maps to All.
                                            if (typeNode.InnerText.Contains("motion"))
                                                recordsType = RecordsType.MotionDetection;
                                            else if (typeNode.InnerText.Contains("alarm"))
                                                recordsType = RecordsType.AlarmTrigger;
                                            else if (typeNode.InnerText.Contains("motionAndAlarm"))
                                                recordsType = RecordsType.AlarmAndMotionDetection;
                                            else if (typeNode.InnerText.Contains("motionOrAlarm"))
                                                recordsType = RecordsType.AlarmOrShiftDynamicDetection;
                                            else if (typeNode.InnerText.Contains("manual"))
                                                recordsType = RecordsType.ManualRecording;
                                            else if (typeNode.InnerText.Contains("timing"))
                                                recordsType = RecordsType.TimerRecording;
                                            else
                                                recordsType = RecordsType.All;

                                            // The added entry holds the times after
                                            // AdjustToUniversal, so any offset in the reply has
                                            // been converted to UTC.
                                            if (retVal)
                                            {
                                                reclist.Add(new RecordingTimeWithType(dateTimeFrom, dateTimeTo, recordsType));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Moves to the next day. Reaching endTime ends the loop even if tm is still
                    // behind.
                    startTime = startTime.AddDays(1);
                    if (startTime >= endTime)
                    {
                        break;
                    }

                    // Pauses briefly between per-day requests to the device.
                    Thread.Sleep(2);
                } // while loop

                
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
            }
            // Entries are in the order the device returned them, day by day. No sorting or merging
            // is done here.
            return reclist;
        }

        /// <summary>
        /// Returns the days of date's month that the track reports as recorded. Days whose number
        /// does not form a valid date are dropped, and any failure yields the days found so far.
        /// </summary>
        public static List<DateTime> GetDaysWithRecordingsInMonth(DateTime date, int nvrChannelId, string addressIP, string login, string password, int timeout = 500, Period period = Period.Month)
        {
            var recList = new List<DateTime>();
            try
            {
                // The track id follows the same rule of channel times 100 plus 1, so channel 1
                // posts to tracks/101/dailyDistribution.
                string uri = string.Format("http://{0}/{1}/{2}/{3}", addressIP, "ISAPI/ContentMgmt/record/tracks", nvrChannelId * 100 + 1, "dailyDistribution");
                
                // Only the year and month of date are sent, so its day and time play no part. The
                // month goes out unpadded, for example 3.
                string reqData = @"<?xml version=""1.0"" encoding=""UTF-8""?><trackDailyParam><year>" + date.Year.ToString() + @"</year><monthOfYear>" + date.Month.ToString() + @"</monthOfYear></trackDailyParam>";

                string response = HttpPOST(uri, reqData, login, password, timeout);

                if (response != null && response != "")
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(response);
                    var rootEl = xmlDoc.DocumentElement;

                    var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                    nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                    // day elements are gathered from any depth under the root.
                    XmlNodeList nodeList = rootEl.GetElementsByTagName(@"day");

                    
                    foreach (XmlNode node in nodeList)
                    {
                        // dt and retVal are reset for each day element, so one day's values never
                        // carry into the next.
                        var dt = DateTime.MinValue;
                        var retVal = false;
                        foreach (XmlNode childNode2 in node.ChildNodes)
                        {
                            if (childNode2 is XmlElement && childNode2.Name == "dayOfMonth")
                            {
                                try
                                {
                                    // A day number outside the month, for example 31 in April,
                                    // throws here and leaves the day as MinValue so it is not
                                    // added.
                                    dt = new DateTime(date.Year, date.Month, int.Parse(childNode2.InnerText));
                                }
                                catch
                                {
                                    dt = DateTime.MinValue;
                                }
                            }
                            else if (childNode2 is XmlElement && childNode2.Name == "record")
                            {
                                // Only the exact lowercase text true marks a day as recorded.
                                retVal = (childNode2.InnerText == "true" ? true : false);
                            }
                            // This check runs after each child, so a day is added once both
                            // dayOfMonth and record="true" have been read, whatever their order.
                            // Any later child repeats the check and adds the same date again.
                            if (dt != DateTime.MinValue && retVal == true)
                            {
                                recList.Add(dt);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                var md = ex.Message;
            }
            // Days are listed in the order of the reply's day elements.
            return recList;
        }

        /// <summary>
        /// Produces the host or host:port text that goes in the authority part of the URLs here.
        /// Port 0 leaves the port out, so an address A with port 8080 gives A:8080, and with port 0
        /// just A.
        /// </summary>
        public static string MakeAddressUrl(IPAddress ip, uint port)
        {
            if (port != 0)
                return string.Format("{0}:{1}", ip.ToString(), port);
            else
                return string.Format("{0}", ip.ToString());
        }

        /// <summary>
        /// Takes MACAddress from the first Link element under the root's first child. It returns ""
        /// on no reply or a missing element, and the last MACAddress wins if there are several.
        /// </summary>
        public static string GetMacAddress(string addressIP, string login, string password, int timeout = 1000)
        {
            string macAddr = "";
            try
            {
                string uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/System/Network/interfaces");

                string responseString = HttpGET(uri, login, password, timeout);

                if (!string.IsNullOrEmpty(responseString))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(responseString);
                    var rootEl = xmlDoc.DocumentElement;

                    var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                    nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                    // A first child that is not an element, for example a comment, fails the cast
                    // and is caught, returning "".
                    XmlElement interfacesChild = (XmlElement)rootEl.ChildNodes[0];
                    if (interfacesChild == null)
                    {
                        return "";
                    }

                    // Link is searched at any depth under the first interface element.
                    XmlNodeList addressNodeList = interfacesChild.GetElementsByTagName(@"Link");
                    if (addressNodeList == null || addressNodeList.Count < 1)
                    {
                        return "";
                    }

                    // Only the first Link is used, even if the interface lists more than one.
                    XmlElement addressChild = (XmlElement)addressNodeList.Item(0);
                    if (addressChild == null)
                    {
                        return "";
                    }

                    foreach (XmlNode childNode in addressChild.ChildNodes)
                    {
                        if (childNode is XmlElement && childNode.Name == "MACAddress")
                        {
                            macAddr = childNode.InnerText;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return macAddr;
            }
            // Still empty when no reply came or the Link had no MACAddress child.
            return macAddr;
        }

        /// <summary>
        /// Returns 0 when there is no reply or on any failure, and a positive byte count otherwise.
        /// </summary>
        public static int DownloadRecording(int nvrChannelId, DateTime startTime, DateTime endTime, string addressIP, string login, string password, int timeout = 3000)
        {
            string responseString = "";
            byte[] bufferToSend;
            try
            {
                string uri = "";
                // The track number is the channel times 100 plus 1, so channel 2 gives track 201.
                // A fresh random 32-digit hex segment is part of every request path. Times are
                // written in compact form, for example 20240105T130000Z.
                uri = string.Format("http://{0}/{1}/{2}/{3}/{4}{5}{6}{7}", addressIP, "ISAPI/ContentMgmt/record", nvrChannelId * 100 + 1, Utils.RandomizeHexString(32), @"download?starttime=", startTime.ToString("yyyyMMddTHHmmssZ"), @"&endtime=", endTime.ToString("yyyyMMddTHHmmssZ"));

                // HttpGET reads the reply as text through StreamReader, so any binary content has
                // already been decoded as characters before it is trimmed and counted.
                responseString = HttpGET(uri, login, password, timeout);

                if (responseString == null || responseString == "")
                    return 0;

                // Strips everything before the character that precedes the first backslash. For
                // example, "ab\cd" gives an index of 0, which removes nothing, and "xyz\w" gives
                // 1, which leaves "yz\w". With no backslash, IndexOf returns -1, the index becomes
                // -2, and Remove throws, so the catch returns 0.
                int index = responseString.IndexOf("\\", 0) - 1;
                responseString = responseString.Remove(0, index);

                // The trimmed text is encoded as UTF-8 only to measure its length.
                bufferToSend = Encoding.UTF8.GetBytes(responseString);
            }
            catch (System.Exception e)
            {
                string errorMessage = e.Message;
                return 0;
            }
            // Returns the UTF-8 byte count of the trimmed response text, not the recording itself.
            return bufferToSend.Length;
        }

        /// <summary>
        /// Returns null when the reply is empty or lists no InputProxyChannel. Otherwise it returns
        /// channelCount flags, set true for each listed id.
        /// </summary>
        public static bool[] GetIPChannels(int channelCount, string addressIP, string login, string password, int timeout = 3000)
        {
            // null separates no reply or no channel list from a list in which some entries are
            // false.
            bool[] retVal = null;
            string responseString = "";
            try
            {
                string uri = "";
                uri = string.Format("http://{0}/{1}", addressIP, "ISAPI/ContentMgmt/InputProxy/channels");

                responseString = HttpGET(uri, login, password, timeout);

                if (!string.IsNullOrEmpty(responseString))
                {

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(responseString);
                    var rootEl = xmlDoc.DocumentElement;

                    var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                    nsmgr.AddNamespace("", "http://www.isapi.org/ver20/XMLSchema");

                    // The root itself is the search scope, so InputProxyChannel is found at any
                    // depth.
                    XmlElement interfacesChild = rootEl;
                    if (interfacesChild == null)
                    {
                        return retVal;
                    }

                    XmlNodeList addressNodeList = interfacesChild.GetElementsByTagName(@"InputProxyChannel");
                    if (addressNodeList == null || addressNodeList.Count < 1)
                    {
                        return retVal;
                    }

                    // The array is sized by the caller's channelCount, not by the reply. Ids that
                    // are not listed stay false.
                    retVal = new bool[channelCount];

                    foreach (var childNode0 in addressNodeList)
                    {
                        if (childNode0 is XmlElement)
                        {
                            foreach (XmlNode childNode in ((XmlElement)childNode0).ChildNodes)
                            {
                                if (childNode is XmlElement && childNode.Name == "id")
                                {
                                    var index = int.Parse(childNode.InnerText);
                                    // Ids are 1-based, so id 4 sets index 3. Ids above
                                    // channelCount are skipped. Id 0 or below throws, and the
                                    // catch returns the array filled so far.
                                    if (index <= channelCount)
                                        retVal[index - 1] = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                string errorMessage = ex.Message;
                return retVal;
            }
            // The array is returned as filled, or null on the early exits.
            return retVal;
        }



        private static object syncHttpOperation = new object();

        /// <summary>
        /// Header collection that bypasses the restricted-header checks for Set and the indexer
        /// setter. Used only through SetHeaderByReflection.
        /// </summary>
        public class MyHeaderCollection : WebHeaderCollection
        {
            /// <summary>
            /// Copies each key together with its combined value string, so a header with several
            /// values is added back as one comma-joined value.
            /// </summary>
            public MyHeaderCollection(WebHeaderCollection headerCollection)
            {
                foreach (var key in headerCollection.AllKeys)
                {
                    Add(key, headerCollection[key]);
                }
            }

            /// <summary>
            /// Hides the base Set instead of overriding it, so it runs only when called through a
            /// MyHeaderCollection reference, as SetHeaderByReflection does.
            /// </summary>
            public void Set(string name, string value)
            {
                // AddWithoutValidate appends, so setting an existing name adds a second value
                // instead of replacing it.
                AddWithoutValidate(name, value);
            }

            /// <summary>
            /// Hides the base indexer, so assignment appends without validation only when the
            /// variable is typed as MyHeaderCollection.
            /// </summary>
            public new string this[string name]
            {
                get
                {
                    // Reads go to the base indexer unchanged. Only assignment behaves differently.
                    return base[name];
                }
                set
                {
                    AddWithoutValidate(name, value);
                }
            }

        }
    }
}
