/*
 * Decodes a login reply into either success info or an error result, chosen by a flag in the
 * inherited header's command type.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageLoginRes : MessageResponse
{
    public ECMS_LOGIN_SUCCESS_INFO LoginInfo { get; private set; }
    public ECMS_NET_REPLY_RESULT loginError = new ECMS_NET_REPLY_RESULT();

    private bool loginSuccess = false;


    public bool LoginSuccess
    {
        get => loginSuccess;
        private set => loginSuccess = value;
    }

    public MessageLoginRes(ECMS_PACKCMD header, byte[] data) : base(header, data)
    {
    }

    override protected bool ProcessData(byte[] data)
    {
        ECMS_LOGIN_SUCCESS_INFO loginInfo = new ECMS_LOGIN_SUCCESS_INFO();

        NET_PROTOCOL_CMD_DEF tmp_type = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);
        // Masking keeps the low 28 bits, so the difference is just the top four bits. For example,
        // 0x10000123 leaves 0x123 and a difference of 0x10000000, which selects the success
        // payload.
        if ((header.dwCmdType - (uint)tmp_type) == 0x10000000u)
        {
            loginInfo = Utils.ByteArrayToStruct<ECMS_LOGIN_SUCCESS_INFO>(data);
            LoginInfo = loginInfo;
            LoginSuccess = true;
            return true;
        }

        // With any other top bits the payload is read as an error result and LoginSuccess stays
        // false. True is still returned, so callers must check LoginSuccess.
        loginError = Utils.ByteArrayToStruct<ECMS_NET_REPLY_RESULT>(data);
        return true;
    }
}
