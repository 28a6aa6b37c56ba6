namespace Quasaren.RecInfo
{
    using System;
    using Quasaren.Common.Interfaces;
    using Quasaren.Common.Interfaces.Devices;
    using Quasaren.Common.Static;
    using Quasaren.Devices.QUASARENDevice;

    public static partial class RecordingsInfoHelper
    {
        /// <summary>
        /// The time left before the channel's storage starts overwriting, as the recordings window
        /// shows it (CameraNode): the recorded span projected on the share of the storage in use,
        /// from the local record settings, else from a QUASAREN stream's remote record info. Other
        /// remote recorders don't report their storage use.
        /// </summary>
        private static string Overwrite(ICamera channel)
        {
            double usage = channel.Record.Setting.UsagePercent;
            DateTime from = channel.Record.Setting.FromRecordFrame;
            DateTime to = channel.Record.Setting.ToRecordFrame;

            if (usage <= 0)
            {
                if (!(channel is IRemoteRecorder))
                    return "";
                QuasarenStream stream = channel as QuasarenStream;
                if (stream == null || stream.RemoteRecordInfo == null)
                    return StaticTexts.text_unsupported;
                usage = stream.RemoteRecordInfo.UsagePercent;
                from = stream.RemoteRecordInfo.RecordFrom;
                to = stream.RemoteRecordInfo.RecordTo;
                if (usage <= 0)
                    return StaticTexts.text_unsupported;
            }

            if (usage == 1)
                return StaticTexts.text_overwriting;

            TimeSpan recTime = new TimeSpan();
            if (from != DateTime.MinValue && from != DateTime.MaxValue && to != DateTime.MinValue && to != DateTime.MaxValue)
                recTime = to - from;
            double recTimeSum = recTime.TotalSeconds / usage;
            return TimeSpanToString(TimeSpan.FromSeconds(recTimeSum - recTime.TotalSeconds));
        }
    }
}
