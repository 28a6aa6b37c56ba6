/*
 * Decodes the device's reply to a live-stream start request into the ECMS_NET_REPLY_RESULT held in
 * Result. ReadFromStreamStart pulls the payload straight from a NetworkStream, sized by the
 * inherited header. ProcessData decodes a payload that has already been received. Only
 * ReadFromStreamStart reports an error reply through its return value.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageLiveStreamStart : MessageResponse
{
    /// <summary>
    /// Preset reply that Result returns until one of the two decode paths overwrites it.
    /// </summary>
    ECMS_NET_REPLY_RESULT result = new ECMS_NET_REPLY_RESULT
    {
        dwResult = 0x20000002u,
    };

    public MessageLiveStreamStart(ECMS_PACKCMD header, byte[] data) : base(header, data)
    {
    }

    public ECMS_NET_REPLY_RESULT Result
    {
        get { return result; }
        set { result = value; }
    }

    public bool ReadFromStreamStart(NetworkStream stream)
    {
        int iRecvLen = 0;
        byte[] dataBuffer;

        dataBuffer = new byte[header.dwDataLen];
        // Reads until exactly header.dwDataLen bytes are in. A Read that returns zero or less
        // means the connection ended, and the method gives up with false.
        while (iRecvLen < dataBuffer.Length)
        {
            int iRead = stream.Read(dataBuffer, iRecvLen, dataBuffer.Length - iRecvLen);
            if (iRead <= 0)
                return false;
            iRecvLen += iRead;
        }

        // Odczytaj informację o strumieniu
        int iPackCmdSize = Marshal.SizeOf(typeof(ECMS_PACKCMD));
        byte[] packCmdSizeArray = new byte[iPackCmdSize];
        ECMS_PACKCMD tPackInfo = new ECMS_PACKCMD();

        Array.Copy(dataBuffer, 0, packCmdSizeArray, 0, iPackCmdSize);
        object tTmpPackInfo = tPackInfo;
        Utils.ByteArrayToStructure(packCmdSizeArray, ref tTmpPackInfo, false);
        tPackInfo = (ECMS_PACKCMD)tTmpPackInfo;

        int iStreamExtInfoSize = Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK));
        byte[] packStreamExtInfoArray = new byte[iStreamExtInfoSize];
        Array.Copy(dataBuffer, 0, packStreamExtInfoArray, 0, iStreamExtInfoSize);
        ECMS_PACKCMD_EXTEND_TASK packStreamExtInfo = new ECMS_PACKCMD_EXTEND_TASK();
        object tTmppackStreamExtInfo = packStreamExtInfo;
        Utils.ByteArrayToStructure(packStreamExtInfoArray, ref tTmppackStreamExtInfo, false);
        packStreamExtInfo = (ECMS_PACKCMD_EXTEND_TASK)tTmppackStreamExtInfo;

        // Odczytaj wynik

        int iResultSize = Marshal.SizeOf(typeof(ECMS_NET_REPLY_RESULT));
        byte[] packResultInfoArray = new byte[iResultSize];
        // The reply result starts after the command header plus the extended task header. A
        // payload shorter than that offset plus the result size makes Array.Copy throw.
        Array.Copy(dataBuffer, iPackCmdSize + iStreamExtInfoSize, packResultInfoArray, 0, iResultSize);
        ECMS_NET_REPLY_RESULT resultInfo = new ECMS_NET_REPLY_RESULT();
        object tTmpPackResultInfo = resultInfo;
        Utils.ByteArrayToStructure(packResultInfoArray, ref tTmpPackResultInfo, false);
        resultInfo = (ECMS_NET_REPLY_RESULT)tTmpPackResultInfo;
        Result = resultInfo;

        // True only when the decoded reply is not an error.
        return !Result.IsError;
    }

    override protected bool ProcessData(byte[] data)
    {
        // Returns true even for an error reply, which is only logged, so callers must check
        // Result.IsError.
        Result = Utils.ByteArrayToStruct<ECMS_NET_REPLY_RESULT>(data);
        if (Result.IsError)
            Utils.WriteDebug("MessageLiveStreamStart: Error " + Result.Error.ToString());
        return true;
    }
}
