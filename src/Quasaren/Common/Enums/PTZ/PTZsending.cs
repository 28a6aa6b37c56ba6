/*
 * Two byte flags for how PTZ commands are sent: continuous or start/stop.
 */
namespace Quasaren.Common.Enums.PTZ
{
    public enum PTZsending : byte
    {
        continous = 0x00,
        startStop = 0x10
    }
}
