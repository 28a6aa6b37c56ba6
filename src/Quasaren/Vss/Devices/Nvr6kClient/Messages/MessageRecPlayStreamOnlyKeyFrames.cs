/*
 * Decodes the reply to a key-frames-only play request into Result, and logs error replies.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageRecPlayStreamOnlyKeyFrames : MessageResponse
{
    public ECMS_NET_REPLY_RESULT Result { get; private set; }

    public MessageRecPlayStreamOnlyKeyFrames(ECMS_PACKCMD header, byte[] data)
        : base(header, data) { }

    override protected bool ProcessData(byte[] data)
    {
        // A null or too-short payload is ignored, leaving Result as it was, and the method still
        // returns true.
        if (data != null && data.Length >= Marshal.SizeOf(typeof(ECMS_NET_REPLY_RESULT)))
        {
            Result = Utils.ByteArrayToStruct<ECMS_NET_REPLY_RESULT>(data);
            if (Result.IsError)
                Utils.WriteDebug("MessageRecPlayStreamOnlyKeyFrames: Error " + Result.Error.ToString());
        }
        return true;
    }

}
