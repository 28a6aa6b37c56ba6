/*
 * Reads and changes a camera's RTSP settings through its param.fcgi CGI. Each query builds a URL
 * from the device address and web port, sends it with the device's login and password, and reads
 * the "name=value" reply with GetValue. Init resolves the names of unicast streams 0 and 1 into
 * rtspNameStream0 and rtspNameStream1, returning false as soon as either cannot be read.
 * SendRequest returns the body text or null on any failure, and on a 401 it reports an
 * authorization failure through the device when one is given.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Common.Net;
using Quasaren.Common.Enums.Devices;
using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Devices.Welnolio
{
    [Serializable]
    public class WelnolioConfig
    {
        /// <summary>
        /// The action constants already contain "&amp;group", so MakeRequest's "action={2}={3}"
        /// produces "action=list&amp;group=&lt;variable&gt;".
        /// </summary>
        const string FCGI_PARAM = "welnolio-cgi/admin/param.fcgi";
        const string ACTION_LIST = "list&group";
        const string ACTION_UPDATE = "update&group";

        public string rtspNameStream0;
        public string rtspNameStream1;

        /// <summary>
        /// Not serialized, so a deserialized instance has a null device.
        /// </summary>
        [NonSerialized]
        WelnolioDevice device;

        public WelnolioConfig(WelnolioDevice dev)
        {
            this.device = dev;
        }

        public bool Init()
        {
            if (!this.IsRtspEnabled(0, 0))
            {
            }
            if (!this.IsRtspEnabled(0, 1))
            {
            }
            // Stream 1 is not queried when stream 0 fails, and rtspNameStream0 may already be set
            // when stream 1 makes Init return false.
            string resolution = this.ResolveRtspStreamName(0);
            if (string.IsNullOrEmpty(resolution))
                return false;
            this.rtspNameStream0 = resolution;
            resolution = this.ResolveRtspStreamName(1);
            if (string.IsNullOrEmpty(resolution))
                return false;
            this.rtspNameStream1 = resolution;
            return true;
        }

        protected string ResolveRtspStreamName(int id)
        {
            // For id 1 this is "Server.RTSP.S0.Unicast.RTP1.name"; the reply must contain that
            // name followed by one separator character and the value.
            string var = string.Format("Server.RTSP.S0.Unicast.RTP{0}.name", id);
            string req = MakeRequest(this.device, FCGI_PARAM, ACTION_LIST, var);
            string rsp = SendRequest(req, new NetworkCredential(this.device.Login, this.device.Password), 3000, null);
            if (!string.IsNullOrEmpty(rsp))
            {
                return GetValue(var, rsp);
            }
            return null;
        }

        protected bool EnableRtspStream(int serverId, int id)
        {
            // The "&enable=yes" suffix rides inside the group value, giving
            // "group=Server.RTSP.S0.RTP1&enable=yes" for server 0 and id 1. Success means the
            // reply body contains "#200".
            string var = string.Format("Server.RTSP.S{0}.RTP{1}&enable=yes", serverId, id);
            string req = MakeRequest(this.device, FCGI_PARAM, ACTION_UPDATE, var);
            string rsp = SendRequest(req, new NetworkCredential(this.device.Login, this.device.Password), 1000, null);
            if (!string.IsNullOrEmpty(rsp))
                return rsp.Contains("#200");
            return false;
        }

        protected bool EnableRtspServer(int id)
        {
            // Sends the same update as EnableRtspStream with the server index fixed at 0.
            string var = string.Format("Server.RTSP.S0.RTP{0}&enable=yes", id);
            string req = MakeRequest(this.device, FCGI_PARAM, ACTION_UPDATE, var);
            string rsp = SendRequest(req, new NetworkCredential(this.device.Login, this.device.Password), 1000, null);
            if (!string.IsNullOrEmpty(rsp))
                return rsp.Contains("#200");
            return false;
        }

        protected bool IsRtspEnabled(int serverId, int id)
        {
            string var = string.Format("Server.RTSP.S{0}.RTP{1}.enable", serverId, id);
            string req = MakeRequest(this.device, FCGI_PARAM, ACTION_LIST, var);
            string rsp = SendRequest(req, new NetworkCredential(this.device.Login, this.device.Password), 2000, null);
            // Only the exact trimmed value "yes" counts as enabled; an empty reply or a failed
            // request gives false.
            if (!string.IsNullOrEmpty(rsp))
                return GetValue(var, rsp) == "yes";
            return false;
        }

        public static string SendRequest(string url, NetworkCredential user, int timeout, WelnolioDevice device)
        {
            HttpWebResponse response = null;
            try
            {
                bool BOMused = false;
                HttpWebRequest request = HttpWebRequest.Create(url) as HttpWebRequest;
                // Timeout is in milliseconds.
                request.Timeout = timeout;

                if (user != null)
                    request.Credentials = user;

                response = request.GetResponse() as HttpWebResponse;

                // A non-OK status that raises no exception also returns null.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string ret = "";

                    // The body is decoded with code page 1252, whatever charset the response
                    // declares.
                    Encoding encoding = Encoding.GetEncoding(1252);

                    using (Stream stream = response.GetResponseStream())
                    {
                        StreamReader sr = new StreamReader(stream, encoding);

                        ret = sr.ReadToEnd();

                        sr.Close();
                        stream.Close();

                        return ret;
                    }
                }
                return null;
            }
            catch (WebException wex)
            {
                // Only a 401 is reported, and only when a device was passed; every error path
                // returns null.
                HttpWebResponse wr = wex.Response as HttpWebResponse;
                if (wr != null)
                {
                    if (wr.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        if (device != null)
                            device.ProcessEventFrame(device, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // Runs on every path, including the early returns, so the response is always
                // closed.
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }
        }

        public static string MakeAddressUrl(AddressIP ip, int port)
        {
            if (port > 0 && port != 80)
                return string.Format("http://{0}:{1}", ip.GetAddress(), port);
            return string.Format("http://{0}:80", ip.GetAddress());
        }

        public static string MakeRequest(WelnolioDevice device, string fcgi, string action, string req)
        {
            // For example, IsRtspEnabled(0, 0) produces
            // "<base>/welnolio-cgi/admin/param.fcgi?action=list&group=Server.RTSP.S0.RTP0.enable".
            return string.Format("{0}/{1}?action={2}={3}", MakeAddressUrl(device.Address, device.WWWPort), fcgi, action, req);
        }

        public static string GetValue(string var, string str)
        {
            // Finds the first occurrence of the name, skips it and one character, and returns the
            // rest of the string trimmed, through to the end. For example, "a.b=yes\r\n" with
            // "a.b" gives "yes"; a name that is missing or has nothing after the separator gives
            // null.
            int start = str.IndexOf(var);
            if (start > -1)
            {
                string s = str.Substring(start + var.Length + 1);
                if (!string.IsNullOrEmpty(s))
                    return s.Trim();
            }
            return null;
        }
    }
}
