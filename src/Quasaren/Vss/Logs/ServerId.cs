using System;

namespace Quasaren.Vss.Logs
{
    /// <summary>
    /// The id this program stamps on the log records it sends to its clients (TransportLog). A
    /// program that is both server and client of another server knows its own records by it when
    /// they come back, and does not log them twice. A new id is made each time the program starts.
    /// </summary>
    public static class ServerId
    {
        public static readonly long UnicId = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0);
    }
}
