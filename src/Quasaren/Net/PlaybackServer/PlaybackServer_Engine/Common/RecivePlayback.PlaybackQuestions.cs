using System;
using Quasaren.Common.Net;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;
using Command = Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command.Command;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Engine.Common
{
    public partial class RecivePlayback
    {
        /// <summary>
        /// Questions of a playback client (PlaybackClient sends them as Notify): the camera, the
        /// start stamp, the calendar, a day's detail, the record span and frames. Every frame asked
        /// for is answered by one data block, an empty one when the reader has none, so the client's
        /// count of frames still to come stays right.
        /// </summary>
        private bool NewPlaybackQuestion(Command com)
        {
            switch (com.Parameter)
            {
                case CommandParameters.Path:
                    SendSetCamera(SetCameraPlayback(com.ParameterValue as string));
                    return true;
                case CommandParameters.StartStamp:
                    return SetStartStamp(Convert.ToDateTime(com.ParameterValue));
                case CommandParameters.DataAvaiableList:
                    SendAvailableDates(GetDataAvaiableList());
                    return true;
                case CommandParameters.QuasarenDayInfo:
                    return SendDateDetail(Convert.ToDateTime(com.ParameterValue));
                case CommandParameters.RecordInfo:
                    return SendRecordInfo();
                case CommandParameters.GetFullNextFrame:
                    return _session.SendSourceData(GetNetworkNextFullFrame(Convert.ToDateTime(com.ParameterValue)));
                case CommandParameters.GetFullPrevFrame:
                    return _session.SendSourceData(GetNetworkPrevFrame(Convert.ToDateTime(com.ParameterValue)));
                case CommandParameters.FramesForward:
                    for (int i = Convert.ToInt32(com.ParameterValue); i > 0; i--)
                        _session.SendSourceData(GetNetworkNextFrame());
                    return true;
                case CommandParameters.FramesBack:
                    for (int i = Convert.ToInt32(com.ParameterValue); i > 0; i--)
                        _session.SendSourceData(GetNetworkPrevFrame());
                    return true;
                case CommandParameters.Overwrite:
                    Reader.OverwriteReading = Convert.ToBoolean(com.ParameterValue);
                    com.CommandType = CommandType.Answer;
                    SendReadingModeResponse(com);
                    return true;
                case CommandParameters.TimeZoneAware:
                    _session.SetTimeZoneAware(true);
                    Command tz = new Command(CommandType.Answer, CommandParameters.TimeZoneAware, true);
                    return _session.SendCommand(tz);
                case CommandParameters.Close:
                    _session.CloseSession();
                    return true;
                case CommandParameters.Ping:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The span and state of the selected camera's recordings, as the QUASAREN server lists them.
        /// </summary>
        private bool SendRecordInfo()
        {
            if (quasarenCameraSelect == null)
            {
                SendErrorMessage(ErrorItems.No_Camera_selected);
                return false;
            }
            RecordInfo info = new RecordInfo();
            if (Recorder != null)
            {
                info.IsRecord = Recorder.IsOpen;
                info.RecordFrom = Recorder.RecordFrom;
                info.RecordTo = Recorder.RecordTo;
                info.UsagePercent = Recorder.UsagePercent;
            }
            Command com = new Command(CommandType.Answer, CommandParameters.RecordInfo, info);
            return _session.SendCommand(com);
        }
    }
}
