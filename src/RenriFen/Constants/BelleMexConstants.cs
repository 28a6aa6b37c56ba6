using System;
using System.Text;

namespace RenriFen.Constants
{
    /// <summary>
    /// Protocol command codes and message constants for the recorder.
    /// </summary>
    public class BelleMexConstants
    {
        /// <summary>
        /// 7K default port
        /// </summary>
        public const ushort BELLEMEX_PORT = 8101;

        /// <summary>
        /// Các header phát sinh khi tiến hành đăng nhập
        /// </summary>
        public const ushort MD5IDCmdId = 0x40;
        public const ushort LoginCmdId = 0x00, LogoutCmdId = 0x01;

        /// <summary>
        /// Khi có cảnh báo từ NVR
        /// </summary>
        public const ushort AlarmActiveUploadCmdId = 0xF8;

        /// <summary>
        /// Kiểm tra ấn bản phát sinh
        /// </summary>
        public const ushort HeartbeatCmdId = 0xFF;

        /// <summary>
        /// Liên quan đến published data
        /// </summary>
        public const ushort OpenLiveVideoCmdId = 0x02, CloseLiveVideoCmdId = 0x03, FullFrameDataCmdId = 0x06, VideoPacketWithHeaderId = 0xC0, PtzControlCmdId = 0x07;

        /// <summary>
        /// Thao tác với NVR playback - 1
        /// </summary>
        public const ushort DailyRecordingDataInqureCmdId = 0x45, MonthRecordingDataInqureCmdId = 0x47;

        /// <summary>
        /// Thao tác với NVR playback - 2
        /// </summary>
        public const ushort RemoteRecordingPlaybackControlCmdId = 0x4C, RemoteRecordingPlaybackStartCmdId = 0x4A, RemoteRecordingPlaybackEndCmdId = 0x4F;

        /// <summary>
        /// Tải về định dạng 7K
        /// </summary>
        public const ushort BackupRecfileCmdId = 0x51, BackupRecfileExCmdId = 0x52, BackupRecfileOkCmdId = 0x53, BackupRecfileNoOkCmdId = 0x55, BackupFileheadCmdId = 0x5A, BackupFileheadExCmdId = 0x5B, BackupEndCmdId = 0x5C;

        /// <summary>
        /// Tải về định dạng MP4
        /// </summary>
        public const ushort NETVOD_START = 0x56, NETVOD_DATA = 0x57, NETVOD_STOP = 0x59;

        public static readonly string SDVRString = "SDVR";
        public static readonly int SDVRStringLength = BelleMexConstants.SDVRString.Length;
        /// <summary>
        /// Reads the four ASCII bytes of "SDVR" as a uint in the machine's byte order. On
        /// little-endian hosts, this matches the bytes as they appear on the wire.
        /// </summary>
        public static readonly uint NVR_MESSAGE_SIGNATURE = BitConverter.ToUInt32(Encoding.ASCII.GetBytes(SDVRString), 0);
    }
}
