/*
 * Handles the reply to a fast-play request on a recorded stream. ProcessData fills Result from a
 * payload only when it is non-null and at least one reply-result long, without logging errors.
 * ReadListFromStream reads a dwDataLen-sized payload directly from a NetworkStream and decodes
 * header structures from its start without touching Result.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageRecPlayStreamFF : MessageResponse
{

    public ECMS_NET_REPLY_RESULT Result { get; private set; }

    public MessageRecPlayStreamFF(ECMS_PACKCMD header, byte[] data) : base(header, data)
    {

    }

    public bool ReadListFromStream(NetworkStream stream)
    {
        int iRecvLen = 0;
        NET_PROTOCOL_CMD_DEF tmp_type = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);

        // 接收扩展命令控制回复数据
        byte[] dataBuffer = new byte[header.dwDataLen];

        // Reads until the buffer is full. A Read of zero or less means the peer closed the
        // connection, so false is returned.
        while (iRecvLen < dataBuffer.Length)
        {
            int iRead = stream.Read(dataBuffer, iRecvLen, dataBuffer.Length - iRecvLen);
            if (iRead <= 0)
                return false;
            iRecvLen += iRead;
        }
        // decode dataBuffer
        int iStreamInfoSize = Marshal.SizeOf(typeof(STREAM_HEADER_INFO));
        int iFrameInfoSize = Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO));
        byte[] streamHeaderArray = new byte[iStreamInfoSize];
        byte[] frameInfoArray = new byte[iFrameInfoSize];
        byte[] frameData = new byte[5];

        // 解析ECMS_PACKCMD
        int iPackCmdSize = Marshal.SizeOf(typeof(ECMS_PACKCMD));
        byte[] packCmdSizeArray = new byte[iPackCmdSize];
        // The command header is copied from the payload start. Fewer bytes than its size makes
        // Array.Copy throw.
        Array.Copy(dataBuffer, 0, packCmdSizeArray, 0, iPackCmdSize);
        ECMS_PACKCMD tPackInfo = new ECMS_PACKCMD();
        object tTmpPackInfo = tPackInfo;
        Utils.ByteArrayToStructure(packCmdSizeArray, ref tTmpPackInfo, false);
        tPackInfo = (ECMS_PACKCMD)tTmpPackInfo;

        // 读取扩展数据
        int iStreamExtInfoSize = Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK));
        byte[] packStreamExtInfoArray = new byte[iStreamExtInfoSize];
        // The extended task header is copied from the payload start as well.
        Array.Copy(dataBuffer, 0, packStreamExtInfoArray, 0, iStreamExtInfoSize);
        ECMS_PACKCMD_EXTEND_TASK packStreamExtInfo = new ECMS_PACKCMD_EXTEND_TASK();
        object tTmppackStreamExtInfo = packStreamExtInfo;
        Utils.ByteArrayToStructure(packStreamExtInfoArray, ref tTmppackStreamExtInfo, false);
        packStreamExtInfo = (ECMS_PACKCMD_EXTEND_TASK)tTmppackStreamExtInfo;

        // True means only that the full payload arrived.
        return true;
    }

    override protected bool ProcessData(byte[] data)
    {
        // A null or short payload leaves Result unchanged. An error reply is not reported; callers
        // must check Result themselves.
        if (data != null && data.Length >= Marshal.SizeOf(typeof(ECMS_NET_REPLY_RESULT)))
            Result = Utils.ByteArrayToStruct<ECMS_NET_REPLY_RESULT>(data);
        return true;
    }
}
