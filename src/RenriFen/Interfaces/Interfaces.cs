/*
 * Small contracts for messages and sessions; the playback client routes any IFrameResponse into
 * its frame path.
 */
using System.Net.Sockets;

namespace RenriFen.Interfaces
{
    public interface IDatResponse
    {
        byte[] DatData { get; }

        int Length { get; }
    }

    public interface IFrameResponse
    {
        byte[] EncodedFrameData { get; }
    }

    public interface ISession
    {
        uint UserId { get; }
    }
}
