/*
 * Reads a command-ready reply and picks the struct to decode by the top nibble of dwCmdType. Every
 * path reports success.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageCMDRequestReady : MessageResponse
    {
        public MessageCMDRequestReady(ECMS_PACKCMD header, byte[] data) : base(header, data)
        {
        }
        protected override bool ProcessData(byte[] data)
        {
            var cmd = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);
            // A top nibble of exactly 0x1, as in 0x10000042, reads the start of the payload as
            // ECMS_PACKCMD. Any other value reads it as ECMS_NET_REPLY_RESULT.
            if ((header.dwCmdType - (UInt32)cmd) == 0x1000_0000)
            {
           
                ECMS_PACKCMD EPCMD = Utils.ByteArrayToStruct<ECMS_PACKCMD>(data, 0);

                return true;

            }
            else
            {
                ECMS_NET_REPLY_RESULT ENRR = Utils.ByteArrayToStruct<ECMS_NET_REPLY_RESULT>(data, 0);

                return true;
            }
        }
    }
}
