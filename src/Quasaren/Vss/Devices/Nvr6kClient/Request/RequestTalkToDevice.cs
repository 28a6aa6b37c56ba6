/*
 * Builds one outgoing audio packet. It marshals, in order, a data head, a command header, a
 * routing block, a stream header, a frame header and a frame extension for mono 16-bit PCM at 8000
 * samples per second, followed by the caller's raw audio bytes. All length fields are fixed
 * constants rather than sizes computed from the structs or the data, and no reply is requested.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    internal class RequestTalkToDevice : Request
    {
        private ChannelList chanell;
        private ECMS_LOGIN_SUCCESS_INFO plogin;
        private Guid TaskGuid;
        private ECMS_STREAM_TYPE streamType;
        private readonly byte[] _data;
        private Guid routeGuid;

        public RequestTalkToDevice(ChannelList chanel, ECMS_LOGIN_SUCCESS_INFO plogin,
            Guid TaskGuid, Guid RouteGuid, ECMS_STREAM_TYPE streamType,byte[] data)
        {
            this.chanell = chanel;
            this.plogin = plogin;
            this.TaskGuid = TaskGuid;
            this.streamType = streamType;
            this._data = data;
            routeGuid = RouteGuid;
        }


        public override List<byte> CreateRequest()
        {
            // The stream header carries the remote node id taken from the login result.
            STREAM_HEADER_INFO StreamHeaderInfo = new STREAM_HEADER_INFO()
            {
                nodeID = plogin.remoteNodeID
            };
            StreamHeaderInfo.swFlag = 1279674451u;
            StreamHeaderInfo.swProductID = 0;
            StreamHeaderInfo.byStreamType = 8;
            StreamHeaderInfo.IsKeyFrame = true;
            // dwBufferLen and the frame length below are both fixed at 356, not taken from
            // _data.Length.
            StreamHeaderInfo.dwBufferLen = 356u;


            FRAME_HEADER_INFO FrameHeaderInfo = new FRAME_HEADER_INFO();
            FrameHeaderInfo.dwRealFrameLen = 356u;
            FrameHeaderInfo.byFrameType = FRAME_TYPE.AUDIO;
            // 12 is the marshalled size of AUDIO_FRAME_EXT_INFO (1+1+2+2+2+4 bytes), the only
            // extension this packet fills.
            FrameHeaderInfo.byExtInfoLen = 12;

            // Setting audio_frame_ext_info allocates the 44-byte slot and fills bytes 0–11. The
            // remaining bytes stay zero, and all 44 are sent.
            FRAME_EXTENSION_INFO frameExtensionInfo = new FRAME_EXTENSION_INFO()
            {
                audio_frame_ext_info = new AUDIO_FRAME_EXT_INFO
                {
                    byChannels = 1,
                    wAudioEncodeType = 1,
                    wBitsPerSample = 16,
                    wAvgBytesPerSec = 8000,
                    dwSamplesPerSec = 8000,
                }
            };

            uint dwDataLen = (uint)(Marshal.SizeOf(typeof(STREAM_HEADER_INFO)) + Marshal.SizeOf(typeof(FRAME_HEADER_INFO)) + Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO)));
            // The command payload length sent is fixed at 400 (12 + 388).
            dwDataLen = 12 + 388;

            TVT_NET_DATA_HEAD pHead = new TVT_NET_DATA_HEAD();
            pHead.debugHead = DEBUG_HEAD;
            // The head length is likewise a fixed 468, not a sum of struct sizes.
            pHead.dataLen = 468u;
            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 1;
            // No reply is requested, and the command id stays 0 for these audio packets.
            pPackCmd.byHasReply = 0;
            pPackCmd.dwCmdType = 196609u;
            pPackCmd.dwCmdID = 0;
            pPackCmd.dwDataLen = (int)dwDataLen;

            ECMS_PACKCMD_EXTEND ecmsPackCmdExtend = new ECMS_PACKCMD_EXTEND();
            ecmsPackCmdExtend.sourceID = this.plogin.nodeID;
            ecmsPackCmdExtend.destID = this.plogin.remoteNodeID;
            ecmsPackCmdExtend.wbyDirect = ROUTE_DIRECT_DEF.FROM_SOURCE_TO_DEST;
            // Three NUL chars fill the 3-byte reserved field.
            ecmsPackCmdExtend.byReserver1 = "\0\0\0";

            List<byte> bytes = new List<byte>();
            bytes.AddRange(Utils.StructureToByteArray(pHead));
            bytes.AddRange(Utils.StructureToByteArray(pPackCmd));
            bytes.AddRange(Utils.StructureToByteArray(ecmsPackCmdExtend));
            bytes.AddRange(Utils.StructureToByteArray(StreamHeaderInfo));
            bytes.AddRange(Utils.StructureToByteArray(FrameHeaderInfo));
            bytes.AddRange(Utils.StructureToByteArray(frameExtensionInfo));
            // Raw audio follows the headers unchanged. A null buffer makes AddRange throw
            // ArgumentNullException.
            bytes.AddRange( _data);

            int iStructSize1 = Marshal.SizeOf(typeof(STREAM_HEADER_INFO));
            int iStructSize2 = Marshal.SizeOf(typeof(FRAME_HEADER_INFO));
            int iStructSize3 = Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO));

            return bytes;
        }

        

    }
}
