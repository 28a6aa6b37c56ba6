using System;
using System.Collections.Generic;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Net.PlaybackServer.PlayBackClient;

namespace Quasaren.Net.PlaybackServer.PlaybackCamera
{
    /// <summary>
    /// Playback of a stream of a remote QUASAREN server (an IQuasarenDevice): a virtual camera whose
    /// reader is a PlaybackClient connected to the server's playback port, asking for the stream's
    /// path with the device's login.
    /// </summary>
    public class PlaybackChannel : Quasaren.Devices.VirtualCamera.VirtualCamera, IVirtualCameraNet
    {
        private int delayFrame;
        private bool aviExport;
        private bool created = false;

        /// <param name="camera">the remote stream</param>
        /// <param name="delayFrame">frames the client's buffer holds (1 for playback, 100 for export)</param>
        /// <param name="aviExport">export: the client connects and sets the camera before returning,
        /// and the channel stays Live, the state in which the client asks for frames ahead, up to
        /// the export's buffer</param>
        public PlaybackChannel(ICamera camera, int delayFrame, bool aviExport) : base(camera)
        {
            this.delayFrame = delayFrame;
            this.aviExport = aviExport;
            if (aviExport)
                State = ECameraState.Live;
            created = true;
            CreateReader();
        }

        public PlaybackClient Client => Reader as PlaybackClient;

        /// <summary>
        /// The base constructor calls this before the export flag is known, so the client is made
        /// only once the channel's own constructor has set it.
        /// </summary>
        protected override void CreateReader()
        {
            if (!created)
                return;
            IQuasarenDevice device = Device as IQuasarenDevice;
            PlaybackClient client = new PlaybackClient(device.Address, device.QuasarenPlaybackPort, ((IMediaPath)BaseCamera).Path, device.Login, device.Password, this, aviExport);
            client.DelayFrame = delayFrame;
            Reader = client;
        }

        public bool IsConnected => Client?.IsConnected ?? false;

        public bool AccessDenied => Client?.AccessDenied ?? false;

        public bool IsLimitConnectionsExceeded => Client?.IsLimitConnectionsExceeded ?? false;

        /// <summary>
        /// A server that refused the session for its connection limit shows as
        /// errorPlaybackLimitExceeded, whatever state was set.
        /// </summary>
        public override ECameraState State
        {
            get
            {
                if (IsLimitConnectionsExceeded)
                    return ECameraState.errorPlaybackLimitExceeded;
                return base.State;
            }
            set
            {
                base.State = value;
            }
        }

        public override string TextState
        {
            get
            {
                if (IsLimitConnectionsExceeded)
                    return StaticTexts.text_PlaybackConnectionsLimitExceeded;
                return base.TextState;
            }
            set
            {
                base.TextState = value;
            }
        }

        /// <summary>
        /// The client's own text (server message, no records, disconnected) comes first.
        /// </summary>
        public override string Info
        {
            get
            {
                string info = Client?.Info;
                if (!string.IsNullOrEmpty(info))
                    return info;
                return base.Info;
            }
        }

        public override int PlayableFillDay(DateTime date, bool onlyCache)
        {
            var sharedDay = new Day();
            try
            {
                if (Client != null)
                    return Client.FillDay(date, ref sharedDay, onlyCache);
            }
            catch (Exception)
            {
            }
            finally
            {
                HideDailyRecordsOnPlayer(ref sharedDay);
                this.CurrentDay.Hours = sharedDay.Hours;
                this.CurrentDay.DayStamp = date;
            }
            return 1;
        }

        public override List<DateTimeAndCount> GetRecordedDate()
        {
            if (Client != null)
            {
                var days = Client.GetDatesAvaiableList();
                HideCalendarRecordsOnPlayer(ref days);
                return days;
            }
            return null;
        }

        /// <summary>
        /// The span the server reported (RecordInfo); the reader's open span until it has.
        /// </summary>
        public override DateTime GetTimeBeginRecord()
        {
            return Client?.RecordInfo?.RecordFrom ?? Reader?.RecordFrom ?? DateTime.MinValue;
        }

        public override DateTime GetTimeEndRecord()
        {
            return Client?.RecordInfo?.RecordTo ?? Reader?.RecordTo ?? DateTime.MaxValue;
        }
    }
}
