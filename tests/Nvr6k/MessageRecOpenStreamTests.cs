using System;
using System.Linq;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Xunit;

namespace Quasaren.Tests.Nvr6k
{
    public class MessageRecOpenStreamTests
    {
        // A playback data packet as the client's reader hands it to MessageResponse.FromStream: the
        // pack command with its task block, the stream header, the frame header, the extension
        // info that the frame header declares, then the frame.
        [Fact]
        public void NonKeyFrameDataStartsAfterTheDeclaredExtensionInfo()
        {
            byte[] frame = Enumerable.Range(0, 300).Select(i => (byte)(i % 251 + 1)).ToArray();
            byte[] extension = Utils.StructureToByteArray(new FRAME_EXTENSION_INFO());
            var streamHeader = new STREAM_HEADER_INFO
            {
                swFlag = 0x4D414D41,
                IsKeyFrame = false,
                dwBufferLen = (uint)frame.Length
            };
            var frameHeader = new FRAME_HEADER_INFO
            {
                byFrameType = FRAME_TYPE.VIDEO,
                byExtInfoLen = (byte)extension.Length,
                dwRealFrameLen = (uint)frame.Length
            };
            byte[] data = Utils.StructureToByteArray(streamHeader)
                .Concat(Utils.StructureToByteArray(frameHeader))
                .Concat(extension)
                .Concat(frame).ToArray();
            var cmd = new ECMS_PACKCMD
            {
                byExtendInfo = 2,
                CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_PLAY_STREAM_DATA,
                dwDataLen = data.Length
            };
            byte[] packet = Utils.StructureToByteArray(cmd)
                .Concat(new byte[Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK))])
                .Concat(data).ToArray();

            var message = Assert.IsType<MessageRecOpenStream>(MessageResponse.FromStream(packet));

            Assert.Equal(frame, message.FrameData);
        }
    }
}
