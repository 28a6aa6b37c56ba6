/*
 * Wraps a camera's HTTP API and maps ONVIF events to detection events. GetConfig and SetConfig
 * send a single GET built from service "action", a function name and a ("name","Camera") pair.
 * LogIn posts to the login endpoint and, when the JSON result is "success", stores the Set-Cookie
 * and X-csrftoken header values in an HttpSession; LogOut and GetModel send them back through
 * ToHttpHeaders. GetModel runs login, a system-info post and logout in that order, so every call
 * opens and closes its own session. GleamVideoEventAnalyzer picks an analysis type from topic
 * substrings and start or stop from boolean data elements.
 */
using Seldelor.Utilities.Communication;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Devices.OnvifDevice;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Quasaren.Common.Devices.CameraApi.Gleam
{
    /// <summary>
    /// Holds no state; each method builds a fresh HttpCommunication from the connection it is
    /// given, so calls do not share anything but the device itself.
    /// </summary>
    public static class GleamCgi
    {
        /// <summary>
        /// Returns the response body of the getConfig call as a string without parsing it; HasError
        /// is not checked, so the body is returned whether or not the request reported an error.
        /// </summary>
        public static string GetConfig(IHttpConnection connections)
        {
            // SetConfig sends the same service and ("name","Camera") pair, differing only in the
            // function name and one extra pair.
            var requestData = new HttpRequestData
            {
                Service = "action",
                Function = "getConfig",
                ParamitersWithValue = new[]
                {
                    ("name", "Camera")
                }
            };
            // Uses the same three flags as SetConfig; LogIn and the session-based calls pass
            // different flag sets, so keep each call's flags as they are when editing.
            var comm = new HttpCommunication(connections, true, false, true);
            var resp = comm.Get(requestData.Request);
            return resp.DataAsString;
        }

        /// <summary>
        /// Returns true when the response reports no error; the response body is not inspected.
        /// </summary>
        public static bool SetConfig(IHttpConnection connections, string paramiter, string value)
        {
            // The caller's name and value are appended as given, e.g. SetConfig(c, "Brightness",
            // "50") adds the pairs ("name","Camera") and ("Brightness","50").
            var requestData = new HttpRequestData
            {
                Service = "action",
                Function = "setConfig",
                ParamitersWithValue = new[]
                {
                    ("name", "Camera"),
                    (paramiter, value)
                }
            };
            var comm = new HttpCommunication(connections, true, false, true);
            var resp = comm.Get(requestData.Request);
            return !resp.HasError;
        }

        /// <summary>
        /// Returns a session only when the login reply parses, reports success and carries both
        /// headers; any exception thrown while posting, parsing or reading headers is swallowed and
        /// null is returned, so callers must treat null as a failed login.
        /// </summary>
        public static HttpSession LogIn(IHttpConnection device)
        {
            try
            {
                string url = "API/Web/Login";
                // The post carries an empty body and no extra headers; this method adds no
                // credentials of its own.
                var loginResp = new HttpCommunication(device, true, true, true).PostJson(url, "", null);
                // A null response or a null body skips straight to returning null.
                if (loginResp?.DataAsString != null)
                {
                    var logInObj = JsonConvert.DeserializeObject<JsonLoginResponse>(loginResp.DataAsString);
                    // IsSuccess needs result to equal "success" exactly, so a reply such as
                    // {"result":"fail"} or one without a result field ends in null.
                    if (logInObj?.IsSuccess == true)
                    {
                        // Only the first value of each header is kept, and the cookie is stored
                        // exactly as the device sent it in Set-Cookie.
                        var cookieHeader = loginResp.Response.Headers.GetValues("Set-Cookie").First();
                        var tokenHeader = loginResp.Response.Headers.GetValues("X-csrftoken").First();

                        var session = new HttpSession()
                        {
                            Cookie = cookieHeader,
                            Token = tokenHeader,
                        };

                        return session;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// The session must not be null, since ToHttpHeaders is called on it without a check;
        /// returns true only when a response came back and reports no error, so a null response
        /// gives false.
        /// </summary>
        public static bool LogOut(IHttpConnection device, HttpSession session)
        {
            string url = "API/Web/Logout";
            var loginResp = new HttpCommunication(device, false, false, false).PostJson(url, "", session.ToHttpHeaders());
            return loginResp?.HasError == false;
        }

        /// <summary>
        /// Returns the device_name field of the system-info reply, or null when login, the request
        /// or parsing fails; the try block covers only the info request, so logout still follows a
        /// failed request.
        /// </summary>
        public static string GetModel(IHttpConnection device)
        {
            // Fixed request envelope with version "1.0" and an empty data object.
            var data = @"{""version"":""1.0"",""data"":{}}";
            var url = "API/SystemInfo/Base/Get";

            string res = null;
            var session = LogIn(device);
            if (session != null)
            {
                try
                {
                    var response = new HttpCommunication(device, false, false, false).PostJson(url, data, session.ToHttpHeaders());
                    if (response?.HasError == false)
                    {
                        var serializeObject = JsonConvert.DeserializeObject<JsonSystemInfoResponse>(response.DataAsString);
                        // Stays null when the reply has no data object or no device_name.
                        res = serializeObject?.data?.device_name;
                    }
                }
                catch (Exception)
                {
                }

                // Runs after the try block so the session is ended even when the info request
                // threw; its return value is ignored.
                LogOut(device, session);
            }

            return res;
        }
    }

    /// <summary>
    /// Stateless mapper from ONVIF event topics and data elements to detection events.
    /// </summary>
    public static class GleamVideoEventAnalyzer
    {
        /// <summary>
        /// Tests topic groups in a fixed order with substring matching, and the first group that
        /// matches decides the analysis type; inside a group "State" is tested before the group's
        /// own Is* flag, so State wins when both are present. When no topic group matches, or no
        /// tested element matches within the group, the None event is returned. Example: a topic
        /// ending in "LineDetector/Crossed" with State=false gives LineCrossing with StopDetection.
        /// onvifEvent and its Topic must be non-null, as both are dereferenced without checks.
        /// </summary>
        public static Common.VssCommon.VideoEvents.Enums.IDetectionEvent AnalyticDetection(OnvifEventXml onvifEvent)
        {
            // Default result, returned when nothing below matches.
            var res = new Common.VssCommon.VideoEvents.Enums.NoneVideoDetectionEvent() as Common.VssCommon.VideoEvents.Enums.IDetectionEvent;
            if (onvifEvent.Topic.Contains("PerimeterAlarm") ||
                onvifEvent.Topic.Contains("FieldDetector/ObjectsInside"))
            {
                // Only the values "true" and "false" are tested; any other State value falls
                // through to the IsPerimeterAlarm checks and then leaves the result as None.
                if (onvifEvent.DataContainsSimpleElements("State", "true"))//by value and name type=("State","true")
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FieldDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("State", "false"))//by value and name type=("State","false")
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FieldDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsPerimeterAlarm", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FieldDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsPerimeterAlarm", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FieldDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
            }
            else if (onvifEvent.Topic.Contains("PerimeterLineAlarm") ||
                     onvifEvent.Topic.Contains("LineDetector/Crossed"))
            {
                // Same pattern as the field group, mapping to LineCrossing.
                if (onvifEvent.DataContainsSimpleElements("State", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("State", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsPerimeterLineAlarm", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsPerimeterLineAlarm", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
            }
            else if (onvifEvent.Topic.Contains("OSCAlarm") || onvifEvent.Topic.Contains("LegacyDetector/Legacy"))
            {
                // The OSC and legacy detector topics both map to LineAndPointCrossing.
                if (onvifEvent.DataContainsSimpleElements("State", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineAndPointCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("State", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineAndPointCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsOSCAlarm", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineAndPointCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsOSCAlarm", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.LineAndPointCrossing, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
            }
            else if (onvifEvent.Topic.Contains("PDAlarm") || onvifEvent.Topic.Contains("Recognition/Body"))
            {
                // Body recognition topics map to PeopleDetection.
                if (onvifEvent.DataContainsSimpleElements("State", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.PeopleDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("State", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.PeopleDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsPDAlarm", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.PeopleDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsPDAlarm", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.PeopleDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
            }
            else if (onvifEvent.Topic.Contains("FDAlarm") || onvifEvent.Topic.Contains("Recognition/Face"))
            {
                // Face recognition topics map to FaceDetection.
                if (onvifEvent.DataContainsSimpleElements("State", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FaceDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("State", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FaceDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsFDAlarm", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FaceDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsFDAlarm", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.FaceDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
            }
            else if (onvifEvent.Topic.Contains("CCAlarm") || onvifEvent.Topic.Contains("CountAggregation/Counter"))
            {
                // Counter aggregation topics map to Crowd.
                if (onvifEvent.DataContainsSimpleElements("State", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.Crowd, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("State", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.Crowd, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsCCAlarm", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.Crowd, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsCCAlarm", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.Crowd, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
            }
            else if (onvifEvent.Topic.Contains("ODAlarm") || onvifEvent.Topic.Contains("ObstructingDetector/Obstructed"))
            {
                // This group tests only IsODAlarm, so an obstruction event that carries just a
                // State element yields None.
                if (onvifEvent.DataContainsSimpleElements("IsODAlarm", "true"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.ObstructingDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StartDetection);
                else if (onvifEvent.DataContainsSimpleElements("IsODAlarm", "false"))
                    res = new Common.VssCommon.VideoEvents.Enums.SimpleAnalysisDetection(
                        Common.VssCommon.VideoEvents.Enums.AnalysisType.ObstructingDetection, Common.VssCommon.VideoEvents.Enums.SimpleDetectionEventType.StopDetection);
            }
            return res;
        }
    }

    /// <summary>
    /// Carries the cookie and CSRF token captured by LogIn between calls to the same device.
    /// </summary>
    public class HttpSession
    {
        public string Cookie { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Builds a new list on each call, with Set-Cookie's value sent back under the Cookie
        /// header; a null Cookie or Token is passed through as a null header value.
        /// </summary>
        public List<KeyValuePair<string, string>> ToHttpHeaders()
        {
            return new List<KeyValuePair<string, string>>
            {
                new("Cookie", Cookie),
                new("X-csrftoken", Token)
            };
        }
    }

    /// <summary>
    /// Property names mirror the device's JSON keys, so Json.NET binds them without attributes;
    /// data holds the call-specific payload.
    /// </summary>
    public class JsonResponse<T>
    {
        public string result { get; set; }
        public string reason { get; set; }
        public string error_code { get; set; }
        public T data { get; set; }

        /// <summary>
        /// Exact, case-sensitive comparison; a null or missing result gives false.
        /// </summary>
        public bool IsSuccess => result == "success";
    }

    public class JsonLoginData
    {
        /// <summary>
        /// Kept as a string, so any value the device sends deserializes without a number
        /// conversion.
        /// </summary>
        public string block_remain_time { get; set; }
    }

    /// <summary>
    /// Concrete type that LogIn deserializes the login reply into.
    /// </summary>
    public class JsonLoginResponse : JsonResponse<JsonLoginData>
    {
    }

    /// <summary>
    /// Every field is a string; GetModel reads only device_name.
    /// </summary>
    public class JsonSystemInfoData
    {
        public string device_id { get; set; }
        public string device_name { get; set; }
        public string device_type { get; set; }
        public string hardware_version { get; set; }
        public string ie_client_version { get; set; }
        public string iot_id { get; set; }
        public string mac_address { get; set; }
        public string mcu_software_version { get; set; }
        public string p2p_id { get; set; }
        public string software_version { get; set; }
    }

    /// <summary>
    /// Concrete type that GetModel deserializes the system-info reply into.
    /// </summary>
    public class JsonSystemInfoResponse : JsonResponse<JsonSystemInfoData>
    {
    }
}
