/*
 * Names one camera by QuasarenId together with a PTZ function and its number, and Equals compares
 * all three fields. Being a struct, it is copied on assignment. The Set* methods therefore change
 * only the copy they are called on: calling them on an element read from a list or through a
 * property leaves the stored value unchanged unless it is written back.
 */
using Quasaren.Common;
using Quasaren.Common.Enums.PTZ;
using System;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable]
    public struct CameraPTZSettings
    {
        public int QuasarenId;
        public PTZcameraFunction PTZFunction;
        public int PTZFunctionNum;

        public CameraPTZSettings(int _quasarenID, PTZcameraFunction _ptzFunction, int _ptzFunctionNum)
        {
            QuasarenId = _quasarenID;
            PTZFunction = _ptzFunction;
            PTZFunctionNum = _ptzFunctionNum;
        }

        public void SetCamera(int _cameraId)
        {
            QuasarenId = _cameraId;
        }

        public void SetPTZFunction(PTZcameraFunction _ptzFunction)
        {
            PTZFunction = _ptzFunction;
        }
        public void SetPTZNumber(int _ptzFunctionNumber)
        {
            PTZFunctionNum = _ptzFunctionNumber;
        }
        public bool Equals(CameraPTZSettings settings)
        {
            if (QuasarenId != settings.QuasarenId)
                return false;
            else if (PTZFunction != settings.PTZFunction)
                return false;
            else if (PTZFunctionNum != settings.PTZFunctionNum)
                return false;
            else return true;
        }
    }
}
