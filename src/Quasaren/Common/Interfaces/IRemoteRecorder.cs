/*
 * Exposes the RecordInfo of a remote recorder.
 */
using Quasaren.Common.Net;

namespace Quasaren.Common.Interfaces
{
    public interface IRemoteRecorder
    {
        RecordInfo RemoteRecordInfo { get; }
    }
}
