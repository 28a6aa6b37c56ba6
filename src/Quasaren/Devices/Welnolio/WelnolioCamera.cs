/*
 * Represents one RTSP stream channel of a WelnolioDevice. It builds its URL from the device
 * address and a per-stream path, and creates its own RTSP client, whose event track is buffered
 * with the media tracks. Event payloads are parsed into motion DataFrames. Motion packets refresh
 * zone enable flags and report alarm zones that pass a 0.9 s timeout test, while VCA packets store
 * counters on the device and report their event zones. Play start and stop are turned into
 * play-stop events for the device. A property change tears down and rebuilds the RTSP client, then
 * restarts play. RedirectEventToDevice returns API_UNKNOWN_ERROR unless a subclass overrides it.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Security.Permissions;


using Quasaren.Net.RtspClient;
using Quasaren.Net.TorreTo;
using Quasaren.Net.TorreTo.Common;

using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

using Quasaren.Vss;
using Quasaren.Vss.Enums;
using Quasaren.Common.Base.DataStream;
using Quasaren.Devices.Camera;
using Quasaren.Vss.Devices;
using Quasaren.Devices.Welnolio.Events;

namespace Quasaren.Devices.Welnolio
{
    using Root = global::Quasaren.Common.Root;
    [System.Serializable()]
    public class WelnolioCamera: RtspCamera, IServerClass
    {
        /// <summary>
        /// Chains with no owner and id 0, so Device stays null until a parent is set.
        /// </summary>
        public WelnolioCamera() : this(null, 0) { }

        public WelnolioCamera(WelnolioDevice owner, int id) : base(owner, id)
        {
        }

        public WelnolioDevice Device
        {
            // Null when the parent is absent or is not a WelnolioDevice.
            get { return parent as WelnolioDevice; }
        }

        /// <summary>
        /// The cast expects the client made by CreateRtspClient, which is always a WelnolioClient.
        /// </summary>
        internal WelnolioClient RtspClient { get { return (WelnolioClient)varRtsp.rtsp; } }

        public override string Path
        {
            get
            {
                // This reads Device.Config, so a WelnolioDevice parent is needed. A configured
                // stream name wins and is not stored: rtspNameStream0 "hd" gives "ch0_unicast_hd".
                // Otherwise an empty stored path is filled with the default and kept.
                if (Number == 0)
                {
                    if (!String.IsNullOrEmpty(Device.Config.rtspNameStream0)) return "ch0_unicast_" + Device.Config.rtspNameStream0;
                    if (String.IsNullOrEmpty(base.Path)) base.Path = "ufirststream";
                }
                else if (Number == 1)
                {
                    if (!String.IsNullOrEmpty(Device.Config.rtspNameStream1)) return "ch0_unicast_" + Device.Config.rtspNameStream1;
                    if (String.IsNullOrEmpty(base.Path)) base.Path = "usecondstream";
                }
                return base.Path;
            }
            set { base.Path = value; }
        }

        protected override string MakeUrl()
        {
            if (Device == null) return null;
            if (Device.Address == null) return null;

            AddressIP address = Device.Address;
            
            StringBuilder url = new StringBuilder();

            if (String.IsNullOrEmpty(address.TypeUrl)) url.Append("rtsp://");
            else url.Append(String.Format("{0}://", address.TypeUrl.Replace("://","")));

            url.Append(String.Format("{0}:{1}", address.GetAddress(), address.Port));

            // The camera's Path takes precedence over the address path. At most one path segment
            // is appended after host:port.
            if (!String.IsNullOrEmpty(Path)) url.Append("/" + Path);
            else if (!String.IsNullOrEmpty(address.Path)) url.Append("/" + address.Path);

            return url.ToString();
        }

        protected override Quasaren.Net.RtspClient.RtspClient CreateRtspClient()
        {
            return new WelnolioClient();
        }
        protected override void ReadRtpMediaTracks()
        {
            base.ReadRtpMediaTracks();
            // Adds the client's event track to the media buffers after the base tracks are read.
            FillBufferMedia(RtspClient.EventTrack);
        }
        protected override DataFrame CreateEventFrame(MediaFrame frame, byte[] data)
        {
            // Payloads of 10 bytes or fewer produce no frame.
            if (data != null && data.Length > 10)
            {
                DateTime dtNow = DateTime.Now;
                HeadFrameEvent hfe = null;

                EventFrame ef = new EventFrame(data);
                if (ef.IsMotion)
                {
                    List<ZoneInfo> allZones = null;
                    List<ZoneInfo> alarmZones = null;
                    // Keeps the zone lists of the latest MD packet and stops at the first one with
                    // alarm zones. Without the break, a later MD packet with no alarms would
                    // replace those lists.
                    foreach (EventPacket ep in ef.Packets)
                    {
                        if (ep is MD_Packet)
                        {
                            allZones = ((MD_Packet)ep).AllZones;
                            alarmZones = ((MD_Packet)ep).AlarmZones;
                        }
                        if (alarmZones != null && alarmZones.Count>0)
                        {
                            break;
                        }
                    }

                    if (allZones != null)
                    {
                        foreach (ZoneInfo zi in allZones)
                        {
                            // Only indices below MotionZones.Length update the enabled flag;
                            // others are skipped.
                            if (zi.iZoneIndex < MotionZones.Length)
                            {
                                MotionZones[zi.iZoneIndex].enabled = zi.IsEnabled;
                            }
                        }
                    }

                    if (alarmZones != null && alarmZones.Count > 0)
                    {
                        DataEventMotion de = new DataEventMotion();

                        hfe = new HeadFrameEvent();
                        // ef.IsMotion is true on this branch, so the type is always EventMotionOn.
                        hfe.FrameType = ef.IsMotion ? FrameType.EventMotionOn : FrameType.EventMotionOff;
                        // The timestamp is divided by 8 with truncation, then taken as
                        // milliseconds. For example, 8000 / 8 = 1000, times 10000 ticks, gives 1 s
                        // after DateTime.MinValue.
                        hfe.TimeStamp = DateTime.MinValue + new TimeSpan((long)frame.Timestamp/8 * 10000);
                        // The id counter advances even when the frame is dropped below for having
                        // no accepted zones.
                        hfe.Id = varRtsp.eventFrameId++;

                        bool accept = false;

                        foreach (ZoneInfo zi in alarmZones)
                        {
                            MotionZone mz = new MotionZone();
                            mz.timestamp = dtNow;
                            mz.id = zi.iZoneIndex;
                            if (zi.iZoneIndex >= 0 && zi.iZoneIndex < MotionZones.Length)
                            {
                                // A zone is reported only when Time.IsTimeout(0.9, ...) holds for
                                // its stored timestamp. Zones that fail the range or timeout test
                                // are dropped silently. mz carries dtNow, but MotionZones is not
                                // changed here.
                                if (Quasaren.Common.Static.Time.IsTimeout(0.9, MotionZones[zi.iZoneIndex].timestamp))
                                {
                                    de.Zones.Add(mz);
                                    accept = true;
                                }
                            }
                        }

                        // When no alarm zone passed, the whole frame is discarded.
                        if (!accept) return null;

                        DataFrame df = new DataFrame(hfe, de.ToArray());

                        return df;
                    }
                }
                else if (ef.IsVCA)
                {
                    // The first VCA packet with events and at least one in-range zone produces the
                    // frame, and later packets are not read. Counters from every packet up to that
                    // point are written to the device, so the last one wins.
                    foreach (var ep in ef.Packets)
                    {
                        VCA_Packet vcaPacket = ep as VCA_Packet;
                        if (vcaPacket != null && vcaPacket.VcaData != null)
                        {
                            if (vcaPacket.VcaData.counts != null)
                                Device.VcaCounters = vcaPacket.VcaData.counts;
                            if (vcaPacket.VcaData.events != null)
                            {
                                DataEventMotion de = new DataEventMotion();
                                hfe = new HeadFrameEvent();
                                hfe.FrameType = FrameType.EventMotionOn;
                                hfe.TimeStamp = DateTime.MinValue + new TimeSpan((long)frame.Timestamp / 8 * 10000);
                                hfe.Id = varRtsp.eventFrameId++;
                                foreach (var e in vcaPacket.VcaData.events)
                                {
                                    // ZoneId is -1 when an event has no zone_id, so such events
                                    // never pass this check.
                                    if (e.ZoneId >= 0 && e.ZoneId < MotionZones.Length)
                                    {
                                        MotionZone mz = new MotionZone();
                                        mz.id = e.ZoneId;
                                        mz.enabled = true;
                                        mz.timestamp = dtNow;
                                        de.Zones.Add(mz);
                                    }
                                }
                                if (de.Zones.Count > 0)
                                {
                                    return new DataFrame(hfe, de.ToArray());
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each SETUP reply refreshes the settings timestamp after the base handling.
        /// </summary>
        protected override void rtsp_ReplySetup(object sender, EventArgs e)
        {
            base.rtsp_ReplySetup(sender, e);

            ReloadSettings();
        }

        /// <summary>
        /// Starting and stopping live play both emit the same empty play-stop frame.
        /// OnEventCameraPlayStop then sets its type and channel.
        /// </summary>
        protected override void OnStartPlayLive(CameraEventArgs e)
        {
            base.OnStartPlayLive(e);
            OnEventCameraPlayStop(new DataFrame(new HeadFrameEvent(), null));
        }

        protected override void OnStopPlayLive(CameraEventArgs e)
        {
            base.OnStopPlayLive(e);
            OnEventCameraPlayStop(new DataFrame(new HeadFrameEvent(), null));
        }

   
        protected virtual void OnConnectionEnded(CameraEventArgs e)
        {
            // Only a STARTED camera is stopped and marked CONNECTION_ENDED; any other state is
            // left as is.
            if (State == Quasaren.Common.Enums.Devices.ECameraState.STARTED)
            {
                StopLive();
                State = Quasaren.Common.Enums.Devices.ECameraState.CONNECTION_ENDED;
            }
        }

        protected virtual void OnPropertyChanged(CameraEventArgs e)
        {
            // The steps run in order: log, announce the stream configuration change, close and
            // rebuild the RTSP client, refresh the settings timestamp, then request asynchronous
            // play.
            Root.LogDevice(LogType.PROPERTY_OF_CAMERA_CHANGED, Priority.HIGH_PRIORITY, Confirm.PROGRAM,
                Device, this, StaticTexts.text_LogCameraPropertyChanged, null);

            OnStreamConfigurationChanged(new EventArgs());
            RtspClient.Close(true);
            InitRtspClient();

            ReloadSettings();

            DeviceIP.AsyncCameraPlay(this, false);
        }

        protected override ReturnCode OnEventConnection(DataFrame df)
        {
            // The base result is ignored. After the connection is ended, the frame goes to the
            // device's event processing when a device exists, and SUCCESS is returned either way.
            base.OnEventConnection(df);
            OnConnectionEnded(new CameraEventArgs(this));
            WelnolioDevice device = Device;
            if (device != null) device.ProcessEventFrame(this, new DataFlowEventArgs(df));
            return ReturnCode.SUCCESS;
        }

        protected override ReturnCode OnEventDigitalInput(DataFrame df)
        {
            return RedirectEventToDevice(df, false);
        }

        protected override ReturnCode OnEventPropertyChanged(DataFrame df)
        {
            OnPropertyChanged(new CameraEventArgs(this));
            return ReturnCode.SUCCESS;
        }

        protected override ReturnCode OnEventSerialDataReceived(DataFrame df)
        {
             return ReturnCode.API_UNKNOWN_ERROR;
        }

        protected override ReturnCode OnEventUnstableConnection(DataFrame df)
        {
            return ReturnCode.API_UNKNOWN_ERROR;
        }

        protected virtual ReturnCode OnEventCameraPlayStop(DataFrame df)
        {
            // The frame type is overwritten. The channel id is Number narrowed to SByte, so camera
            // 1 gives channel 1, and force is true for these frames.
            df.head.FrameType = FrameType.EventCameraPlayStop;
            if(df.head is HeadFrameEvent) ((HeadFrameEvent)df.head).ChannelId = (SByte)Number;
            return RedirectEventToDevice(df, true);
        }

        protected virtual ReturnCode RedirectEventToDevice(DataFrame df, bool force)
        {
            // Digital input and play-stop events receive this code unless a subclass overrides the
            // method.
            return ReturnCode.API_UNKNOWN_ERROR;
        }

        protected override void OnEvery5Second()
        {
            base.OnEvery5Second();
        }

        public override ReturnCode InitCamera()
        {
            try
            {
                // A non-SUCCESS base result and any exception thrown by the base are both reported
                // as ERROR.
                if (base.InitCamera() != ReturnCode.SUCCESS)
                {
                    return ReturnCode.ERROR;
                }
            }
            catch (Exception)
            {
                return ReturnCode.ERROR;
            }

            return ReturnCode.SUCCESS;
        }

        #region Motion

        internal void ReloadSettings()
        {
            // Only records when settings changed. It is called after SETUP and after a property
            // change.
            Stats.TimeStampSettingsChanged = DateTime.Now;
        }

        protected override ReturnCode InitVar()
        {
            ReturnCode ret = base.InitVar();

            return ret;
        }

        internal void SetState(ECameraState state)
        {
            State = state;
        }
        #endregion

        #region Overrides
        protected override DataFrame CreateAudioFrame(MediaFrame frame, byte[] data)
        {
            DataFrame df = base.CreateAudioFrame(frame, data);

            if (df != null)
            {
                HeadFrameAudio hfa = (HeadFrameAudio)df.head;
                // 8-bit PCM bytes are shifted in place by adding 128 to each as a signed value.
                // For example, 0x80 (-128) becomes 0x00 and 0xFF (-1) becomes 0x7F. df is returned
                // as the base built it.
                if (hfa.FrameType == FrameType.StreamDataAudioWavePCM && hfa.BitsPerSample == 8)
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        short sample = (sbyte)data[i];
                        sample += 128;
                        data[i] = (byte)sample;
                    }
                }
            }
            return df;
        }

        public override int MotionZonesCount
        {
            get
            {
                // Fixed at 40; zone indices from motion and VCA packets are checked against
                // MotionZones.Length.
                return 40;
            }
        }
        #endregion
    }
}
