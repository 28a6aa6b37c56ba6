/*
 * Splits a live stream packet into its parts: a STREAM_HEADER_INFO at offset 0, a
 * FRAME_HEADER_INFO right after it, an optional frame extension block, and the frame bytes up to
 * the end of the payload. Both headers are stored in properties, and the extension block goes into
 * FrameExtensionInfo or OLDFrameExtensionInfo depending on its length. FrameData receives the
 * remaining bytes, and AllData keeps the whole payload array. The instance is built from an
 * already received response through CopyFrom.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageLiveStream : MessageResponse
    {
        public MessageLiveStream(MessageResponse msg)
        {
            CopyFrom(msg);
        }

        public FRAME_EXTENSION_INFO FrameExtensionInfo { get; private set; }
        public FRAME_EXTENSION_INFO_OLD OLDFrameExtensionInfo { get; private set; }

        public STREAM_HEADER_INFO StreamHeaderInfo { get; private set; }
        public FRAME_HEADER_INFO FrameHeaderInfo { get; set; }
        public byte[] FrameData { get; set; }
        /// <summary>
        /// Refers to the same array that was passed to ProcessData.
        /// </summary>
        public byte[] AllData { get; private set; }

        protected override bool ProcessData(byte[] data)
        {
            byte[] byData = data;
            AllData = byData;

            // Each header is copied into a buffer of its marshalled size and read with
            // ByteArrayToStructure. That method works on a ref object, which is why each value is
            // boxed and then unboxed.
            int indexOfStruct = Marshal.SizeOf(typeof(STREAM_HEADER_INFO));
            byte[] headerBytes = new byte[indexOfStruct];
            STREAM_HEADER_INFO cmdAbilityResponseCore = new STREAM_HEADER_INFO();
            Array.Copy(byData, 0, headerBytes, 0, indexOfStruct);
            object objectdata = cmdAbilityResponseCore;
            Utils.ByteArrayToStructure(headerBytes, ref objectdata, false);
            STREAM_HEADER_INFO StreamHeaderInfo = (STREAM_HEADER_INFO)objectdata;
            this.StreamHeaderInfo = StreamHeaderInfo;


            int indexOfPact = Marshal.SizeOf(typeof(FRAME_HEADER_INFO));
            byte[] cmdData = new byte[indexOfPact];
            FRAME_HEADER_INFO CmdFrameHeaderInfo = new FRAME_HEADER_INFO();
            Array.Copy(byData, indexOfStruct, cmdData, 0, indexOfPact);
            object objectdataCmdData = CmdFrameHeaderInfo;
            Utils.ByteArrayToStructure(cmdData, ref objectdataCmdData, false);
            FRAME_HEADER_INFO FrameHeaderInfo = (FRAME_HEADER_INFO)objectdataCmdData;
            this.FrameHeaderInfo = FrameHeaderInfo;

            FrameHeaderInfo.byExtInfoLen = Convert.ToByte(Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO_OLD)));

            Int32 indexOffeofFrameHeaderInfo = 0;

            // Key frames pick the extension block by matching byExtInfoLen against the sizes of
            // the two extension structs. If neither size matches, no extension bytes are skipped.
            // Both checks run, so if the two sizes were equal, both properties would be filled.
            if (StreamHeaderInfo.byIsKeyFrame > 0)
            {

                Int32 sizeFrameExtentionInfo = 0;

                if (this.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO)))
                {
                    Int32 indexOfFramePacketFMT = Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO));
                    byte[] cmdFramePacketFMT = new byte[indexOfFramePacketFMT];
                    FRAME_EXTENSION_INFO objectFrameExtensionInfo = new FRAME_EXTENSION_INFO();
                    Array.Copy(byData, indexOfStruct + indexOfPact, cmdFramePacketFMT, 0, indexOfFramePacketFMT);
                    object objectdataExInfo = objectFrameExtensionInfo;
                    Utils.ByteArrayToStructure(cmdFramePacketFMT, ref objectdataExInfo, false);
                    objectFrameExtensionInfo = (FRAME_EXTENSION_INFO)objectdataExInfo;
                    this.FrameExtensionInfo = objectFrameExtensionInfo;
                    sizeFrameExtentionInfo = indexOfFramePacketFMT;
                }
                if (this.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO_OLD)))
                {
                    Int32 indexOfFramePacketFMTOld = Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO_OLD));
                    byte[] cmdFramePacketFMTOld = new byte[indexOfFramePacketFMTOld];
                    FRAME_EXTENSION_INFO_OLD objectFramePacketFMTOld = new FRAME_EXTENSION_INFO_OLD();
                    Array.Copy(byData, indexOfStruct + indexOfPact, cmdFramePacketFMTOld, 0, indexOfFramePacketFMTOld);
                    object objectdataFramePacketFMT = objectFramePacketFMTOld;
                    Utils.ByteArrayToStructure(cmdFramePacketFMTOld, ref objectdataFramePacketFMT, false);
                    objectFramePacketFMTOld = (FRAME_EXTENSION_INFO_OLD)objectdataFramePacketFMT;
                    this.OLDFrameExtensionInfo = objectFramePacketFMTOld;
                    sizeFrameExtentionInfo = indexOfFramePacketFMTOld;
                }

                // For example, with a 16-byte stream header, a 24-byte frame header and a 32-byte
                // extension, frame data begins at 72. A live audio stream skips 4 more bytes and
                // starts at 76.
                indexOffeofFrameHeaderInfo = indexOfStruct + indexOfPact + sizeFrameExtentionInfo;
                if (StreamHeaderInfo.StreamType == ECMS_STREAM_TYPE.LIVE_AUDIO_STREAM)
                    indexOffeofFrameHeaderInfo += 4;
            }
            else
            {
                // Non-key frames take the extension length straight from byExtInfoLen without
                // reading the block.
                indexOffeofFrameHeaderInfo = indexOfStruct + indexOfPact + this.FrameHeaderInfo.byExtInfoLen;
            }

            // Everything after the computed offset is frame data. For example, a 1000-byte payload
            // with an offset of 72 leaves 928 bytes.
            int frameDataLen = data.Length - indexOffeofFrameHeaderInfo;

            FrameData = new byte[frameDataLen];
            Array.Copy(byData, indexOffeofFrameHeaderInfo, FrameData, 0, FrameData.Length);

            return true;
        }
    }
}
