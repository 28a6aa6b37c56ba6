using Newtonsoft.Json.Linq;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.Interfaces.Devices;
using Seldelor.Utilities.Communication;
using DorteZa.Command;

namespace Quasaren.Net.QuasarenServer.QuasarenServer_Engine.Common
{
    public partial class ReciveElement
    {
        /// <summary>
        /// A value that arrived without its type (a JSON object or array) is turned into T; a value
        /// that already has its type is left as it is.
        /// </summary>
        private void ConvertJSONObject<T>(Command cmd)
        {
            if (cmd.ParameterValue is JContainer)
            {
                T val = ((JContainer)cmd.ParameterValue).ToObject<T>();
                if (val != null)
                {
                    cmd.ParameterValue = val;
                }
            }
        }

        /// <summary>
        /// Passes a client's PTZ CGI call ("&amp;cameraID=1&amp;action=...") to the WELRINIX camera at
        /// CameraId and answers with the camera's reply in Function. Users without full PTZ access to
        /// the camera get no answer.
        /// </summary>
        private Command ReceiveWelrinixPtzCgiRequest(Command cmd)
        {
            WelrinixPtzParam param = cmd.ParameterValue as WelrinixPtzParam;
            if (param == null || param.Function == null)
                return null;
            ICamera cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(param.CameraId);
            if (cam == null || !login.User.OwnerGroup.PTZ_FullAccessPermision(cam.QuasarenId))
                return null;
            IHttpConnection connection = ((ICameraStream)cam).Device as IHttpConnection;
            int at = param.Function.IndexOf("action=");
            if (connection == null || at < 0)
                return null;
            param.Function = WelrinixCgi.Send_PTZ_Request(connection, param.Function.Substring(at + "action=".Length));
            return Command.CreateAnswer(CommandParameters.WelrinixPtzCgiRequest, param);
        }
    }
}
