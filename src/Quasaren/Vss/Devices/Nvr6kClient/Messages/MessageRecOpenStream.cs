/*
 * Decodes one recorded-stream frame message into its stream header, frame header, optional
 * extension header and frame bytes. The message is built by copying an existing MessageResponse.
 * ProcessData walks the payload in that order and picks the extension layout by matching
 * byExtInfoLen against the sizes of the new and old extension structures. It cuts FrameData
 * differently for key frames than for other frames. Key frames also fill the KeyFrame, width,
 * height and codec fields returned by the Get methods. Every decoded part is collected, in a fixed
 * order, into ustawienia_rec.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

using Quasaren.Vss.Devices.Nvr6kClient.Native;



namespace Quasaren.Vss.Devices.Nvr6kClient.Messages;

public class MessageRecOpenStream : MessageResponse
{
    /// <summary>
    /// Holds the stream header, frame header, extension, raw payload and FrameData, in that order.
    /// Key frames then add KeyFrame, width, height and codec. For key frames the extension entry
    /// appears only when byExtInfoLen matched a known size, so later positions shift by one. Other
    /// frames always include frameExtensionInfo.
    /// </summary>
    public List<object> ustawienia_rec;

    public int Video_ext_info = new int();
    /// <summary>
    /// These start at zero and are set only when a key frame with a recognised extension is
    /// decoded. The Get methods below just return them.
    /// </summary>
    public ushort frame_video_width = new ushort();
    public ushort frame_video_height = new ushort();
    public int frame_video_codec = new int();
    public byte KeyFrame = new byte();
    
    
    //DIAGNOSTYKA
    StringBuilder myCompleteMessage_3 = new StringBuilder();

    /// <summary>
    /// Takes its header and payload state from an already received response through CopyFrom.
    /// </summary>
    public MessageRecOpenStream(MessageResponse msg)
    {
        CopyFrom(msg);
    }

    public FRAME_EXTENSION_INFO FrameExtensionInfo { get; private set; }
    public FRAME_EXTENSION_INFO_OLD OLDFrameExtensionInfo { get; private set; }
    public STREAM_HEADER_INFO StreamHeaderInfo { get; private set; }
    public FRAME_HEADER_INFO FrameHeaderInfo { get; private set; }
    /// <summary>
    /// For key frames this is every byte from the header end to the end of the payload. For other
    /// frames it is exactly dwRealFrameLen bytes.
    /// </summary>
    public byte[] FrameData { get; set; }

    // dane o kluczu
    public byte GetKey() 
    {
        return KeyFrame;
    }

    // Dane o kodeku
    public int GetCodec()
    {
        return frame_video_codec;
    }

    // Dane o rozdzielczości
    public UInt16 GetHeightFrame()
    {
        return frame_video_height;
    }

    public UInt16 GetWidthFrame()
    {
        return frame_video_width;
    }
    //end ustawien
    public STREAM_HEADER_INFO SHI_struct { get; set; }
    /// <summary>
    /// Reference to the whole payload passed to ProcessData, headers included.
    /// </summary>
    public byte[] AllData { get; private set; }

    protected override bool ProcessData(byte[] data)
    {
        NET_PROTOCOL_CMD_DEF tmp_type = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);

        int iRecvLen = 0;
        byte[] msgData = data;
        AllData = msgData;


        // Odczytaj Video FrameInfo (Pozniej bedzie Audio)

        int iStreamInfoSize = Marshal.SizeOf(typeof(STREAM_HEADER_INFO));
        byte[] streamHeaderArray = new byte[iStreamInfoSize];
        STREAM_HEADER_INFO streamHeaderInfo = new STREAM_HEADER_INFO();
        // The stream header sits at offset 0. A payload shorter than it makes Array.Copy throw.
        Array.Copy(msgData, 0, streamHeaderArray, 0, iStreamInfoSize);
        object tTmpStreamHeaderInfo = streamHeaderInfo;
        Utils.ByteArrayToStructure(streamHeaderArray, ref tTmpStreamHeaderInfo, false);
        streamHeaderInfo = (STREAM_HEADER_INFO)tTmpStreamHeaderInfo;
        SHI_struct = streamHeaderInfo;
        StreamHeaderInfo = SHI_struct;

        // Informacja o strumieniu
        int iFrameHeaderInfoSize = Marshal.SizeOf(typeof(FRAME_HEADER_INFO));
        byte[] frameHeaderArray = new byte[iFrameHeaderInfoSize];
        FRAME_HEADER_INFO frameHeaderInfo = new FRAME_HEADER_INFO();
        // The frame header follows directly after the stream header.
        Array.Copy(msgData, iStreamInfoSize, frameHeaderArray, 0, iFrameHeaderInfoSize);
        object tTmpFrameHeaderInfo = frameHeaderInfo;
        Utils.ByteArrayToStructure(frameHeaderArray, ref tTmpFrameHeaderInfo, false);
        frameHeaderInfo = (FRAME_HEADER_INFO)tTmpFrameHeaderInfo;
        FrameHeaderInfo = frameHeaderInfo;

        // Odczytaj Video ExtFrameInfo (Pozniej bedzie Audio)
        int iFrameExtTaskSize = 0;
        FRAME_EXTENSION_INFO frameExtensionInfo = new FRAME_EXTENSION_INFO();
        FRAME_EXTENSION_INFO_OLD oldFrameExtensionInfo = new FRAME_EXTENSION_INFO_OLD();

        // The extension layout is chosen by size. If byExtInfoLen equals the new structure's size
        // it is decoded here; if it equals the old size it is decoded below. Otherwise no
        // extension is read and iFrameExtTaskSize stays 0.
        if (FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO)))
        {
            int iFrameExtInfoSize = Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO));
            byte[] frameExtTaskArray = new byte[iFrameExtInfoSize];
            frameExtensionInfo = new FRAME_EXTENSION_INFO();
            Array.Copy(msgData, iStreamInfoSize + iFrameHeaderInfoSize, frameExtTaskArray, 0, iFrameExtInfoSize);
            object tTmpframeExtensionInfo = frameExtensionInfo;
            Utils.ByteArrayToStructure(frameExtTaskArray, ref tTmpframeExtensionInfo, false);
            frameExtensionInfo = (FRAME_EXTENSION_INFO)tTmpframeExtensionInfo;
            FrameExtensionInfo = frameExtensionInfo;
            iFrameExtTaskSize = iFrameExtInfoSize;
        }

        if (FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO_OLD)))
        {
            int iOldFrameExtInfoSize = Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO_OLD));
            byte[] frameExtTaskArray = new byte[iOldFrameExtInfoSize];
            oldFrameExtensionInfo = new FRAME_EXTENSION_INFO_OLD();
            Array.Copy(msgData, iStreamInfoSize + iFrameHeaderInfoSize, frameExtTaskArray, 0, iOldFrameExtInfoSize);
            object tTmpframeExtensionInfo = oldFrameExtensionInfo;
            Utils.ByteArrayToStructure(frameExtTaskArray, ref tTmpframeExtensionInfo, false);
            oldFrameExtensionInfo = (FRAME_EXTENSION_INFO_OLD)tTmpframeExtensionInfo;
            OLDFrameExtensionInfo = oldFrameExtensionInfo;
            iFrameExtTaskSize = iOldFrameExtInfoSize;
        }

        // Odczytaj informację o strumieniu
        List<object> dane_rec = new List<object>();

        // Key-frame status comes from the stream header, while the audio check below uses the
        // frame header.
        if (SHI_struct.byIsKeyFrame == 1)
        {
            int iKeyFrameOffset =
                iStreamInfoSize +
                iFrameHeaderInfoSize +
                iFrameExtTaskSize +
                0;
            int total_len = (int)frameHeaderInfo.dwRealFrameLen;
            if (FrameHeaderInfo.byFrameType == FRAME_TYPE.AUDIO)
            {
                // Audio frames have four more bytes before their data, so the offset skips them.
                iKeyFrameOffset += 4;
            }

            // An offset past the end fails the decode. An offset equal to the length gives an
            // empty FrameData.
            if (iKeyFrameOffset > data.Length)
                return false;

            // A key frame's length comes from the remaining payload, not dwRealFrameLen. For
            // example, a 1000-byte payload whose headers end at offset 100 yields 900 bytes.
            FrameData = new byte[data.Length - iKeyFrameOffset];
            Array.Copy(msgData,
                iKeyFrameOffset,
                FrameData,
                0, FrameData.Length);

            dane_rec.Add(SHI_struct);
            dane_rec.Add(frameHeaderInfo);

            // Only the extension structure that matched is added, so later list positions depend
            // on byExtInfoLen.
            if (FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO))) dane_rec.Add(frameExtensionInfo);
            if (FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO_OLD))) dane_rec.Add(oldFrameExtensionInfo);

            dane_rec.Add(data);
            dane_rec.Add(FrameData);
            KeyFrame = 1;
            
            // Width, height and codec come from whichever extension matched. If none did, they
            // keep their earlier values.
            if (FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO)))
            {
                frame_video_width = frameExtensionInfo.video_frame_ext_Info.swVideoWidth;
                frame_video_height = frameExtensionInfo.video_frame_ext_Info.swVideoHeight;
                frame_video_codec = frameExtensionInfo.video_frame_ext_Info.dwVideoEncodeType;
            }
            if (FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO_OLD)))
            {
                frame_video_width = oldFrameExtensionInfo.video_frame_ext_Info.swVideoWidth;
                frame_video_height = oldFrameExtensionInfo.video_frame_ext_Info.swVideoHeight;
                frame_video_codec = oldFrameExtensionInfo.video_frame_ext_Info.dwVideoEncodeType;
            }


            dane_rec.Add(KeyFrame);
            dane_rec.Add(frame_video_width);
            dane_rec.Add(frame_video_height);
            dane_rec.Add(frame_video_codec);
        }
        else
        {
            // Other frames skip exactly byExtInfoLen bytes of extension, even when it matched
            // neither known structure.
            int iFrameOffset = iStreamInfoSize + iFrameHeaderInfoSize + frameHeaderInfo.byExtInfoLen;
            // Rejects a frame whose declared length exceeds what remains after the offset. Bytes
            // beyond dwRealFrameLen are ignored.
            if (frameHeaderInfo.dwRealFrameLen > (uint)(msgData.Length - iFrameOffset))
                return false;
            int total_len = (int)frameHeaderInfo.dwRealFrameLen;

            FrameData = new byte[total_len];
            Array.Copy(msgData,
                iFrameOffset,
                FrameData,
                0, FrameData.Length);

            dane_rec.Add(SHI_struct);
            dane_rec.Add(frameHeaderInfo);
            // frameExtensionInfo is added even when only the old layout matched; in that case it
            // holds its default value.
            dane_rec.Add(frameExtensionInfo);
            dane_rec.Add(data);
            dane_rec.Add(FrameData);
        }
        // Printf text
        StringBuilder printbuffer = new StringBuilder();
        printbuffer.AppendFormat("{0}", Utils.QuasarenEncoding.GetString(FrameData, 0, FrameData.Length));
        string outstring = printbuffer.ToString();
        // The list is assigned only at the end, so a failed decode leaves ustawienia_rec
        // unchanged, although the header properties may already be updated.
        ustawienia_rec = dane_rec;

        return true;
    }
}
