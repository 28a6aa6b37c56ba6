using Quasaren.Common.Enums.PTZ;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.PTZ
{
    public interface IBasicCameraPTZ
    {
        /// <summary>
        /// 'msg' for the logger
        /// u have to specify user of the app for each camera
        /// </summary>
        bool PtzMove(int x, int y, int z, string user = null);
        
        /// <summary>
        /// 'msg' for the logger
        /// u have to specify user of the app for each camera
        /// </summary>        
        bool PtzStop(string user = null);

        /// <summary>
        /// 'msg' for the logger
        /// u have to specify user of the app for each camera
        /// </summary>        
        bool PtzFunction(PTZcameraFunction function, int param, string user = null);

        /// <summary>
        /// Preset names offered by the camera.
        /// </summary>
        List<string> GetAvailablePresets();
    }
}
