/*
 * Reads the payload that follows a close-data-stream reply header straight from a NetworkStream,
 * sized by the inherited header's dwDataLen. Once the whole payload has arrived, it decodes an
 * extended task header from its start and reports success. The decoded header stays in a local
 * variable.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageRecCloseDataStream : MessageResponse
{
    public MessageRecCloseDataStream(ECMS_PACKCMD header, byte[] data) : base(header, data)
    {

    }

    public bool ReadListFromStream(NetworkStream stream)
    {
        NET_PROTOCOL_CMD_DEF tmp_type = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);

        int iRecvLen = 0;
        byte[] dataBuffer;

        dataBuffer = new byte[header.dwDataLen];
        // Loops until all dwDataLen bytes are in. A Read that returns zero or less means the peer
        // closed the stream, and false is returned before anything is decoded.
        while (iRecvLen < dataBuffer.Length)
        {
            int iRead = stream.Read(dataBuffer, iRecvLen, dataBuffer.Length - iRecvLen);
            if (iRead <= 0)
                return false;
            iRecvLen += iRead;
        }

        StringBuilder printbuffer = new StringBuilder();
        printbuffer.AppendFormat("{0}", Utils.QuasarenEncoding.GetString(dataBuffer, 0, dataBuffer.Length));
        string outstring = printbuffer.ToString();

        int iStreamInfoSize = Marshal.SizeOf(typeof(STREAM_HEADER_INFO));
        int iFrameHeaderInfoSize = Marshal.SizeOf(typeof(FRAME_HEADER_INFO));
        int iFrameExtInfoSize = Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO));
        byte[] streamHeaderArray = new byte[iStreamInfoSize];
        byte[] frameHeaderArray = new byte[iFrameHeaderInfoSize];
        byte[] frameExtInfoArray = new byte[iFrameExtInfoSize];

        int iPackCmdSize = Marshal.SizeOf(typeof(ECMS_PACKCMD));
        byte[] packCmdSizeArray = new byte[iPackCmdSize];

        // Odczytaj informację o strumieniu
        int iStreamExtInfoSize = Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK));
        byte[] packStreamExtInfoArray = new byte[iStreamExtInfoSize];
        // The extended task header is taken from offset 0 of the payload. A payload shorter than
        // that structure makes Array.Copy throw.
        Array.Copy(dataBuffer, 0, packStreamExtInfoArray, 0, iStreamExtInfoSize);
        ECMS_PACKCMD_EXTEND_TASK packStreamExtInfo = new ECMS_PACKCMD_EXTEND_TASK();
        object tTmppackStreamExtInfo = packStreamExtInfo;
        Utils.ByteArrayToStructure(packStreamExtInfoArray, ref tTmppackStreamExtInfo, false);
        packStreamExtInfo = (ECMS_PACKCMD_EXTEND_TASK)tTmppackStreamExtInfo;

        // Returns true whenever the full payload was read, whatever the decoded header holds.
        return true;
    }
}
