/*
 * Decodes a record-state reply payload into the public net_rec_state structure.
 */
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;



namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageRecordStateInfo : MessageResponse
{
    DEVICEINFO_N9K m_DeviceDetailInfo = new DEVICEINFO_N9K();
    public NET_RECORD_STATE_INFO net_rec_state = new NET_RECORD_STATE_INFO();

    public MessageRecordStateInfo(ECMS_PACKCMD header, byte[] data) : base(header, data) { }

    override protected bool ProcessData(byte[] data)
    {
        NET_PROTOCOL_CMD_DEF tmp_type = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);

        int iRecvLen = 0;
        byte[] msgData = data;

        byte[] net_rec_state_array = new byte[Marshal.SizeOf(typeof(NET_RECORD_STATE_INFO))];
        // Only the leading bytes that fit NET_RECORD_STATE_INFO are decoded, and extra bytes are
        // ignored. A shorter payload makes Array.Copy throw.
        Array.Copy(msgData, 0, net_rec_state_array, 0, net_rec_state_array.Length);

        object tmpTmpNetState = net_rec_state;
        Utils.ByteArrayToStructure(net_rec_state_array, ref tmpTmpNetState, false);
        net_rec_state = (NET_RECORD_STATE_INFO)tmpTmpNetState;

        return true;
    }

}
