/*
 * Builds CGI GET requests for the camera and reports the outcome. Alarm and PTZ calls put the
 * connection's user name and password into the request through HttpRequestDataWithAutorization.
 * The device info call does this only when digest authentication is off; otherwise it passes
 * digest flags to HttpCommunication instead. Command methods return true when the transport
 * reports no error, without checking the reply text.
 */
using Seldelor.Utilities.Communication;
using Quasaren.Common.Devices.CameraApi.WELRINIX;

namespace Quasaren.Common.Devices.CameraApi.Welrinix;

public static class WelrinixCgi
{
    public static bool SetOutputAlarm(IHttpConnection connections, int outputNumber, bool IsOn)
    {
        // The device takes the state as 1 for on and 0 for off.
        int controlFlag = IsOn ? 1 : 0;

        var request = new HttpRequestDataWithAutorization
        {
            Service = "cgi-bin",
            Function = "alarm.cgi",
            User = connections.Credential.UserName,
            Password = connections.Credential.Password,
            ParamitersWithValue = [
                       ("action", "manualControl"),
                       ("alarmOutID", $"{outputNumber}"),
                       ("controlFlag",$"{controlFlag}"),
                ],
        }.Request;

        var response = new HttpCommunication(connections).Get(request);

        return !response.HasError;
    }

    public static bool Send_PTZ_Command(IHttpConnection connections, string action)
    {
        var request = new HttpRequestDataWithAutorization
        {
            Service = "cgi-bin",
            Function = "ptz.cgi",
            User = connections.Credential.UserName,
            Password = connections.Credential.Password,
            ParamitersWithValue = [
                ("cameraID", "1"),
                ("action", action),
                ],
        }.Request;

        var response = new HttpCommunication(connections).Get(request);

        return !response.HasError;
    }

    /// <summary>
    /// Sends the same request as Send_PTZ_Command but returns the reply body as text, for callers
    /// that need the reply content; no error check is made here.
    /// </summary>
    public static string Send_PTZ_Request(IHttpConnection connections, string action)
    {
        var request = new HttpRequestDataWithAutorization
        {
            Service = "cgi-bin",
            Function = "ptz.cgi",
            User = connections.Credential.UserName,
            Password = connections.Credential.Password,
            ParamitersWithValue = [
                ("cameraID", "1"),
                ("action", action),
                ],
        }.Request;

        var response = new HttpCommunication(connections).Get(request);

        return response.DataAsString;

    }


    /// <summary>
    /// The extra parameter is packed into the action value: for example, i = 3 sends action
    /// presetInvoke&amp;presetID=3. RunTrack, RunTour and RunScan follow the same pattern.
    /// </summary>
    public static bool RunPreset(int i, IHttpConnection connections) => Send_PTZ_Command(connections, $"presetInvoke&presetID={i}");

    public static bool RunTrack(int i, IHttpConnection connections) => Send_PTZ_Command(connections, $"trackInvoke&trackID={i}");

    public static bool RunTour(string id, IHttpConnection connections) => Send_PTZ_Command(connections, $"tourRun&tourID={id}");

    public static bool RunScan(int i, IHttpConnection connections) => Send_PTZ_Command(connections, $"scanInvoke&scanID={i}");

    public static WelrinixDeviceInfo GetDeviceInfo(IHttpConnection connections)
    {
        var request = new HttpRequestData
        {
            Service = "cgi-bin",
            Function = "param.cgi",
            ParamitersWithValue = [
                ("action", "get"),
                ("type", "deviceInfo"),
                ]
        };


        // In digest mode no inline credentials are sent and HttpCommunication is asked for digest
        // handling; otherwise the user name and password are added to a copy of the same request.
        var isDigest = connections.UseDigestAuthentication;

        if (!isDigest)
        {
            request = new HttpRequestDataWithAutorization(request)
            {
                User = connections.Credential.UserName,
                Password = connections.Credential.Password,
            };
        }

        var response = new HttpCommunication(connections, isDigest, digestAuthorization: isDigest).Get(request.Request);

        // Returns null when the reply cannot be parsed or has no product model.
        return WelrinixDeviceInfo.TryCreateFromString(response.DataAsString);
    }
}
