/*
 * Exposes one settable Path string and no other member.
 */
namespace Quasaren.Common.Interfaces.Devices.IP
{
    public interface IRtspCamera
    {
        string Path{get;set;}

    }
}
