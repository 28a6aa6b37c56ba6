/*
 * Decodes the reply to a stream stop request into Result, and logs error replies.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageStopStream: MessageResponse
{
    public MessageStopStream(ECMS_PACKCMD header, byte[] data) : base(header, data)
    {

    }

    /// <summary>
    /// Reads and writes the result field that MessageStopStream inherits from MessageResponse.
    /// </summary>
    public ECMS_NET_REPLY_RESULT Result
    {
        get { return result; }
        set { result = value; }
    }

    override protected bool ProcessData(byte[] data)
    {
        // Always returns true, so callers must check Result.IsError.
        Result = Utils.ByteArrayToStruct<ECMS_NET_REPLY_RESULT>(data);
        if (Result.IsError)
            Utils.WriteDebug("MessageLiveStreamSTOP: Error " + Result.Error.ToString());
        return true;
    }
}
