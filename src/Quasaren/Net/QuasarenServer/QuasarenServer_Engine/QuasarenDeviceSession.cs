/*
 * Serves one TCP client connection. A background listener thread reads serialized Command objects
 * from the socket and hands each one to the receive element. Between reads, the same thread pumps
 * frames from the session's live and playback sources back to the client as data commands.
 * Outgoing traffic goes through SendCommand, which serializes under a lock on the session and adds
 * the bytes to the bandwidth totals. Live and playback sources sit in two path-keyed tables and
 * are registered with the RTSP or playback server through adapters; opening playback for a camera
 * closes its live sources, and a live request drops playback unless the client manages sessions.
 * Run must be called after construction to start listening, and CloseSession tears down the
 * socket, thread, sources and serializers.
 */
#nullable disable
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Vss.Logs;
using DorteZa;
using DorteZa.Command;
using DorteZa.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Seldelor.Utilities.Serializers;
using System.Threading;
using Quasaren.Common.Static;

namespace Quasaren.Net.QuasarenServer.QuasarenServer_Engine
{
    using Root = global::Quasaren.Common.Root;
    public class QuasarenDeviceSession : Quasaren.Common.Interfaces.IServerSession, Quasaren.Common.Interfaces.IBandwidthInfo
    {
        /// <summary>
        /// Counter for NextCommandId, which returns the current value and then increments it, so
        /// the first id is 0.
        /// </summary>
        private long cmdId = 0;     // Command Id ( Each point needs its own)
        private TcpClient _client = null;      // TCP connections
        protected DorteZa.Interface.IReciveElement _reciveElement = null;        // Element to recive/send information
        private string endPointAddress;
        /// <summary>
        /// Live sources keyed by request path; entries are added and removed under a lock on this
        /// dictionary, and the listener thread iterates it under the same lock in ProcessSessions.
        /// </summary>
        private Dictionary<string, LiveSource> liveStreams = new Dictionary<string, LiveSource>();
        /// <summary>
        /// Playback sources keyed by path; a path that was already open is stored with a "/n"
        /// suffix added by OpenPlaybackStream.
        /// </summary>
        private Dictionary<string, PlaybackSource> playbackStreams = new Dictionary<string, PlaybackSource>();
        /// <summary>
        /// Separate serializer instances for outgoing and incoming commands; SetSerializationType
        /// and SetTimeZoneAware change their settings together.
        /// </summary>
        private Serializer serializer = new Serializer(SerializationMethod.BSON);
        private Serializer deserializer = new Serializer(SerializationMethod.BSON);

        /// <summary>
        /// Time of the last command that was parsed and handed to the receive element, exposed as
        /// LastRecivingFrame.
        /// </summary>
        private DateTime lastRecivingFrameStamp;
        private DateTime connectionStamp;
        private NetworkStream networkStream;
        private CommandStream outputStream;
        [NonSerialized] private Thread thrListen;
        /// <summary>
        /// Loop flag of the listener thread: Listen sets it true on start, WaitForListen polls for
        /// that, and CleanListen or CloseSession clear it to end the loop.
        /// </summary>
        [NonSerialized] private bool work = false;
        /// <summary>
        /// Set when a send fails with a non-serialization error or when the listener loop exits;
        /// IsDead reports it.
        /// </summary>
        private bool dead = false;
        private long sendTotal;
        private long reciveTotal;
        private Bandwidth statSendTotal = new Bandwidth();               
        private Bandwidth statReceiveTotal = new Bandwidth(); 
        public string ClientType { get; set; }
        /// <summary>
        /// Any non-null ClientType means the client opens and closes its own playback sessions, so
        /// request handlers do not create them implicitly and live requests do not evict playback.
        /// </summary>
        public bool IsClientManagesSessions => ClientType != null;

        //------------------------------------------------------------------
        public QuasarenDeviceSession(TcpClient client, DorteZa.Interface.IReciveElement reciveElement)
        {
            // Save info
            _client = client;
            // Captured at construction, while the socket is still connected.
            endPointAddress = client.Client.RemoteEndPoint.ToString();
            _reciveElement = reciveElement;

            // Both stamps start at construction time, so a client that never sends anything still
            // has a defined LastRecivingFrame.
            lastRecivingFrameStamp = DateTime.Now;
            connectionStamp = DateTime.Now;

            // Setup streams
            networkStream = client.GetStream();
            // A write that blocks longer than 5000 ms throws; SendCommand catches that and marks
            // the session dead.
            if (networkStream != null)
                networkStream.WriteTimeout = 5000;
            // Wraps outgoing commands; SendCommand reads its DataLength after each serialization
            // to update the send total.
            outputStream = new CommandStream(networkStream);
            // Starts in the default, non-time-zone-aware mode described in SetTimeZoneAware.
            SetTimeZoneAware(false);
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Run listen incoming data in new thread
        /// </summary>
        public void Run()
        {
            // Returns once the listener thread has started or after 500 ms, whichever comes first.
            RunListen();
        }

        public void SetSerializationType(SerializationMethod method)
        {
            // Both directions always use the same method; ReadFistCommand resets them to BSON
            // before parsing the first command.
            serializer.Method = method;
            deserializer.Method = method;
        }

        public void SetTimeZoneAware(bool enabled)
        {
            // Aware mode leaves DateTime values Unspecified in both directions; the default mode
            // writes outgoing dates as UTC and reads incoming ones as Local.
            if (enabled)
            {
                deserializer.BsonDateTimeKindDeserialize = DateTimeKind.Unspecified;
                serializer.BsonDateTimeKindSerialize = DateTimeKind.Unspecified;
            }
            else
            {
                deserializer.BsonDateTimeKindDeserialize = DateTimeKind.Local;
                serializer.BsonDateTimeKindSerialize = DateTimeKind.Utc;
            }
        }

        public SerializationMethod SerializationType
        {
            get => serializer.Method;
            set => SetSerializationType(value);
        }

        /// <summary>
        /// Authorization is delegated to the receive element; only an IReciveElementServer can
        /// report true, and any other element type yields false.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                if (_reciveElement is DorteZa.Interface.IReciveElementServer)
                {
                    return (_reciveElement as DorteZa.Interface.IReciveElementServer).IsAuthorized;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Add log
        /// </summary>
        /// <param name="log"></param>
        public static void AddDebugLog(string log)
        {
            // Logs only when the debug logger setting is on; a missing Setup counts as off.
            if (Root.Setup?.DebugLogger ?? false)
            {
                try
                {
                    var debugLog = Paths.GetLogPath("QuasarenSession.txt");
                    FileInfo logFile = new FileInfo(Path.Combine(debugLog));
                    // The file is never created here: lines are appended only when the log file
                    // already exists and is under 10 MB (10 * 1024 * 1024 = 10485760 bytes), so
                    // logging stops once it grows past that size.
                    if (logFile.Exists == true && logFile.Length < 10 * 1024 * 1024)
                    {
                        // The lock is static and shared by every session, because all sessions
                        // append to the same file.
                        lock (syncLog)
                        {
                            using (StreamWriter sw = File.AppendText(logFile.FullName))
                            {
                                sw.WriteLine("######## " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"));
                                sw.WriteLine(log);
                                sw.Write(Environment.NewLine);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        //------------------------------------------------------------------
        /// <summary>
        ///  Send Command to Client
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public bool SendCommand(Command cmd, Command request = null)
        {
            if (IsDead && !IsAuthorized) return false;
            if (cmd == null) return false;
            // A stream that cannot be written fails the send at once, without marking the session
            // dead.
            if (!networkStream.CanWrite) return false;
            // Locking the session object serializes concurrent senders, such as the listener
            // thread pumping frames and request handlers replying, so two commands are not written
            // to the stream at the same time.
            lock (this)
            {
                try
                {
                    // A reply reuses the request's Id so the client can match it to the request.
                    if (request != null) cmd.Id = request.Id;
                    serializer.Serialize(outputStream, cmd);
                    // The setter also feeds the send bandwidth statistic.
                    SendTotal += outputStream.DataLength;
                    outputStream.Flush();
                    AddDebugLog($"SendCommand {cmd.Parameter} val: {cmd.ParameterValue}");
                }
                catch (Exception ex)
                {
                    // A serialization failure leaves the session usable; any other exception, such
                    // as a write timeout or a closed socket, marks it dead.
                    if (!ex.GetType().ToString().Contains("SerializationException"))
                        dead = true;
                    // Thread aborts are not logged as errors, though they still fail the send.
                    if (!(ex is ThreadAbortException))
                        Root.LogException("QuasarenDeviceSession::SendCommand: " + cmd.Parameter.ToString() + ", erorr: " + ex);
                    AddDebugLog($"SendCommand {ex}");
                    return false;
                }
            }
            return true;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Send Event to Client
        /// </summary>
        /// <param name="log"></param>
        /// Отправка сообщения события
        public void SendEvent(CurrentLog log)
        {
            // This helper and the event helpers below forward to the receive element only while
            // the session is alive and authorized; otherwise the update is dropped silently.
            if (!IsDead && IsAuthorized) _reciveElement.SendEvent(log);
        }

        public void SendActionCountersListUpdate(object o)
        {
            if (!IsDead && IsAuthorized) _reciveElement.SendCountersUpdateList(o);
        }

        public void SendPosUpdate()
        {
            if (!IsDead && IsAuthorized) _reciveElement.SendPosUpdate();
        }

        public void SendPlaybackClosed(string path)
        {
            if (!IsDead && IsAuthorized)
            {
                // Tells the client that the playback session for this path was closed; the command
                // is sent directly through SendCommand, not through the receive element.
                Command cmd = Command.CreateAnswer(CommandParameters.PlaybackCloseSession, new PlaybackResponse() { Path = path });
                SendCommand(cmd);
            }
        }

        public void SendPosTextUpdate(object o)
        {
            if (!IsDead && IsAuthorized) _reciveElement.SendPosTextUpdate(o);
        }

        public void SendAnalyticsUpdate(object o)
        {
            if (!IsDead && IsAuthorized) _reciveElement.SendAnalyticsUpdate(o);
        }

        public void SendThermalUpdate(object o)
        {
            if (!IsDead && IsAuthorized) _reciveElement.SendThermalUpdate(o);
        }

        public void SendActionCountersValueUpdate(object o)
        {
            if (!IsDead && IsAuthorized) _reciveElement.SendActionCountersValueUpdate(o);
        }

        public void SendIOStateChange(DIO io)
        {
            if (!IsDead && IsAuthorized) _reciveElement.SendIOStateChange(io);
        }

        public class MemStream : MemoryStream
        {
            public MemStream() { }

            public MemStream(byte[] buff, int index, int cnt) : base(buff, index, cnt) { }

            public override void Close()
            {
                base.Close();
            }
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
            }

        }

        /// <summary>
        /// Static lock used by AddDebugLog.
        /// </summary>
        private static object syncLog = new object();

        #region Listen process

        private void CleanListen()
        {
            // Clearing the flag first lets the loop end on its own. The thread gets 2 seconds to
            // finish; after that it is interrupted and then waited for without a time limit.
            work = false;
            if (thrListen != null)
            {
                if (!thrListen.Join(2000))
                {
                    thrListen.Interrupt();
                    thrListen.Join();
                }
                thrListen = null;
            }
        }

        private void RunListen()
        {
            // Any previous listener is stopped first, so starting again through this path does not
            // leave two listener threads running.
            CleanListen();
            thrListen = new Thread(Listen);
            // A background thread, so it does not keep the process alive.
            thrListen.IsBackground = true;
            thrListen.Name = "QuasarenDeviceSession: ->Listen()";
            thrListen.Start();
            // The result is ignored: Run returns after about 500 ms at most, even if the thread
            // has not reached its loop yet.
            WaitForListen(500);
        }

        private bool WaitForListen(int time)
        {
            DateTime start = DateTime.Now;
            while (!work)
            {
                // time is in milliseconds and is converted to seconds for Time.IsTimeout; with 500
                // the wait ends after half a second, polling every 10 ms.
                if (Time.IsTimeout(time / 1000d, start))
                    return false;
                Thread.Sleep(10);
            }
            return true;
        }

        private void Listen()
        {
            // The first command goes through ReadFistCommand, which resets serialization to BSON;
            // if it cannot be parsed, the loop breaks and the session ends as dead.
            bool isFirstCommand = false;
            work = true;
            AddDebugLog("Listen start");
            // A separate reading wrapper over the same network stream; it is disposed when the
            // loop exits.
            using (CommandStream ms = new CommandStream(networkStream))
            {
                bool noData = true;
                Command cmd = null;
                while (work)
                {
                    try
                    {
                        // Reset on each pass; below it becomes true when ProcessSessions sent at
                        // least one frame.
                        noData = false;
                        if (networkStream.CanRead && _client.Connected)
                        {
                            if (networkStream.DataAvailable)
                            {
                                if (!isFirstCommand)
                                {
                                    cmd = ReadFistCommand(ms);
                                    if (cmd != null) isFirstCommand = true;
                                    else
                                        break;
                                }
                                else
                                    cmd = deserializer.Deserialize<Command>(ms, false);

                                if (cmd != null && _reciveElement != null)
                                {
                                    ms.Clear();
                                    ReciveTotal = ms.TotalDataRead;
                                    // The stamp is updated only for commands that were parsed and
                                    // handed on.
                                    lastRecivingFrameStamp = DateTime.Now;
                                    try
                                    {
                                        AddDebugLog($"cmd: {cmd.Parameter} val: {cmd.ParameterValue}");
                                        // Handler exceptions are logged and swallowed, so one bad
                                        // command does not stop the listener.
                                        _reciveElement.NewMessage(cmd);
                                    }
                                    catch (Exception ex)
                                    {
                                        Root.LogException("QuasarenDeviceSession::NewMessage: " + ex);
                                    }
                                }
                            }
                            // Frames are pumped on every pass, even without incoming data, so
                            // streaming continues while the client is silent.
                            noData = ProcessSessions(liveStreams);
                            // The |= keeps the flag true if either table sent a frame; the 10 ms
                            // sleep happens only when neither sent anything and no input is
                            // waiting.
                            noData |= ProcessSessions(playbackStreams);

                            //   Если нет данных - ждем
                            if (!networkStream.DataAvailable && !noData)
                                Thread.Sleep(10);
                        }
                        else
                        {
                            // While the stream is unreadable or the client is disconnected, the
                            // loop keeps polling every 100 ms until work is cleared.
                            Thread.Sleep(100);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in a pass ends the loop.
                        work = false;
                        if (!(ex is ThreadAbortException))
                            Root.LogException("QuasarenDeviceSession::Listen: " + ex);
                        AddDebugLog($"QuasarenDeviceSession::Listen: {ex}");
                    }
                }
            }
            AddDebugLog("Listen end");
            // Reached on every loop exit, whether by CleanListen, a failed first command or an
            // exception.
            dead = true;
        }


        /// <summary>
        /// Runs on the listener thread and returns true when at least one data frame was sent.
        /// </summary>
        private bool ProcessSessions<T>(Dictionary<string, T> sessions) where T : StreamSource
        {
            bool sended = false;
            // The lock is held across every send, so request handlers that add or remove sources
            // in the same table wait for the whole pass.
            lock (sessions)
            {
                foreach (var stream in sessions.Values)
                {
                    // Sources that are not ready are skipped without reading a frame.
                    if (stream.IsReady)
                    {
                        var frame = stream.NextFrame();

                        // When the stream description changed, a describe command goes out before
                        // the frame taken in the same pass; the flag is cleared first.
                        if (stream.StreamChanged)
                        {
                            stream.StreamChanged = false;
                            Command scmd = Command.CreateAnswer(CommandParameters.StreamDescribe, stream.StreamInfo);
                            SendCommand(scmd);
                        }

                        if (frame != null)
                        {
                            // The data command is tagged with the source's PathId.
                            Command cmd = stream.CreateDataMessage(stream.PathId, frame);
                            if (SendCommand(cmd))
                                sended = true;
                        }
                    }
                }
                // Closed sources are removed after the loop, through a copied list, because
                // removing entries while enumerating Values would invalidate the enumerator.
                sessions.Where(p => p.Value.IsClosed).ToList().ForEach(p =>
                {
                    sessions.Remove(p.Key);
                });
            }
            return sended;
        }

        private Command ReadFistCommand(CommandStream ms)
        {
            Command cmd = null;
            if (cmd == null)
            {
                try
                {
                    // Forces BSON and rewinds to the start of the stream before the first read; on
                    // failure the error is logged and null is returned, which ends the listener.
                    SetSerializationType(SerializationMethod.BSON);
                    ms.Position = 0;
                    cmd = deserializer.Deserialize<Command>(ms, false);
                }
                catch (Exception ex)
                {
                    AddDebugLog($"ReadFistCommand BSON {ex}");
                    Thread.Sleep(1);
                }
            }
            return cmd;
        }

        #endregion

        #region Properties Helpers
        public DateTime LastRecivingFrame => lastRecivingFrameStamp;

        /// <summary>
        /// The session counts as dead when the client is missing, the client is disconnected or the
        /// dead flag is set.
        /// </summary>
        public bool IsDead
        {
            get
            {
                if (_client == null) return true;
                if (!_client.Connected) return true;
                if (dead) return true;
                return false;
            }
        }
        public DateTime ConnectionStamp => connectionStamp;

        /// <summary>
        /// Close session
        /// </summary>
        public virtual void CloseSession()
        {
            // Logs only when the listener was still running.
            if (work) AddDebugLog("CloseSession");
            work = false;
            // Each teardown step has its own empty catch, so a failure in one step does not skip
            // the rest.
            try
            {
                _client?.Close();
                outputStream?.Close();
                networkStream?.Close();
            }
            catch
            {
            }
            try
            {
                // Waits for the listener thread to exit, interrupting it after 2 seconds.
                CleanListen();
            }
            catch { }
            // Close LIVE sessions
            try
            {
                foreach (var stream in liveStreams.Values)
                {
                    stream.Close();
                }
                liveStreams.Clear();
            }
            catch
            { }
            // Close Playback sessions
            try
            {
                foreach (var stream in playbackStreams.Values)
                {
                    stream.Close();
                }
                playbackStreams.Clear();
            }
            catch
            { }
            // The serializers are disposed last, after the streams and sources are closed.
            serializer?.Dispose();
            deserializer?.Dispose();
        }

        public TcpClient TcpClient => _client;

        #endregion

        #region LIVE source

        /// <summary>
        /// An existing source for the path is reused; only the rate, timeout and audio settings of
        /// the request are applied to it.
        /// </summary>
        public void RequestLiveData(LiveDataRequest req)
        {
            if (!liveStreams.ContainsKey(req.Path))
            {
                // An unknown camera path or a missing view permission returns without any reply.
                ICamera cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(req.Path);
                if (cam != null)
                {
                    // "!= true" also rejects the request when User is null, that is, when the
                    // receive element is not a server element.
                    if (User?.OwnerGroup.AccessPermision(cam.QuasarenId, AccessPermissionType.View) != true)
                        return;
                    if (!IsClientManagesSessions)
                    {
                        //Подавление конкуренции между live и playback.
                        if (IsPlaybackStream(cam))
                        {
                            // Looks for playback on this camera's own path, then on its main
                            // stream when it is a division stream. A playback session younger than
                            // 3 seconds wins and the live request is dropped; otherwise playback
                            // on both of the camera's streams is removed.
                            PlaybackSource ps = FindPlaybackSession(cam);
                            if (ps == null && cam.IsDivisionStream)
                                ps = FindPlaybackSession(cam.StreamMain as ICamera);
                            if (ps != null ? ps.LivingSeconds < 3 : false) return;
                            RemovePlaybackStream(cam);
                        }

                    }
                    lock (liveStreams)
                    {
                        LiveSource ls = new LiveSource(cam as ILiveStream, false);
                        // The source is registered with the RTSP server through an adapter; if the
                        // server refuses, the source is closed and nothing is stored.
                        if (Root.QuasarenRtspServer.InjectExternalSession(new LiveSessionAdapter(ls, this)))
                            liveStreams[req.Path] = ls;
                        else
                        {
                            ls.Close();
                            return;
                        }
                    }
                }
                else
                    return;
            }
            // Audio is granted only if it was asked for and the camera's RTSP audio stream is
            // enabled; the request object is updated in place.
            if (req.EnableAudio)
                req.EnableAudio = (liveStreams[req.Path]?.Camera as IRtpMediaSource)?.RTSPAudioStreamEnable ?? false;
            liveStreams[req.Path].RequestData(req.Timeout, req.FPS, req.EnableAudio);
        }

        /// <summary>
        /// Closes the live sources stored under both the main and the division stream paths of the
        /// camera.
        /// </summary>
        private void RemoveLiveStream(ICamera cam)
        {
            lock (liveStreams)
            {
                LiveSource ls;
                if (liveStreams.TryGetValue(((IRtpMediaSource)cam.StreamMain).Path, out ls))
                {
                    ls.Close();
                    liveStreams.Remove(ls.PathId);
                }
                if (liveStreams.TryGetValue(((IRtpMediaSource)cam.StreamDivision).Path, out ls))
                {
                    ls.Close();
                    liveStreams.Remove(ls.PathId);
                }
            }
        }

        #endregion

        #region Playback source

        /// <summary>
        /// Closes playback on both the main and the division stream paths of the camera.
        /// </summary>
        private void RemovePlaybackStream(ICamera cam)
        {
            RemovePlaybackStream(((IRtpMediaSource)cam.StreamMain).Path);
            RemovePlaybackStream(((IRtpMediaSource)cam.StreamDivision).Path);
        }

        private void RemovePlaybackStream(string path)
        {
            lock (playbackStreams)
            {
                PlaybackSource ps;
                if (playbackStreams.TryGetValue(path, out ps))
                {
                    ps.Close();
                    playbackStreams.Remove(path);
                }
            }
        }

        private bool IsPlaybackStream(ICamera cam)
        {
            if (playbackStreams.ContainsKey(((IRtpMediaSource)cam.StreamMain).Path) || playbackStreams.ContainsKey(((IRtpMediaSource)cam.StreamDivision).Path))
                return true;
            else
                return false;
        }

        private PlaybackSource FindPlaybackSession(ICamera cam)
        {
            PlaybackSource ps;
            // The lookup uses the camera's own path, not its main or division stream.
            if (playbackStreams.TryGetValue(((IRtpMediaSource)cam).Path, out ps))
                return ps;
            return null;
        }

        /// <summary>
        /// Create new playback stream if not exists
        /// </summary>
        /// <param name="path"></param>
        /// <returns>Ok - if created or exists, otherwise the error code</returns>
        private PlaybackResponseCode CreatePlaybackStream(string path, bool isExport = false)
        {
            lock (playbackStreams)
            {
                if (!playbackStreams.ContainsKey(path))
                {
                    // The camera comes from the first path segment, so a suffixed key such as
                    // "cam/1" from OpenPlaybackStream resolves to the same camera as "cam".
                    string cameraguid = path.Split('/').First();
                    ICamera cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(cameraguid);
                    if (cam != null)
                    {
                        if (User?.OwnerGroup.AccessPermision(cam.QuasarenId, AccessPermissionType.View) != true)
                        {
                            return PlaybackResponseCode.AccessDenied;
                        }
                        // Opening playback always closes the camera's live sources, whatever the
                        // ClientType.
                        RemoveLiveStream(cam);
                        PlaybackSource ps = new PlaybackSource(cam, path, isExport);
                        // Export paths get the export adapter and others the playback adapter; a
                        // refusal from the playback server is reported as LimitExceeded.
                        if (Root.PlayBackServer.InjectExternalSession(
                            isExport ? (Quasaren.Common.Interfaces.IServerSession)new VideoExportSessionAdapter(ps, this) :
                            (Quasaren.Common.Interfaces.IServerSession)new PlaybackSessionAdapter(ps, this)))
                            playbackStreams[path] = ps;
                        else
                        {
                            ps.Close();
                            return PlaybackResponseCode.LimitExceeded;
                        }
                    }
                    else
                        return PlaybackResponseCode.NoData;
                }
            }
            // Ok is also returned when the path already exists.
            return PlaybackResponseCode.Ok;
        }

        private PlaybackSource GetPlaybackStream(string path)
        {

            lock (playbackStreams)
            {
                PlaybackSource ps;

                playbackStreams.TryGetValue(path, out ps);
                return ps;
            }
        }
        /// <summary>
        /// Unlike CreatePlaybackStream, this never reuses an open path: a duplicate gets a new
        /// suffixed key, and the out source is null unless the result is Ok.
        /// </summary>
        public PlaybackResponseCode OpenPlaybackStream(string path, out PlaybackSource ps, bool IsExport = false)
        {
            lock (playbackStreams)
            {
                if (playbackStreams.ContainsKey(path))
                {
                    // A path that is already open gets a "/count" suffix, where count starts at the
                    // number of open paths that start with it and is raised until the key is free;
                    // with "cam" already open, the new key is "cam/1".
                    int count = playbackStreams.Values.Where(x => x.PathId.StartsWith(path)).Count();
                    while (playbackStreams.ContainsKey($"{path}/{count}"))
                        count++;
                    path += $"/{count}";
                }
                PlaybackResponseCode isCreated = CreatePlaybackStream(path, IsExport);
                if (isCreated == PlaybackResponseCode.Ok)
                    ps = playbackStreams[path];
                else
                    ps = null;
                return isCreated;
            }
        }

        public void ClosePlaybackStream(string path)
        {
            RemovePlaybackStream(path);
        }

        public void PlaybackAlive(string path)
        {
            GetPlaybackStream(path)?.Alive();
        }
        /// <summary>
        /// Returns null in every case; the data reaches the client later as frames pumped by the
        /// listener thread.
        /// </summary>
        public Command RequestPlaybackData(PlaybackDataRequest req)
        {
            // Without client-managed sessions, a request creates the source implicitly; with them,
            // an unknown path is ignored.
            if (!IsClientManagesSessions)
                if (CreatePlaybackStream(req.Path) != PlaybackResponseCode.Ok)
                    return null;

            lock (playbackStreams)
            {
                // GetPlaybackStream locks playbackStreams again; Monitor locks are reentrant, so
                // the nested lock on the same thread does not block.
                PlaybackSource ps = GetPlaybackStream(req.Path);

                if (ps != null)
                {
                    // Forward also sets audio, speed and full-frame-only; Backward only
                    // repositions; Close removes the source.
                    if (req.State == ECameraState.Forward)
                    {
                        ps.PlayForward(req.Time, req.Count);
                        if (req.EnableAudio)
                            req.EnableAudio = (ps.Camera as IRtpMediaSource)?.RTSPAudioStreamEnable ?? false;
                        ps.AudioEnable = req.EnableAudio;
                        ps.Speed = req.Speed;
                        ps.FullFrameOnly = req.FullFrameOnly;
                    }
                    else if (req.State == ECameraState.Backward)
                        ps.PlayBackward(req.Time, req.Count);
                    else if (req.State == ECameraState.Close)
                    {
                        RemovePlaybackStream(req.Path);
                    }
                }
            }
            return null;
        }

        public Command RequestPlaybackPicture(PlaybackPictureRequest req)
        {
            if (playbackStreams.ContainsKey(req.Path))
            {
            }
            return null;
        }
        public Command RequestPlaybackDaysList(PlaybackRequest req)
        {
            // Returns null when the source cannot be created, the path is unknown or the source
            // returns no day list.
            if (!IsClientManagesSessions)
                if (CreatePlaybackStream(req.Path) != PlaybackResponseCode.Ok)
                    return null;
            PlaybackSource ps = GetPlaybackStream(req.Path);
            if (ps != null)
            {
                List<System.DateTime> dwr = ps.GetDaysWithRecodrs();
                if (dwr != null)
                {
                    var days = new PlaybackDaysListResponse();
                    days.Path = req.Path;
                    days.RecordsDays = dwr;
                    return Command.CreateAnswer(CommandParameters.PlaybackDaysList, days);
                }
            }
            return null;
        }

        public Command RequestPlaybackRecordsList(PlaybackRecordsListRequest req)
        {
            if (!IsClientManagesSessions)
                if (CreatePlaybackStream(req.Path) != PlaybackResponseCode.Ok)
                    return null;
            PlaybackSource ps = GetPlaybackStream(req.Path);
            if (ps != null)
            {
                List<RecHour> range = ps.GetRecordsList(req.From, req.To);
                if (range != null)
                {
                    PlaybackRecordsListResponse recs = new PlaybackRecordsListResponse();
                    recs.Path = req.Path;
                    recs.RecordsRange = new RecRange();
                    // Each hour from the source is added to a fresh range.
                    foreach (RecHour hour in range) recs.RecordsRange.AddHour(hour);
                    return Command.CreateAnswer(CommandParameters.PlaybackRecordsList, recs);
                }
            }
            return null;
        }

        public Command RequestPlaybackRecordExists(PlaybackRecordExistsRequest request)
        {
            // Code and State are set on r after the command is built, and the same command is
            // returned in both branches.
            var r = new PlaybackResponse();
            var rCommand = Command.CreateAnswer(CommandParameters.PlaybackRecordExists, r);
            ICamera cam = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraByPath(request.Path);
            if (cam == null)
            {
                r.Code = PlaybackResponseCode.Error;
                r.State = ECameraState.Error;
                return rCommand;
            }
            // Recording is checked on the camera's main stream.
            Quasaren.Common.Interfaces.IRecorder recorder = (cam.StreamMain as ICamera).Record;
            // Ok requires the time to lie within RecordFrom and RecordTo, inclusive, and the
            // recorder to report a record at that time.
            if (recorder != null && recorder.RecordFrom <= request.Time && request.Time <= recorder.RecordTo && recorder.IsRecordExist(request.Time))
            {
                r.Code = PlaybackResponseCode.Ok;
            }
            else
                r.Code = PlaybackResponseCode.NoData;
            r.State = cam.State;
            return rCommand;
        }
        #endregion

        /// <summary>
        /// Null unless the receive element is a server element, in which case every permission
        /// check fails.
        /// </summary>
        public Quasaren.Common.Base.Accounts.User User
        {
            get
            {
                if (_reciveElement is DorteZa.Interface.IReciveElementServer)
                {
                    return (_reciveElement as DorteZa.Interface.IReciveElementServer).User;
                }
                else
                    return null;
            }
        }

        public long ReciveTotal
        {
            get { return reciveTotal; }
            // Setting the total also updates the receive bandwidth statistic.
            protected set { reciveTotal = value; statReceiveTotal.TotalBytes = value; }
        }

        public long SendTotal
        {
            get { return sendTotal; }
            protected set { sendTotal = value; statSendTotal.TotalBytes = value; }
        }

        public Quasaren.Common.Base.Bandwidth SendingStats => statSendTotal;

        public Quasaren.Common.Base.Bandwidth ReceivingStats => statReceiveTotal;

        /// <summary>
        /// Post-increment, so calls return 0, 1, 2 and so on.
        /// </summary>
        public long NextCommandId()
        {
            return cmdId++;
        }
    }

    /// <summary>
    /// Server variant that also disposes the receive element on close when the element is
    /// disposable.
    /// </summary>
    public class QuasarenServerSession : QuasarenDeviceSession
    {
        public QuasarenServerSession(TcpClient client, IReciveElement reciveElement) : base(client, reciveElement) { }

        public override void CloseSession()
        {
            // The base teardown, including stopping the listener, runs before the element is
            // disposed.
            base.CloseSession();
            if (_reciveElement is IDisposable)
            {
                ((IDisposable)_reciveElement).Dispose();
            }
        }
    }
}
