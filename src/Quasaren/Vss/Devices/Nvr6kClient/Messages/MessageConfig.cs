/*
 * Configuration reply that performs no decoding. ProcessData always returns true, so only the
 * header and payload kept by MessageResponse carry the reply.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System.Runtime.Serialization.Json;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    /// <summary>
    /// Message used for configuration requests.
    /// </summary>
    public class MessageConfig : MessageResponse
    {
        public MessageConfig( ECMS_PACKCMD header, byte[] data) : base(header, data)
        {
        }

        protected override bool ProcessData(byte[] data)
        {
            long Length = data.Length;

            return true;
        }

    }
}
