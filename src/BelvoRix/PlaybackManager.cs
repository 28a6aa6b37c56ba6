/*
 * Tracks remote playback sessions for one device handle and turns native frame callbacks into
 * managed byte arrays. PlaybackManager keeps a list of PlaybackSession objects guarded by a lock
 * the caller supplies. Creating a session starts a native playback. Releasing one stops it but
 * only marks the entry, and a later RemoveSessionsFromList drops marked entries older than five
 * seconds. Each session maps an even channel number to the main stream and an odd one to the sub
 * stream of device channel channel/2, and its data callback rebuilds that same number before
 * handing the frame head and payload to the transformer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using BelvoRix.Enums;
using BelvoRix.Helpers;
using static BelvoRix.PInvoke.RsPInvoke;
using BelvoRix.JsonModels;
using Newtonsoft.Json;
using BelvoRix.Logger;

namespace BelvoRix
{
    /// <summary>
    /// Each parent object owns at most one entry not marked ToRemove; parents are matched by
    /// reference, since Parent is compared as object.
    /// </summary>
    public class PlaybackManager
    {
        readonly IntPtr deviceHandler;
        RsConnectionState connectionState;
        /// <summary>
        /// Every method that reads or changes PlaybackSessions locks on this object, and Monitor
        /// re-entrancy lets ReleaseAllPlaybackSessions call the other locking methods while already
        /// holding it.
        /// </summary>
        object playbackSessionsSyncObj;
        List<PlaybackSession> PlaybackSessions = new List<PlaybackSession>();
        readonly ILoggerRs logger;

        public PlaybackManager(IntPtr deviceHandler, object _playbackSessionsSyncObj, ILoggerRs _logger)
        {
            this.logger = _logger;
            this.playbackSessionsSyncObj = _playbackSessionsSyncObj;
            this.deviceHandler = deviceHandler;
        }

        PlaybackManager() { }

        /// <summary>
        /// Create and release compare against this stored value and return false unless it is
        /// connected.
        /// </summary>
        internal void UpdateConnectionState(RsConnectionState connectionState) { this.connectionState = connectionState; }

        public void ReleaseAllPlaybackSessions()
        {
            lock (playbackSessionsSyncObj)
            {
                // ReleasePlaybackSession only changes flags on entries and never the list, so
                // enumerating PlaybackSessions here is allowed; entries marked now get a fresh
                // RemovedTimeStamp, so the removal call below leaves them in place until a call at
                // least five seconds later.
                PlaybackSessions.ForEach(x => ReleasePlaybackSession(x.Parent));
                RemoveSessionsFromList();
                logger?.Log("Current playback sessions list: " + PlaybackSessions.Count.ToString(), null, RsLogCategory.Playback);
            }
        }

        public bool ReleasePlaybackSession(object parent)
        {
            lock (playbackSessionsSyncObj)
            {
                if (connectionState != RsConnectionState.connected) return false;
                // Only a started entry not yet marked is stopped, so an entry whose native start
                // failed is never passed to rs_stop_playback.
                PlaybackSession releasedSession = PlaybackSessions.Where((x) => x.Parent == parent && x.Started && !x.ToRemove).FirstOrDefault();
                if (releasedSession != null)
                {
                    Helpers.Helpers.ResultWithStatus<rs_error_code> r = Helpers.Helpers.TryToRunSafely(() => { return rs_stop_playback(releasedSession.SessionPtr); }, 1);
                    logger?.Log("Playback session stopped ch:" + releasedSession.Channel.ToString(), null, RsLogCategory.Playback);
                    // rs_session_not_found is accepted like success and the entry is marked
                    // released; any other result, or a failed safe run, leaves the entry started
                    // and returns false.
                    if (r.Status && (r.Result == rs_error_code.rs_success || r.Result == rs_error_code.rs_session_not_found))
                    {
                        logger?.Log("Playback session released", null, RsLogCategory.Playback);
                        releasedSession.SessionPtr = IntPtr.Zero;
                        releasedSession.ToRemove = true;
                        // This timestamp begins the five-second wait that RemoveSessionsFromList
                        // applies before dropping the entry.
                        releasedSession.RemovedTimeStamp = DateTime.Now;
                        releasedSession.Started = false;
                        logger?.Log("Current playback sessions list: " + PlaybackSessions.Count.ToString(), null, RsLogCategory.Playback);
                        return true;
                    }
                    logger?.Log("Current playback sessions list: " + PlaybackSessions.Count.ToString(), null, RsLogCategory.Playback);
                }
                return false;
            }
        }

        public void RemoveSessionsFromList()
        {

            lock (playbackSessionsSyncObj)
            {
                // ToList copies the matches first, because removing from PlaybackSessions while
                // enumerating the Where query would throw; e.g. an entry released at 10:00:00
                // survives a call at 10:00:04 and is removed by one at 10:00:06.
                List<PlaybackSession> sessionToRemove = PlaybackSessions.Where((x) => x.ToRemove && !x.Started && x.RemovedTimeStamp.AddSeconds(5) < DateTime.Now).ToList();
                if (sessionToRemove != null && sessionToRemove.Count > 0)
                {
                    foreach (PlaybackSession rs in sessionToRemove) PlaybackSessions.Remove(rs);
                }
            }
        }

        public bool CreatePlaybackSession(Action<int, RSFrameHead, byte[]> playbackFrameTransformer, int channel, DateTime LastVideFrameTimeStamp, object parent)
        {
            lock (playbackSessionsSyncObj)
            {
                if (connectionState != RsConnectionState.connected) return false;
                // A parent that already holds an unmarked entry gets false, so a second create for
                // the same parent fails until the first is released; marked entries do not block.
                if (PlaybackSessions.Where((x) => x.Parent == parent && !x.ToRemove).FirstOrDefault() == null)
                {
                    // With no last frame time, MinValue plus 3 s and then minus 2 s gives a start
                    // one second past MinValue, rather than subtracting below MinValue, which
                    // would throw.
                    if (LastVideFrameTimeStamp == DateTime.MinValue) LastVideFrameTimeStamp = LastVideFrameTimeStamp.AddSeconds(3);
                    DateTime startTime = LastVideFrameTimeStamp.AddSeconds(-2);
                    // The start is two seconds before the last frame unless that crosses midnight:
                    // a last frame at 00:00:01 would give 23:59:59 of the previous day, so the
                    // start stays at 00:00:01.
                    if (startTime.Day != LastVideFrameTimeStamp.Day) startTime = LastVideFrameTimeStamp;
                    PlaybackSession newSession = new PlaybackSession(deviceHandler, playbackFrameTransformer, channel, parent, startTime, logger);
                    RemoveSessionsFromList();
                    // The session is added before the native start so that the list holds its data
                    // callbacks; Started is set only when the returned pointer is non-zero.
                    PlaybackSessions.Add(newSession);
                    newSession.SessionPtr = rs_start_remote_playback(ref newSession.Params);
                    // On a zero pointer the entry stays in the list marked ToRemove, so it no
                    // longer blocks a new create for this parent and is dropped after five
                    // seconds.
                    if (newSession.SessionPtr == IntPtr.Zero)
                    {
                        newSession.ToRemove = true;
                        newSession.RemovedTimeStamp = DateTime.Now;
                        return false;
                    }
                    newSession.Started = true;
                    newSession.ToRemove = false;
                    logger?.Log("New playback session created ch:" + newSession.Channel.ToString(), null, RsLogCategory.Playback);
                    return true;
                }
                return false;
            }
        }
    }

    /// <summary>
    /// Params is a public field rather than a property so it can be passed by ref to
    /// rs_start_remote_playback.
    /// </summary>
    public class PlaybackSession
    {
        
        public remote_playback_param Params;
        public IntPtr SessionPtr { get; set; }
        public rs_error_code Status { get; set; }
        public object Parent { get; set; }

        public bool Started { get; set; }
        public Action<int, RSFrameHead, byte[]> PlaybackFrameTransformer { get; set; }
        public int Channel { get; set; }
        public DateTime RemovedTimeStamp { get; set; }
        public bool ToRemove { get; set; } = false;

        readonly ILoggerRs logger;
        public PlaybackSession(IntPtr deviceHandler, Action<int, RSFrameHead, byte[]> playbackFrameTransformer, int channel, object parent, DateTime startTime, ILoggerRs _logger)
        {
            logger = _logger;
            ToRemove = false;
            Started = false;
            // Even numbers select the main stream and odd ones the sub stream of the same device
            // channel; e.g. 4 is main and 5 is sub of device channel 2.
            bool isMain = channel % 2 == 0;
            Parent = parent;
            Status = rs_error_code.rs_not_defined;
            Params = new remote_playback_param();
            Params.dev = deviceHandler;
            Params.window = IntPtr.Zero;
            Params.playback_cb = null;
            // The channel number itself is carried as the pointer value of the native user
            // parameter.
            Params.playback_user_param = new IntPtr(channel);
            PlaybackFrameTransformer = playbackFrameTransformer;
            Channel = channel;
            // The two callbacks differ only in the sub-stream flag they pass to ProcessVideoData.
            if (isMain) Params.data_cb = new frame_data_callback(playbackCallback);
            else Params.data_cb = new frame_data_callback(playbackCallbackSub);
            Params.video_render_cb = null;
            Params.audio_render_cb = null;
            Params.param = JsonConvert.SerializeObject(createJsonStructure(channel, startTime, isMain));
            logger?.Log("Playback session prepared", null, RsLogCategory.Playback);
        }

        PlaybackSession() { }

        static JsonModels.JsonModels.start_playback_json createJsonStructure(int channel, DateTime startTime, bool isMain)
        {
            // The request runs from startTime through 23:59:59 of the following day.
            DateTime endDate = startTime.AddDays(1);
            // Date and time parts are joined without zero padding, so a time of 9:05:03 is sent as
            // 9:5:3.
            return new JsonModels.JsonModels.start_playback_json
            {
                channel = channel/2,
                stream_type = isMain ? "main stream" : "sub stream",
                begin_time = startTime.Year.ToString() + "-" + startTime.Month.ToString() + "-" + startTime.Day.ToString() + " " + startTime.Hour.ToString() + ":" + startTime.Minute.ToString() + ":" + startTime.Second.ToString(),
                end_time = endDate.Year.ToString() + "-" + endDate.Month.ToString() + "-" + endDate.Day.ToString() + " " + "23:59:59",
                sync_play = false,
                record_type = 0xffffffff
            };
        }

        void playbackStatusCallbackFun(string param, IntPtr user_param)
        {
            JsonModels.JsonModels.callback_status_json callbackStatusJson = JsonConvert.DeserializeObject<JsonModels.JsonModels.callback_status_json>(param);
            // Only the "record no data" status is logged; every other status is ignored.
            if (callbackStatusJson.status == "record no data")
            {
                logger?.Log("Record no data in playbackSession", null, RsLogCategory.Playback);
            }
        }
        int playbackCallback(IntPtr data, uint size, IntPtr user_param) { return ProcessVideoData(data,false); }
        int playbackCallbackSub(IntPtr data, uint size, IntPtr user_param) { return ProcessVideoData(data, true); }
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        int ProcessVideoData(IntPtr data, bool isSubStream = false)
        {
            try
            {
                // The frame head is marshalled from the start of the native buffer, and the
                // payload is copied from 40 bytes past that start, using FrameSize as its length
                // once IncorrectFrameSize has not rejected it.
                object unboxedFrame = Marshal.PtrToStructure(data, typeof(RSFrameHead));
                if (unboxedFrame == null) return 0;
                RSFrameHead curFrame = (RSFrameHead)unboxedFrame;
                if (Helpers.Helpers.IncorrectFrameSize(curFrame.FrameSize)) return 0;
                byte[] payloadData = new byte[curFrame.FrameSize];
                if (!Helpers.Helpers.TryRead(data + 40, payloadData, (int)curFrame.FrameSize))
                {
                    logger?.Log("previe callback sub - cant read frame (pointer corrupted)", null, RsLogCategory.Exceptions);
                    return 0;
                }
                // Rebuilds the caller's channel number from the low 7 bits of the head field, the
                // inverse of the channel/2 mapping in createJsonStructure: device channel 3 gives
                // 6 for main and 7 for sub.
                int channel = (curFrame.channel7encrypted1 & 0x7f) * 2;
                if (isSubStream) channel++;
                PlaybackFrameTransformer?.Invoke(channel, curFrame, payloadData);
            }
            catch (Exception ex) { }
            return 0;
        }

    }
}
