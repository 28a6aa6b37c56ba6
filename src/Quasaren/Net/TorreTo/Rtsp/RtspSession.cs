/*
 * Base for an RTSP endpoint that owns the socket, runs a receive thread and turns incoming bytes
 * into messages. Start creates a ThreadRunner that calls ThreadLoop again and again. On each pass
 * DoSendReceive reads what the TCP socket holds, feeds it to an RtspMessage and hands each
 * finished message to ProcessMessage, which raises the request, response or interleaved callback.
 * Send serializes a message and writes it to the TCP socket or, in UDP mode, to remoteEndpoint.
 * Start and Stop share the monitor on this instance, and logging is static, switched on by config
 * files beside the assembly.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Quasaren.Net.TorreTo.Common;
using Seldelor.Utilities.Threading;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace Quasaren.Net.TorreTo.Rtsp
{
    public abstract class RtspSession : IDisposable
    {
        protected StreamingMode streamingMode = StreamingMode.OverTCP;
        protected RtspState state = RtspState.Init;

        protected bool httpTunneled = false;
        protected ASCIIEncoding asciiEncoder;
        protected ThreadRunner threadReceive = null;
        protected bool isTcpConnection;
        protected String localAddress;
        protected int interleavedChannels = 0;
        protected IPEndPoint localEndpoint;
        protected int localPort;

        protected int maxAuthenticationAttempts;
        /// <summary>
        /// Send calls this with each outgoing request before the request is serialized.
        /// </summary>
        public RequestReceivedCallback OnRequestSend;
        public RequestReceivedCallback OnRequestReceived;
        public ResponseReceivedCallback OnResponseReceived;
        /// <summary>
        /// Raised for every parsed interleaved frame; these frames are not logged.
        /// </summary>
        public InterleavedFrameReceivedCallback OnInterleavedReceived;
        protected String password;

        public event EventHandler ConnectionClosed;

        protected object lockObject;
        protected String remoteAddress;
        protected IPEndPoint remoteEndpoint;
        protected URL remoteURL;
        protected uint seqNum;
        protected String sessionID;
        private bool externalThread = false;
        protected URL sessionURL;
        protected TCPSocket tcpSocket;
        protected List<TrackInfo> trackList;
        protected UDPSocket udpSocket;

        public object Owner {
            get;
            set;
        }
        private bool avPacketReady;

        /// <summary>
        /// Bytes gathered by the latest DoSendReceive pass; -1 marks a closed connection.
        /// </summary>
        private Int32 receiveCount;
        /// <summary>
        /// Receive buffer of 32 KB, allocated again by each Start.
        /// </summary>
        byte[] receiveBytes;
        /// <summary>
        /// Message still being parsed. It is kept across passes while a response needs more bytes,
        /// so the next buffer continues it.
        /// </summary>
        RtspMessage rtspMsg = null;

        public TCPSocket Socket { get => tcpSocket; }
        public bool IsExternalThread
        {
            get
            {
                return externalThread;
            }
            set
            {
                externalThread = value;
            }
        }

        /// <summary>
        /// AddBaseHeaders sends this as the timeout in the Session header.
        /// </summary>
        protected Int32 sessionTimeoutSeconds = 0;
        public DateTime TimeCreated { get; } = DateTime.Now;

        public static bool DEBUG_MODE {
            get {
                return debug_mode;
            }
            set {
                debug_mode = value;
            }
        }
        private static bool debug_mode;
        [NonSerialized]
        protected List<string> logs = new List<string>();

        private Int64 reciveTotal = 0;
        private Int64 sendTotal = 0;

        public virtual Int64 ReciveTotal
        {
            get { return reciveTotal; }
            protected set { reciveTotal = value; }
        }
        public virtual Int64 SendTotal
        {
            get { return sendTotal; }
            protected set { sendTotal = value; }
        }

        private RtspMessage lastMessage = null;

        public RtspSession()
        {
            try
            {
                lockObject = new Object();
                seqNum = 0;
                asciiEncoder = new ASCIIEncoding();
                udpSocket = null;
                tcpSocket = null;
                isTcpConnection = true;
                trackList = new List<TrackInfo>();
                OnRequestReceived = null;
                OnResponseReceived = null;
                sessionID = "";
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~RtspSession()
        {
            if (IsRunning)
            {
                Stop();
            }
            IDisposable dis = asciiEncoder as IDisposable;
            if (dis != null)
            {
                dis.Dispose();
            }
            if (udpSocket != null)
            {
                dis = udpSocket;
                if (dis != null)
                {
                    dis.Dispose();
                }
            }
            if (tcpSocket != null)
            {
                dis = tcpSocket as IDisposable;
                if (dis == null)
                {
                    return;
                }
                dis.Dispose();
            }
        }
        /// <summary>
        /// Static field initializers run before this body, so the log path and flags set here
        /// replace their declared values. Each flag is true only when its file exists under a
        /// Config folder beside the assembly.
        /// </summary>
        static RtspSession() {
            debug_mode = false;
            String curPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            debug_mode = File.Exists(curPath + @"\Config\rtspdebug.nconfig");

            LOG_ENABLED = File.Exists(curPath + @"\Config\rtsplog.nconfig");
            fileLog = curPath + @"\AppData\Log\rtsp.xml";
        }

        public String SessionURL
        {
            get
            {
                if (sessionURL != null)
                    return sessionURL.ToString();
                else
                    return "";
            }
        }
        public bool IsRunning
        {
            get
            {
                // False before the first Start, when no runner exists yet.
                return threadReceive?.IsRunning ?? false;
            }
        }
        public RtspState State
        {
            get
            {
                return state;
            }
            set
            {
                // Only real changes are logged, and only in debug mode.
                if (state != value)
                {
                    if(DEBUG_MODE)
                        AddLog(string.Format("{0} -> {1}", state, value), false);
                    state = value;
                }
            }
        }
        public String SessionID
        {
            get
            {
                return sessionID;
            }
        }
        public StreamingMode StreamingMode
        {
            get
            {
                return streamingMode;
            }
            set
            {
                streamingMode = value;
            }
        }

        /// <summary>
        /// Nothing is added until a session ID is known. After that, every message gets a Session
        /// header carrying the current timeout.
        /// </summary>
        public virtual void AddBaseHeaders(BaseMessage msg)
        {
            if (String.IsNullOrEmpty(SessionID))
            {
                return;
            }
            var hfSession = new HFSession();
            hfSession.SessionID = this.SessionID;
            hfSession.TimeoutSeconds = this.sessionTimeoutSeconds;
            msg.AddBaseHeader(hfSession);
        }
        public uint GetTrackCount()
        {
            return (uint)trackList.Count;
        }
        /// <summary>
        /// The index must be below GetTrackCount, or the list indexer throws.
        /// </summary>
        public virtual TrackInfo GetTrackInfo(uint index)
        {
            return trackList[(int)index];
        }

        /// <summary>
        /// Dispatch goes by MessageType and needs both a registered callback and the matching typed
        /// message; otherwise the message is dropped.
        /// </summary>
        protected virtual void ProcessMessage(RtspMessage msg)
        {
            lastMessage = msg;
            if (msg != null && msg.MessageType == MessageTypes.INTERLEAVED &&
                OnInterleavedReceived != null && msg.Interleaved != null)
            {
                OnInterleavedReceived(msg.Interleaved);
                // After the first frame, ThreadLoop sleeps 10 ms instead of 1 ms between empty
                // passes.
                avPacketReady = true;
            }
            else if (msg.MessageType == MessageTypes.REQUEST &&
                OnRequestReceived != null && msg != null && msg.Request != null)
            {
                if(DEBUG_MODE)
                    AddLog("Received request\r\n" + msg.ToString());
                OnRequestReceived(msg.Request);
            } else if (msg.MessageType == MessageTypes.RESPONSE &&
                OnResponseReceived != null && msg != null && msg.Response != null)
            {
                if (DEBUG_MODE)
                    AddLog("Received response\r\n" + msg.ToString());
                OnResponseReceived(msg.Response);
            }
        }
        /// <summary>
        /// Returns true only when bytes were received and run through the parser, whatever the
        /// parse result; false makes ThreadLoop sleep. Reading happens only in TCP mode.
        /// </summary>
        protected virtual bool DoSendReceive()
        {
            if (!IsRunning)
                return false;
            if (tcpSocket != null)
            {
                receiveCount = 0;
                if (!tcpSocket.IsConnected)
                    return false;
                if (isTcpConnection)
                {
                    receiveCount = 0;
                    if (tcpSocket != null && tcpSocket.Available > 0)
                    {
                        // Each read is appended at receiveCount. Reads repeat 1 ms apart until
                        // more than 10 bytes are gathered or a read returns nothing; for example,
                        // reads of 4 and then 500 bytes stop at 504.
                        do
                        {
                            int ret = tcpSocket.Receive(receiveBytes, receiveCount);
                            if (ret < 1)
                            {
                                // A first read that returns nothing means the peer closed the
                                // connection.
                                if (receiveCount == 0)
                                    receiveCount = -1;
                                break;
                            }
                            receiveCount += ret;
                            if (receiveCount > 10)
                            {
                                break;
                            }
                            Thread.Sleep(1);
                        } while (IsRunning);
                    }

                    if (receiveCount == -1)
                    {
                        // DoSendReceive runs on the receive thread itself through ThreadLoop, so
                        // the stop is issued from a separate task.
                        if(threadReceive != null)
                            Task.Run(() => threadReceive?.Stop(null));
                        CloseTcpConnection();
                        return false;
                    }
                    else if (receiveCount == 0)
                    {
                        return false;
                    }
                }
                if (receiveCount > 0)
                {
                    ReciveTotal += receiveCount;
                    int index = 0;

                    // Each parse moves index forward, so several messages in one buffer are
                    // handled in turn.
                    while (index < receiveCount)
                    {
                        if(rtspMsg == null)
                            rtspMsg = CreateRtspMessage();
                        ReadResult result = ReadResult.Error;
                        try
                        {
                            // A parser exception counts as Error.
                            result = rtspMsg.Parse(receiveBytes, ref index, receiveCount, httpTunneled);
                        }
                        catch (Exception)
                        {
                            result = ReadResult.Error;
                        }

                        // Success dispatches the message and resets rtspMsg. On MoreDataRequired
                        // the loop stops but rtspMsg is kept, and the next buffer starts at index
                        // 0 to continue it.
                        if (result == ReadResult.Success)
                        {
                            try
                            {
                                // Handler exceptions are logged, so one failing callback does not
                                // end the pass.
                                ProcessMessage(rtspMsg);
                            }catch(Exception ex)
                            {
                                AddLog(ex.ToString());
                            }
                            rtspMsg = null;
                        }
                        else if (result == ReadResult.Error)
                        {
                            // The broken message and the rest of the buffer are dropped.
                            rtspMsg = null;
                            break;
                        }
                        else
                            break;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Factory for the per-message parser; subclasses return a derived RtspMessage to change
        /// which request and response types are created.
        /// </summary>
        protected virtual RtspMessage CreateRtspMessage()
        {
            return new RtspMessage();
        }

        /// <summary>
        /// One pass of the receive thread.
        /// </summary>
        protected void ThreadLoop()
        {
            if (!DoSendReceive())
                Thread.Sleep( avPacketReady ? 10 : 1 );
        }
        private void OnConnectionClosed()
        {
            try
            {
                if (ConnectionClosed != null)
                    ConnectionClosed(this, new EventArgs());
            }
            catch { }
        }
        private void AddReceivedMessage(RtspMessage rtspMsg)
        {
            lock (this.lockObject)
            {
                try
                {
                }
                catch { }
            }
        }

        /// <summary>
        /// Writes raw bytes to the TCP socket without checking IsRunning. Returns true only when
        /// the socket reports more than zero bytes sent, and false in UDP mode or on an exception.
        /// </summary>
        public bool SendOverTcp(byte[] array)
        {
            bool ret = false;
            try
            {
                if (isTcpConnection)
                {
                    if (tcpSocket == null)
                        return false;
                    int length = tcpSocket.Send(array);
                    if (length > 0)
                    {
                        ret = true;
                        SendTotal += length;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Needs the receive thread to be running. Interleaved messages go out in binary,
        /// everything else as ASCII text from ToString.
        /// </summary>
        public virtual Boolean Send(BaseMessage msg)
        {
            int sent = 0;
            if (!IsRunning)
                return false;

            if (msg.MessageType == MessageTypes.REQUEST)
            {
                // Every message typed REQUEST must be an RtspRequest, or this cast throws.
                if (OnRequestSend != null)
                    OnRequestSend((RtspRequest)msg);
            }
            String str = "";            
            byte[] data = null;

            if (msg.MessageType == MessageTypes.INTERLEAVED)
            {
                data = ((RtspInterleaved)msg).ToBinary();
            }
            else
            {
                str = msg.ToString();
                if(DEBUG_MODE)
                    AddLog("Send \r\n" + str);
                data = asciiEncoder.GetBytes(str);
            }

            try
            {
                if (isTcpConnection)
                {                    
                    if (tcpSocket == null)
                        return false;

                    sent = tcpSocket.Send(data);
                }
                else
                {
                    if (udpSocket == null)
                        return false;
                    // UDP mode sends each message to remoteEndpoint.
                    sent = udpSocket.Send(data, remoteEndpoint);
                }
                SendTotal += sent;
            }
            catch (Exception )
            {
                return false;
            }
            return true;
        }

        /// <returns>
        /// 시작하려는 세션이 다른 스레드에서 사용중일 경우 false
        /// </returns>
        public virtual bool Start()
        {
            // Waits up to 3 s for the monitor that Stop also takes.
            bool lockSuccess = Monitor.TryEnter(this, 3000);
            try {
                if (lockSuccess)
                {
                    // A session that is already running keeps its thread and buffers and still
                    // returns true.
                    if (!IsRunning)
                    {
                        receiveCount = 0;
                        receiveBytes = new byte[32 * 1024];
                        rtspMsg = null;
                        // The null-conditional access leaves the port parts empty when no TCP
                        // socket exists yet.
                        string threadName = $"RTSP RemotePort: {Socket?.RemotePort}, LocalPort: {Socket?.LocalPort}, Owner: {this.Owner}";
                        threadReceive = new ThreadRunner(threadName, new Action(ThreadLoop), null, 0, null);
                        threadReceive.Run();
                    }
                    return true;
                }
                else
                    return false;
            }
            finally
            {
                if(lockSuccess)
                    Monitor.Exit(this);
            }
        }

        public virtual void Stop()
        {
            // Same monitor as Start, so a start and a stop cannot overlap.
            lock (this)
            {
                threadReceive?.Stop(null);
                CloseTcpConnection();
            }
        }

        /// <summary>
        /// Once tcpSocket is null, later Send and DoSendReceive calls return false. If Close
        /// throws, the field keeps the socket.
        /// </summary>
        protected void CloseTcpConnection()
        {
            if (tcpSocket != null)
            {
                try
                {
                    tcpSocket.Close();
                    tcpSocket = null;
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does work: it stops the thread and closes the TCP socket.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
            }
        }

        public delegate void InterleavedFrameReceivedCallback(RtspInterleaved interleaved);

        public delegate void RequestReceivedCallback(RtspRequest request);

        public delegate void ResponseReceivedCallback(RtspResponse response);

        /// <summary>
        /// Trace output needs debug mode or forcePrint. The file logger is always called and
        /// applies its own LOG_ENABLED check.
        /// </summary>
        public static void AddLog(string msg, bool forcePrint = false)
        {
            if (DEBUG_MODE || forcePrint)
            {
                Trace.WriteLine(msg);
            }
            AddLogToFile(msg, forcePrint);
        }

        public static void AddLogToFile(string msg, bool forcePrint = false)
        {
            try
            {
                if (LOG_ENABLED)
                {
                    FileInfo log = new FileInfo(fileLog);
                    // The size check and the append share one static lock, so sessions cannot
                    // interleave entries or rotate the file at the same time.
                    lock (syncLog)
                    {
                        try
                        {
                            if (log.Exists)
                            {
                                // Past the size limit the file is rotated: an existing .old copy
                                // is deleted and the current file is renamed to it, so the entry
                                // below goes to a new file.
                                if (log.Length > ErrorLogMaxSize)
                                {
                                    if (File.Exists(log.FullName + ".old"))
                                        File.Delete(log.FullName + ".old");
                                    File.Move(log.FullName, log.FullName + ".old");
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Write failures are ignored so that logging never throws into the caller.
                        try
                        {
                            using (StreamWriter sw = new StreamWriter(log.FullName, true))
                            {
                                sw.WriteLine(
                                    @"<errorLog>" + Environment.NewLine
                                    + @"<date>" + System.DateTime.Now.ToString() + @"</date>" + Environment.NewLine
                                    + @"<description>" + msg + @"</description>" + Environment.NewLine
                                    + @"</errorLog>" + Environment.NewLine);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch { }
        }

        private static object syncLog = new Object();
        /// <summary>
        /// The static constructor replaces this with a path under AppData\Log beside the assembly.
        /// </summary>
        private static String fileLog = @"\Log\rtsp.xml";
        /// <summary>
        /// Rotation threshold in bytes: 50 × 1024 × 1024 = 52,428,800.
        /// </summary>
        private static int ErrorLogMaxSize = 50 * 1024 * 1024;
        /// <summary>
        /// Config\rtsplog.nconfig파일이 있으면 true, 없으면 false
        /// </summary>
        private static bool LOG_ENABLED = false;
    }
}
