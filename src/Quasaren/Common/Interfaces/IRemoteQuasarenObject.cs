/*
 * Two read-only ids: the object's own remote id and its owner's.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IRemoteQuasarenObject
    {
        int RemoteNMSid { get; }
        int RemoteOwnerNMSid { get; }
    }
}
