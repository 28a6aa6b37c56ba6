/*
 * Holds two backup requests for recorded files on one channel over a time range.
 * NetcomBackupRecfileExRequest also carries the stream, a file index and a byte offset.
 * NetcomBackupRecfileRequest carries only the channel, the backup type and the times. Both expose
 * read-only properties that read their values back from the payload they built, returning
 * fallbacks when Data is null.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using System;
    using Structures;
    using Utils;
    public class NetcomBackupRecfileExRequest : BelleMexRequest
    {
        /// <summary>
        /// Returns -1 when Data is null. Otherwise Data must be a
        /// BackupRecfileExQuestionCommandData, or the cast throws InvalidCastException. The
        /// constructor always assigns that type.
        /// </summary>
        public int ChannelId => this.Data != null ? ((BackupRecfileExQuestionCommandData)this.Data).byChannel : -1;
        /// <summary>
        /// The &amp;&amp; is evaluated before ?:, so this is true only when Data is non-null and
        /// streamtype is 0. A null Data gives false, the same result as a sub-stream payload.
        /// </summary>
        public bool IsMainStream => this.Data != null && ((BackupRecfileExQuestionCommandData)this.Data).streamtype == 0 ? true : false;

        public NetcomBackupRecfileExRequest(uint userId,
                                            int channelId,
                                            bool isMainStream,
                                            BackupType backupType,
                                            ushort fileIndex,
                                            uint fileOffset,
                                            DateTime startTime,
                                            DateTime endTime)
            : base(CommunicateType.BackupRecfileEx)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userId,
                cmd    = (byte)CommandType.BackupRecfileEx,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            // fileIndex and fileOffset are copied unchanged. The backup type is narrowed to a
            // byte, and the stream is encoded as 0 for main and 1 for sub.
            var backupRecfileExQuestionCommandData = new BackupRecfileExQuestionCommandData
            {
                byChannel   = (byte)channelId,
                streamtype  = (byte)(isMainStream ? 0 : 1),
                type        = (byte)backupType,
                file_index  = fileIndex,
                file_offset = fileOffset,
                StartTime    = startTime,
                EndTime      = endTime
            };

            this.Data = backupRecfileExQuestionCommandData;
        }
    }

    /// <summary>
    /// Same request as the Ex form but without the stream, file index or offset fields. It uses its
    /// own BackupRecfile command code and payload type.
    /// </summary>
    public class NetcomBackupRecfileRequest : BelleMexRequest
    {
        /// <summary>
        /// Returns -1 when Data is null. Otherwise Data is cast to
        /// BackupRecfileQuestionCommandData, the type the constructor assigns.
        /// </summary>
        public int ChannelId => this.Data != null ? ((BackupRecfileQuestionCommandData)this.Data).byChannel : -1;
        
        public NetcomBackupRecfileRequest(uint userId,
                                          int channelId,
                                          BackupType backupType,
                                          DateTime startTime,
                                          DateTime endTime)
            : base(CommunicateType.BackupRecfile)
        {
            var cmdHeader = new CommandHeader
            {
                flag = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userId,
                cmd = (byte)CommandType.BackupRecfile,
                len = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            var backupRecfileQuestionCommandData = new BackupRecfileQuestionCommandData
            {
                byChannel = (byte)channelId,
                type      = (byte)backupType,
                StartTime = startTime,
                EndTime   = endTime
            };

            this.Data = backupRecfileQuestionCommandData;
        }
    }
}
