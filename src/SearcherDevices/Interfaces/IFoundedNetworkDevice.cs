/*
 * Minimal read-only view of a found host: its IP address and MAC bytes.
 */
using System.Net;

namespace SearcherDevices.Interfaces
{
    public interface IFoundedNetworkDevice
    {
        IPAddress IPAddress { get; }
        byte[] Mac { get; }
    }
}
