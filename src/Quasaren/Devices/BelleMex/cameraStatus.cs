/*
 * Status codes held as signed bytes, with VIDEOLOSS the only negative value.
 */
namespace Quasaren.Devices.BelleMex
{
    public enum cameraStatus : sbyte
    {
        VIDEOLOSS = -1,
        INACTIVE = 0,
        ACTIVE = 1,
        NOTCONNECTED = 2,
        MULTISTREAM = 3
    }
}
