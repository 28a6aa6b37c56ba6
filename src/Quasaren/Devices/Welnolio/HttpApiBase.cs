/*
 * Performs a blocking HTTP GET and returns the response body as text, or an empty string when the
 * request is not an HttpWebRequest, when the status is not 200 OK, or when any exception is
 * raised. Credentials go either into a hand-built Basic Authorization header or into a
 * NetworkCredential. Timeouts, refused connections and authentication failures all end in the
 * empty catch, so callers cannot tell an empty body from a failure.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;

namespace Quasaren.Devices.Welnolio
{
    internal static class HttpApiBase
    {
        public static string HttpGET(string uri, string login = "", string password = "", int timeout = 1000, bool customHeaders = true)
        {
            string result = "";
            try
            {
                HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;
                if (request != null)
                {
                    using (request as IDisposable)
                    {
                        request.Method = "GET";
                        // Timeout is in milliseconds, so the default of 1000 gives GetResponse one
                        // second.
                        request.Timeout = timeout;
                        request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
                        
                        // With customHeaders the header is sent on the first request. For example,
                        // login "a" and password "b" become the Base64 of "a:b". Otherwise the
                        // pair is handed to the framework's own authentication handling.
                        if (customHeaders)
                        {
                            string allLogin = login + ":" + password;
                            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(allLogin)));
                        }
                        else
                        {
                            request.Credentials = new NetworkCredential(login, password);
                        }

                        // GetResponse throws WebException for error statuses such as 401 or 404,
                        // so those reach the catch rather than the StatusCode test.
                        using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                        {
                            if (response != null && response.StatusCode == HttpStatusCode.OK)
                            {
                                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                                {
                                    result = reader.ReadToEnd();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
