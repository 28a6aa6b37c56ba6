/*
 * Live-data reply that decodes nothing. ProcessData always succeeds, leaving only the base class's
 * header and payload.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageLiveDataRes : MessageResponse
    {
        public MessageLiveDataRes(ECMS_PACKCMD header, byte[] data) : base(header, data)
        {
        }
        protected override bool ProcessData(byte[] data)
        {

            return true;
        }
    }
}
