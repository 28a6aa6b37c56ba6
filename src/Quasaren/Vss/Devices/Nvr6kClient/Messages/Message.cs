/*
 * Messages hold a native ECMS_PACKCMD header, and ToString appends that header's command ID;
 * MessageRequest adds no members of its own.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class Message {
    public ECMS_PACKCMD header;

    public Message() { }

    public override string ToString()
    {
        return base.ToString() + ", cmdID=" + header.dwCmdID;
    }
}

public class MessageRequest : Message
{
    public MessageRequest() : base() { }
}
