/*
 * Request message that carries the login details in its public info field.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageLoginReq : MessageRequest
{
    public ECMS_NET_LOGIN_INFO info;
}
