/*
 * Internal contract sending one PTZ command with protocol, byte device id, X, Y, Z, two function
 * values and a params array.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.PTZ;

namespace Quasaren.Common.Interfaces.PTZ
{
    internal interface IPTZControlable
    {
        ReturnCode PTZsendCommand(PTZprotocolType cameraProtocol, byte deviceID, int X, int Y, int Z, PTZfunctionMain functionMain, PTZcameraFunction function, params int[] param);
 
       
    }
}
