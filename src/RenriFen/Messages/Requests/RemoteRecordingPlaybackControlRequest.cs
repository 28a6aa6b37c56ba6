/*
 * Holds three requests for remote playback of recordings. The start request opens playback for a
 * channel, stream and time range. The control request sends a control action and speed for a
 * playback id. The end request closes a playback id. Each builds the same signed header with its
 * own command code, and only the start request exposes a value read back from its payload.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using System;
    using Structures;

    /// <summary>
    /// The control code and speed are cast to bytes.
    /// </summary>
    internal class RemoteRecordingPlaybackControlRequest : BelleMexRequest
    {
        public RemoteRecordingPlaybackControlRequest(uint userid, 
                                                     uint videoPlaybackId,
                                                     PlaybackControl playbackControl,
                                                     PlaybackSpeed playbackSpeed)
            : base(CommunicateType.RemoteRecordingPlaybackControl)
        {
            var cmdHeader = new CommandHeader
            {
                flag = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd = (byte)CommandType.RemoteRecordingPlaybackControl,
                len = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            var remoteRecordingPlaybackControlQuestionCommandData = new RemoteRecordingPlaybackControlQuestionCommandData
            {
                ID = videoPlaybackId,
                ctrl = (byte)playbackControl,
                speed = (byte)playbackSpeed,
                seekflag = 0,
                percent = 0
            };

            this.Data = remoteRecordingPlaybackControlQuestionCommandData;
        }
    }


    /// <summary>
    /// Ends a remote playback. The payload holds only the playback id, in dwVodID.
    /// </summary>
    public class RemoteRecordingPlaybackEndRequest : BelleMexRequest
    {
        public RemoteRecordingPlaybackEndRequest(uint userid,
                                                 uint videoPlaybackID)
            : base(CommunicateType.RemoteRecordingPlaybackEnd)
        {
            var cmdHeader = new CommandHeader
            {
                flag = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd = (byte)CommandType.RemoteRecordingPlaybackEnd,
                len = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            // The playback id passed in is the one the start request's session refers to, and it
            // is sent unchanged.
            var remoteRecordingPlaybackEndCommandData = new RemoteRecordingPlaybackEndQuestionCommandData
            {
                dwVodID = videoPlaybackID
            };

            this.Data = remoteRecordingPlaybackEndCommandData;
        }
    }
    
    /// <summary>
    /// Starts a remote playback of a channel's recordings between two times. Channel reads the
    /// channel back from the payload.
    /// </summary>
    public class RemoteRecordingPlaybackStartRequest : BelleMexRequest
    {
        /// <summary>
        /// Returns -1 when Data is null. Otherwise it reads Channel from the
        /// RemoteRecordingPlaybackStartQuestionCommandData assigned below.
        /// </summary>
        public int Channel => this.Data != null ? ((RemoteRecordingPlaybackStartQuestionCommandData)this.Data).Channel : -1;

        public RemoteRecordingPlaybackStartRequest(uint userid,
                                                   int channel,
                                                   bool isMainStream,
                                                   DateTime startTime, 
                                                   DateTime stopTime)
            : base(CommunicateType.RemoteRecordingPlaybackStart)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd    = (byte)CommandType.RemoteRecordingPlaybackStart,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            var remoteRecordingPlaybackStartCommandData = new RemoteRecordingPlaybackStartQuestionCommandData
            {
                Channel = (byte)channel,
                dwType = 0xFF,
                StartTime = startTime, 
                StopTime = stopTime,
                streamtype = (byte)(isMainStream ? 0 : 1)
            };

            this.Data = remoteRecordingPlaybackStartCommandData;
        }
    }
}
