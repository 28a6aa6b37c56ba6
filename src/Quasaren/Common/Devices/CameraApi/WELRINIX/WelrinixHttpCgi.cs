using System.Net;
using System.Text;
using Seldelor.Utilities.Communication;
using Quasaren.Common.Net;

namespace Quasaren.Common.Devices.CameraApi.Welrinix;

/// <summary>
/// The camera's parameter CGI (/cgi-bin/param.cgi) for the PTZ timer. The user name and password go
/// in the query, as the camera expects.
/// </summary>
public static class WelrinixHttpCgi
{
    /// <summary>
    /// Reads a parameter group, for example "type=PTZTimer&amp;cameraID=1". Returns the raw
    /// "name=value" answer, or null when the request fails.
    /// </summary>
    public static string Send_GetPTZTimer_Request(IHttpConnection connections, string parameters)
        => SendParamRequest(connections, "action=get&" + parameters);

    /// <summary>
    /// Writes the PTZ timer of the first camera; parameters are the "&amp;name=value" pairs of the
    /// timer. Returns the raw answer, or null when the request fails.
    /// </summary>
    public static string Send_SetPTZTimer_Request(IHttpConnection connections, string parameters)
        => SendParamRequest(connections, "action=set&type=PTZTimer&cameraID=1" + parameters);

    static string SendParamRequest(IHttpConnection connections, string query)
    {
        NetworkCredential user = connections.Credential;
        string url = connections.Uri.GetLeftPart(System.UriPartial.Authority)
            + "/cgi-bin/param.cgi?userName=" + user.UserName + "&password=" + user.Password + "&" + query;
        return HttpAPI.SendRequest(url, user, 5000, null, new UTF8Encoding());
    }
}
