/*
 * Plays back recordings from a networked recorder over three TCP connections. The data connection
 * carries XML requests and responses, each framed by a header and a trailing four-byte terminator.
 * The AV connection delivers frame packets, and the query connection delivers record-search
 * results. The constructor and CheckConnection reserve a slot in the device's shared
 * PlaybackControl reader list and log in before FillDay, Initialize or the date list can talk to
 * the device. Initialize opens a playback session and starts a background thread that fills a
 * frame queue, which the GetNext/GetPrev methods poll for up to three seconds. Nvr5kSearch
 * broadcasts one prebuilt UDP discovery message and turns XML replies into found-device events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quasaren.Common.Interfaces;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;
using Quasaren.Common.Static;
using Quasaren.Common.Base.DataStream;
using Seldelor.Utilities.Date;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Base.Devices;
using Quasaren.Vss.Enums;
using Quasaren.Devices.Nvr5k.Messages;
using System.Xml.Linq;
using Quasaren.Common.Base;

namespace Quasaren.Devices.Nvr5k
{
    public class Nvr5kReader : Quasaren.Common.Playback.IStreamReader
    {
        /// <summary>
        /// Initial BufferMin set by the constructor. With 1, the reader thread pauses the device
        /// once more than 2 frames are queued and resumes it once the queue is empty.
        /// </summary>
        public static int BUFFER_MIN_PAUSE = 1;
        public static int BUFFER_MIN_PLAY = 200;
        
        /// <summary>
        /// Null while no reader thread exists; StartThread checks it so a second call does not
        /// start another thread.
        /// </summary>
        Thread thReader;
        Nvr5kChnPlayback channel;
        /// <summary>
        /// Live camera behind the playback channel; its ChannelIndex is the channel number put into
        /// query, playback and query-stop requests.
        /// </summary>
        Nvr5kChn channelLive;

        /// <summary>
        /// Chooses between the download and playback request types in Initialize, and the matching
        /// close request in CloseAVStream. Change it only when no session is open, or CloseAVStream
        /// sends the other kind of close for the current handle.
        /// </summary>
        public bool DownloadMode
        {
            get { return downloadMode; }
            set { downloadMode = value; }
        }

        [NonSerialized]
        TcpClient tcpclientAV, tcpclientQuery;

        [NonSerialized]
        NetworkStream streamAV, streamQuery;

        [NonSerialized]
        uint videoId;

        [NonSerialized]
        uint audioId;

        [NonSerialized]
        uint eventId;
        
        [NonSerialized]
        bool downloadMode = false;

        #region DataStream

        /// <summary>
        /// Time of the last successful date-list fill; MinValue makes the first
        /// GetDatesAvaiableList call query the device.
        /// </summary>
        DateTime TimeListDates = DateTime.MinValue;

        /// <summary>
        /// поток для общения с устройством
        /// </summary>
        [NonSerialized]
        TcpClient tcpclientData;
        /// <summary>
        /// поток для общения с устройством
        /// </summary>
        [NonSerialized]
        NetworkStream streamData;

        /// <summary>
        /// Starts true through the field initializer, so CheckConnection retries the slot
        /// reservation until TryReserveConnectionChannel succeeds.
        /// </summary>
        public bool IsLimitConnectionsExceeded {
            get { return limitConnectionsExceeded; }
            private set { limitConnectionsExceeded = value; }
        }

        /// <summary>
        /// In the shown code this is only the lock object that serializes FillDay calls.
        /// </summary>
        Day currentDay = new Day();

        /// <summary>
        /// Last playback command sent successfully. The reader thread reads AV packets only in
        /// Start or Resume, and only checks for resuming in Pause. CloseAVStream resets it to Stop.
        /// </summary>
        PlaybackCommand state = PlaybackCommand.Stop;

        /// <summary>
        /// Set after each heartbeat that was sent; the reader thread sends a new heartbeat once
        /// Time.IsTimeout reports 4 seconds since this stamp.
        /// </summary>
        [NonSerialized]
        DateTime timestampKeepAlive;

        /// <summary>
        /// даты доступные для воспроизведения
        /// </summary>
        List<DateTimeAndCount> listDates = new List<DateTimeAndCount>();

        /// <summary>
        /// Last speed sent to the device. SetAVspeed compares it with channel.Speed so a Speed
        /// command is sent only on a change.
        /// </summary>
        double speed = 1.0;


        /// <summary>
        /// FIFO of decoded frames. The reader thread fills it through AddFrame and consumers drain
        /// it through NextFrame and PrevFrame; every access is under lock(this).
        /// </summary>
        Queue<DataFrame> buffer = new Queue<DataFrame>(512);

        DataFrame lastAddFrame;

        #endregion
        
        /// <summary>
        /// Session handle returned by the device's playback request; 0 means no session. Control
        /// and close requests carry it.
        /// </summary>
        int handleStream;
        /// <summary>
        /// Start time of the open session; Initialize with the same value reuses the session, and a
        /// failed Initialize resets it to default.
        /// </summary>
        DateTime timeInit;

        /// <summary>
        /// Serializes every send and receive on the data connection. SyncNet recreates it when
        /// null, since non-serialized fields are not restored on deserialization.
        /// </summary>
        [NonSerialized]
        object syncNet = new object();

        /// <summary>
        /// Loop flag of ThreadReader; StopThread clears it and then joins.
        /// </summary>
        bool run = false;

        #region Constructor

        public Nvr5kReader(Nvr5kChnPlayback channel)
        {
            this.channel = channel;
            this.channelLive = (Nvr5kChn)channel.BaseCamera;
            this.BufferMin = BUFFER_MIN_PAUSE;
            
            // If no slot is free, IsLimitConnectionsExceeded stays true and CheckConnection tries
            // again on its next call.
            TryReserveConnectionChannel();
        }

        [NonSerialized]
        bool limitConnectionsExceeded = true;

        /// <summary>
        /// Locks the device's shared PlaybackControl so readers of the same device cannot both take
        /// the last slot. Returns false after Release, and true without adding a second entry when
        /// this reader is already listed.
        /// </summary>
        bool TryReserveConnectionChannel()
        {
            lock (Device.PlaybackControl)
            {
                if (released)
                    return false;

                if (Device.PlaybackControl.Readers.IndexOf(this) > -1)
                {
                    IsLimitConnectionsExceeded = false;
                    return true;
                }

                if (Device.PlaybackControl.IsConnctionAvailable)
                {
                    Device.PlaybackControl.Readers.Add(this);
                    IsLimitConnectionsExceeded = false;
                }
                else
                    IsLimitConnectionsExceeded = true;

                return !IsLimitConnectionsExceeded;
            }
        }

        #endregion Constructor

        #region DataStream



        Nvr5kDev Device
        {
            get{ return (Nvr5kDev)this.channel.Device; }
        }

        internal int BufferMin
        {
            get;
            set;
        }

        /// <summary>
        /// Connects to the device's data port with a 3-second write timeout; on any exception both
        /// fields end up null.
        /// </summary>
        bool OpenDataStream()
        {
            try
            {
                tcpclientData = new TcpClient(Device.Address.GetAddress(), Device.PortData);

                streamData = tcpclientData.GetStream();
                streamData.WriteTimeout = 3000;
            }
            catch (Exception ex)
            {
                CloseDataStream();
            }
            return true;
        }

        /// <summary>
        /// Nulling both fields lets SendRequest and CheckConnection see the connection as gone, so
        /// the next CheckConnection reconnects and logs in.
        /// </summary>
        void CloseDataStream()
        {
            if(streamData != null)
            {
                streamData.Close();
                streamData = null;
            }

            if(tcpclientData != null)
            {
                tcpclientData.Close();
                tcpclientData = null;
            }
        }

        /// <summary>
        /// Checks, in order: the device is online, a reader slot is held, and an existing data
        /// socket is still connected. Otherwise it opens a new socket and logs in. Returns true
        /// only for a live socket or a login answered with return code 0.
        /// </summary>
        bool CheckConnection()
        {
            lock (this)
            {
                if (!Device.IsConnected) 
                    return false;

                if (IsLimitConnectionsExceeded)
                {
                    if (!TryReserveConnectionChannel())
                        return false;
                }
                
                // A connected socket is reused without a new login.
                if ((tcpclientData != null) && tcpclientData.Connected)
                    return true;

                if (OpenDataStream())
                {
                    RequestUserLogin req = new RequestUserLogin();
                    req.Name = Device.Login;
                    req.Password = Device.Password;
                    // The local machine's MAC address is sent along with the credentials.
                    req.MAC = Utils.GetMACAddress();

                    MessageResponse resp = SendQuestion(req, 3000);
                    if (resp != null)
                    {
                        if (resp.ReturnCode == 0)
                            return true;

                        // Return code 8223 and any other non-zero code both fail the check; the
                        // connection is closed so the next call logs in again.
                        CloseDataStream();
                        if (resp.ReturnCode == 8223)
                            return false;
                    }
                }
            }

            return false;
        }

        internal object SyncNet
        {
            get { 
                if (syncNet == null) 
                    syncNet = new object();

                return syncNet; 
            }
        }


        /// <summary>
        /// The timestamp moves only when the heartbeat was written, so a failed send is retried on
        /// the next loop. False comes back only if an exception escapes SendRequest.
        /// </summary>
        public bool KeepAlive()
        {
            try
            {
                if (SendRequest(new RequestHeartbeat()))
                    this.timestampKeepAlive = DateTime.Now;

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Polls DataAvailable and reads until size bytes have arrived, sleeping 1 ms when nothing
        /// came. Returns false once timeout milliseconds have passed since the call began. For
        /// example, timeout 1000 is checked as Time.IsTimeout(1.0, st).
        /// </summary>
        bool ReadDataMessage(byte[] buffer, int offset, int size, int timeout = 1000)
        {
            if (streamData == null)
                return false;

            int start = 0;
            DateTime st = DateTime.Now;

            streamData.ReadTimeout = timeout;
            while (start < size)
            {
                if (!streamData.CanRead)
                    return false;

                int count = 0;
                if (streamData.DataAvailable)
                {
                    count = streamData.Read(buffer, start + offset, size - start);
                    start += count;
                }

                if (count == 0)
                {
                    if (Time.IsTimeout(timeout / 1000.0, st))
                        return false;

                    Thread.Sleep(1);
                }
            }
            return true;
        }

        /// <summary>
        /// ASCIIEncoding replaces any non-ASCII character with '?', so request XML must be plain
        /// ASCII to reach the device intact.
        /// </summary>
        static byte[] GetBytes(string str)
        {
            Encoding encoding = System.Text.Encoding.ASCII;
            return encoding.GetBytes(str);
        }

        internal bool SendRequest(MessageRequest request)
        {
            return SendRequest(request.ToXml());
        }

        /// <summary>
        /// Builds one frame: a MessageHeader whose length counts the XML bytes plus 4, then the
        /// XML, then the 4-byte terminator. For a 100-byte XML body the header announces 104 and
        /// the terminator fills the last 4 bytes.
        /// </summary>
        internal bool SendRequest(string request)
        {
            lock (SyncNet)
            {
                try
                {
                    // A missing or unwritable connection returns false without throwing; a write
                    // error closes the connection so CheckConnection reconnects and logs in again.
                    if ((streamData == null) || !streamData.CanWrite)
                        return false;

                    byte[] byteshandleXml = GetBytes(request);
                    byte[] header = Utils.StructureToByteArray(new MessageHeader(byteshandleXml.Length + 4));

                    byte[] buffer = new byte[byteshandleXml.Length + header.Length + 4];

                    Array.Copy(header, buffer, header.Length);
                    Array.Copy(byteshandleXml, 0, buffer, header.Length, byteshandleXml.Length);
                    // BitConverter writes the terminator in machine byte order; GetResponse
                    // compares against the same value read the same way.
                    Array.Copy(BitConverter.GetBytes(2868969472), 0, buffer, buffer.Length - 4, 4);

                    streamData.Write(buffer, 0, buffer.Length);
                    streamData.Flush();
                }
                catch (Exception)
                {
                    CloseDataStream();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads a 12-byte header and requires it to be valid with a body length of at least 4 and
        /// under 1 MiB. It then reads the body, checks that its last 4 bytes equal the terminator,
        /// and decodes the rest as XML with Encoding.Default. Returns null on a timeout, a bad
        /// header or a bad terminator. Any exception, including an XML parse error, closes the data
        /// connection.
        /// </summary>
        internal MessageResponse GetResponse(int timeout = 3000)
        {
            lock (SyncNet)
            {
                List<string> retutnedList = new List<string>();

                try
                {
                    if (!streamData.CanRead)
                        return null;

                    byte[] buffer = new byte[12];

                    if (ReadDataMessage(buffer, 0, buffer.Length, timeout))
                    {
                        MessageHeader h = Utils.ByteArrayToStruct<MessageHeader>(buffer, 0);
                        if (h.IsValid && (h.DataLength >= 4) && (h.DataLength < (1024 * 1024)))
                        {
                            buffer = new byte[h.DataLength];

                            if (ReadDataMessage(buffer, 0, buffer.Length, timeout))
                            {
                                UInt32 terminator = BitConverter.ToUInt32(buffer, buffer.Length-4);
                                if (terminator == 2868969472)
                                {
                                    string xml = System.Text.Encoding.Default.GetString(buffer, 0, buffer.Length - 4);
                                    
                                    XElement el = XElement.Parse(xml);

                                    return MessageResponse.Create(el);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    CloseDataStream();
                }
            }

            return null;
        }

        /// <summary>
        /// Holds SyncNet across the send and the receive so no other thread's traffic lands between
        /// them; Monitor locks are reentrant, so the nested locks in SendRequest and GetResponse do
        /// not block. Responses whose header type IsRespnseOK rejects for this request are
        /// discarded, and the loop ends on a match or a null.
        /// </summary>
        internal MessageResponse SendQuestion(MessageRequest request, int timeout = 3000)
        {
            MessageResponse resp = null;
            lock(SyncNet)
            {
                if (SendRequest(request))
                {
                    do
                    {
                        resp = GetResponse(timeout);
                    }
                    while ((resp != null) && !MessageResponse.IsRespnseOK(request.HeaderType, resp.HeaderType));
                }
            }
            return resp;
        }



        #endregion DataStream


        #region Frames

        DataFrame lastGetFrame;

        /// <summary>
        /// Marks the direction as forward, which clears the queue if it was backward. Returns null
        /// when nothing is queued.
        /// </summary>
        DataFrame NextFrame()
        {
            IsForward = true;
            DataFrame res = null;

            lock (this)
            {
                if (buffer.Count > 0)
                {
                    res = buffer.Dequeue();
                }

                return res;
            }
        }

        /// <summary>
        /// Takes frames from the same queue front as NextFrame; only the direction flag differs,
        /// and switching it from forward drops the queued frames.
        /// </summary>
        DataFrame PrevFrame()
        {
            IsForward = false;
            DataFrame res = null;

            lock (this)
            {
                if (buffer.Count > 0)
                {
                    res = buffer.Dequeue();
                }
            }
            return res;
        }
        
        void ClearBuffer()
        {
            lock (this)
            {
                buffer.Clear();
            }
        }

        #endregion


        object syncEvent = new object();
        object syncFrame = new object();
        object syncSpeed = new object();
        object syncConnect = new object();


        #region AVStream

        /// <summary>
        /// Resets the per-type frame counters so frames of a new session are numbered from 0.
        /// </summary>
        bool OpenAVStream()
        {
            try
            {
                videoId = 0;
                audioId = 0;
                eventId = 0;

                tcpclientAV = new TcpClient(Device.Address.GetAddress(), Device.PortPlayback);

                streamAV = tcpclientAV.GetStream();
            }
            catch (Exception ex)
            {
                Utils.LogOutput(ex);
                CloseAVStream();
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Tells the device to close the session, using the close request that matches
        /// DownloadMode, before dropping the socket. Setting state to Stop makes the reader thread
        /// stop reading AV data.
        /// </summary>
        void CloseAVStream()
        {
            if(handleStream != 0)
            {
                if(DownloadMode)
                    SendRequest(new RequestPlaybackDownloadClose(handleStream));
                else
                    SendRequest(new RequestPlaybackClose(handleStream));
                handleStream = 0;
            }

            state = PlaybackCommand.Stop;

            if (streamAV != null)
            {
                streamAV.Close();
                streamAV = null;
            }

            if (tcpclientAV != null)
            {
                tcpclientAV.Close();
                tcpclientAV = null;
            }
        }

        /// <summary>
        /// Opens a second connection to the same playback port, used only to receive search results
        /// in FillDay.
        /// </summary>
        bool OpenQueryStream()
        {
            try
            {
                tcpclientQuery = new TcpClient(Device.Address.GetAddress(), Device.PortPlayback);

                streamQuery = tcpclientQuery.GetStream();
            }
            catch (Exception ex)
            {
                Utils.LogOutput(ex);
                CloseQueryStream();
                return false;
            }

            return true;
        }

        /// <summary>
        /// state changes only when the request was written, so the reader thread keeps acting on
        /// the last command the device was actually sent.
        /// </summary>
        bool SendPlaybackControl(PlaybackCommand command, string param = "0")
        {
            RequestPlaybackControl req = new RequestPlaybackControl(handleStream);
            req.CMD = command;
            req.PARAM = param;

            if (SendRequest(req))
            {
                state = command;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The Speed command is sent first because SendPlaybackControl records the last command in
        /// state. If Start were not last, state would stay Speed and the reader thread would not
        /// read packets.
        /// </summary>
        bool StartAVStream()
        {
            SetAVspeed();
            if (SendPlaybackControl(PlaybackCommand.Start))
            {
                return true;
            }
            else
                return false;
        }

        bool PauseAVStream()
        {
            return SendPlaybackControl(PlaybackCommand.Pause);
        }

        /// <summary>
        /// As in StartAVStream, the Speed command must precede Resume so state ends as Resume.
        /// </summary>
        bool ResumeAVStream()
        {
            SetAVspeed();
            if (SendPlaybackControl(PlaybackCommand.Resume))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends a command only when channel.Speed changed. Speeds of 1.0 and above are truncated,
        /// so 2.5 is sent as "2"; anything below 1.0 is sent as "1".
        /// </summary>
        void SetAVspeed()
        {
            if (speed != channel.Speed)
            {
                speed = channel.Speed;
                if (speed >= 1.0)
                    SendPlaybackControl(PlaybackCommand.Speed, ((int)speed).ToString());
                else
                    SendPlaybackControl(PlaybackCommand.Speed, "1");
            }
        }

        /// <summary>
        /// Sends the query-stop request on the data connection before closing the query socket.
        /// </summary>
        void CloseQueryStream()
        {
            SendRequest(new RequestPlaybackQueryStop(channelLive.ChannelIndex));
            
            if (streamQuery != null)
            {
                streamQuery.Close();
                streamQuery = null;
            }

            if (tcpclientQuery != null)
            {
                tcpclientQuery.Close();
                tcpclientQuery = null;
            }
        }

        /// <summary>
        /// A background thread does not keep the process alive. No thread is started after Release
        /// or while one exists.
        /// </summary>
        void StartThread()
        {
            if (thReader != null)
                return;

            if (released)
                return;

            thReader = new Thread(ThreadReader);
            thReader.IsBackground = true;
            run = true;
            thReader.Start();
        }

        /// <summary>
        /// Join waits for the current loop iteration to finish, so this must not be called from the
        /// reader thread itself, or it would block forever.
        /// </summary>
        void StopThread()
        {
            this.run = false;
            if (thReader != null)
                thReader.Join();
            thReader = null;
        }

        void ThreadReader()
        {
            // h holds the 12-byte packet header and is reused for the 4-byte terminator reads.
            byte[] h = new byte[12];
            byte[] packet = new byte[1024 * 1024];
            byte[] ts = new byte[36];

            int sleep = 5;

            MessageResponse r = null;

            while (run)
            {
                try
                {
                    // Heartbeat roughly every 4 seconds, even while playback is paused.
                    if(Time.IsTimeout(4, timestampKeepAlive))
                        KeepAlive();

                    // Drains messages waiting on the data connection so they do not pile up ahead
                    // of later responses; their contents are discarded.
                    lock (SyncNet)
                    {
                        if((streamData != null) && streamData.DataAvailable)
                        {
                            r = GetResponse(1000);
                            if (r != null)
                            {

                            }
                        }
                    }

                    // The sleep is cleared after each complete packet so the next packet is read
                    // at once; otherwise the loop idles 5 ms.
                    sleep = 5;
                    if ((streamAV != null) && streamAV.DataAvailable)
                    {
                        if ((state == PlaybackCommand.Start) || (state == PlaybackCommand.Resume))
                        {                           
                            //если буфер впереди переключился на буфер сзади и данные скопились (данные не воспроизвелись но скопились)
                            if (buffer.Count > BufferMin * 2)
                            {
                                // With BufferMin 1, the device is paused once 3 frames are queued.
                                PauseAVStream();
                            }
                            else if (ReadAVData(h, 0, 12))
                            {
                                // The DataLenght in this header counts the trailing terminator, so
                                // the body read is 4 bytes shorter and the terminator is consumed
                                // separately afterwards.
                                PlaybackPacketHeader pkh = Utils.ByteArrayToStruct<PlaybackPacketHeader>(h, 0);
                                if (pkh.IsValid)
                                {
                                    if ((pkh.DataLenght >= 4) && (pkh.DataLenght < (1024 * 1024)))
                                    {
                                        //сериализируем массив полученных байт, а в них пакет в заголовком среди которых данные для одного кадра и его временная шапка
                                        packet = new byte[pkh.DataLenght - 4];
                                        if (ReadAVData(packet, 0, pkh.DataLenght - 4))
                                        {
                                            // MakeFrames may yield several frames from one packet;
                                            // a null result drops the packet.
                                            DataFrame[] df = Nvr5kChn.MakeFrames(packet);
                                            if (df != null)
                                            {
                                                for (int i = 0; i < df.Length; i++)
                                                    AddFrame(df[i]);
                                            }

                                            // Consumes the terminator so the next read starts on a
                                            // packet header.
                                            ReadAVData(h, 0, 4);

                                            sleep = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    // Resynchronizes after an invalid header by skipping 4-byte
                                    // words until the terminator appears or a read fails; the next
                                    // iteration then expects a header.
                                    while (ReadAVData(h, 0, 4))
                                    {
                                        if (BitConverter.ToUInt32(h, 0) == 2868969472)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (state == PlaybackCommand.Pause)
                        {
                            // Resumes once the queue falls below BufferMin; with 1 that means when
                            // it is empty.
                            if (buffer.Count < BufferMin)
                                ResumeAVStream();
                        }
                    }
                    
                    

                }
                catch (Exception ex)
                {

                }
                
                if(sleep > 0)
                    Thread.Sleep(sleep);
            }
        }


        /// <summary>
        /// Always false: this reader has a single stream.
        /// </summary>
        public bool SetNextStream()
        {
            return false;
        }


        /// <summary>
        /// Moves the device timestamp into DataTimeStamp, which the GetNext/GetPrev filters
        /// compare, and clears head.TimeStamp. Video, audio and event frames get separate
        /// sequential Ids that OpenAVStream resets; frames of any other stream type keep their Id.
        /// </summary>
        internal bool AddFrame(DataFrame df)
        {
            df.DataTimeStamp = df.head.TimeStamp;
            df.head.TimeStamp = DateTime.MinValue;
            switch (df.head.StreamType)
            {
                case StreamType.Video:
                    df.head.Id = videoId++;
                    break;

                case StreamType.Audio:
                    df.head.Id = audioId++;
                    break;

                case StreamType.Event:
                    df.head.Id = eventId++;
                    break;
            }

            lock (this)
            {

                buffer.Enqueue(df);
                lastAddFrame = df;
            }
            return true;
        }

        /// <summary>
        /// Reads exactly size bytes from the AV connection through Utils.ReadData within timeout
        /// milliseconds.
        /// </summary>
        bool ReadAVData(byte[] buffer, int offset, int size, int timeout = 1000)
        {
            return Utils.ReadData(streamAV, buffer, offset, size, timeout);
        }

        bool ReadQueryData(byte[] buffer, int offset, int size, int timeout = 1000)
        {
            return Utils.ReadData(streamQuery, buffer, offset, size, timeout);
        }

        #endregion AVStream

        #region Interface IReader

        public string ActiveFileName
        {
            get { return ""; }
        }

        public long ActivePosition
        {
            get { return 0; }
        }

        /// <summary>
        /// Asks over the data connection for all record types of the channel from 00:00:00 to
        /// 23:59:59 of that day. On success it reads the results on a fresh query connection.
        /// Returns 0 only when CheckConnection fails and 1 otherwise, even if the query failed or
        /// found nothing.
        /// </summary>
        public int FillDay(DateTime date, ref Day SharedDay, bool onlyCache)
        {
            if(!CheckConnection())
                return 0;

            lock(currentDay)
            {
                RequestPlaybackQuery req = new RequestPlaybackQuery();
                req.Channel = channelLive.ChannelIndex;
                req.BeginTime = Date.ClipToDay(date);
                req.EndTime = Date.ClipToDay(date).AddDays(1).AddSeconds(-1);
                req.RecordingType = RecordsType.All;

                MessageResponse resp = SendQuestion(req, 3000);
                byte[] h = new byte[12];
                if((resp != null) && resp.Success)
                {
                    if (OpenQueryStream())
                    {
                        List<I8_NET_DVR_FINDDATA> dates = new List<I8_NET_DVR_FINDDATA>();

                        try
                        {
                            SharedDay.DayStamp = date;
                            // SharedDay is stamped and cleared only after the query connection
                            // opened; if the query fails, it keeps its previous contents.
                            SharedDay.Clear();
                            if (ReadQueryData(h, 0, 12))
                            {
                                PlaybackPacketHeader pkt = Utils.ByteArrayToStruct<PlaybackPacketHeader>(h, 0);
                                if (pkt.IsValid)
                                {
                                    I8_NET_DVR_FINDDATA findData;
                                    MinSecDetail.SecDetail secInfo = new MinSecDetail.SecDetail();
                                    secInfo.Writed = true;

                                    // DataLenght is the byte total of back-to-back
                                    // I8_NET_DVR_FINDDATA records. For example, 3 × the record
                                    // size yields three records; the loop also ends early when a
                                    // read fails.
                                    for (int i = 0; i < pkt.DataLenght; )
                                    {
                                                       
                                        byte[] d = new byte[Marshal.SizeOf(typeof(I8_NET_DVR_FINDDATA))];
                                        if (ReadQueryData(d, 0, d.Length))
                                        {
                                            secInfo = new MinSecDetail.SecDetail();
                                            secInfo.Writed = true;

                                            i += d.Length;

                                            findData = Utils.ByteArrayToStruct<I8_NET_DVR_FINDDATA>(d, 0);

                                            dates.Add(findData);

                                            // Record types not listed here mark their span only as
                                            // written, with no motion, alarm or panic flag.
                                            switch (findData.RecordType)
                                            {
                                                case RecordsType.MotionDetection:
                                                    secInfo.Motion = true;
                                                    break;

                                                case RecordsType.AlarmTrigger:
                                                    secInfo.Alarm = true;
                                                    break;

                                                case RecordsType.AlarmOrShiftDynamicDetection:
                                                case RecordsType.AlarmAndMotionDetection:
                                                    secInfo.Motion = true;
                                                    secInfo.Alarm = true;
                                                    break;

                                                case RecordsType.ManualRecording:
                                                    secInfo.Panic = true;
                                                    break;
                                            }

                                            // Marks every second from the record's start time to
                                            // its stop time with these flags.
                                            SharedDay.FillInfo(secInfo, findData.struStartTime.Time, findData.struStopTime.Time);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        
                        
                        // The query stream is closed after every fill, which also sends the
                        // query-stop request.
                        CloseQueryStream();
                    }


                }
            }


            return 1;
        }

        public void FillMin(ref ISecInfoFrame[] secounds, DateTime time)
        {
        }

        public int GetNextFrame(ref IDataItem item, DateTime minDateTime)
        {
            throw new NotImplementedException();
        }

        public int GetNextFullFrame(ref IDataItem item)
        {
            throw new NotImplementedException();
        }

        public int GetPrevFrame(ref IDataItem item)
        {
            throw new NotImplementedException();
        }

        public int GetPrevFullFrame(ref IDataItem item)
        {
            throw new NotImplementedException();
        }

        bool isForward = true;

        /// <summary>
        /// Changing the direction drops all queued frames, because the queue holds frames for one
        /// direction only.
        /// </summary>
        protected bool IsForward
        {
            get { return isForward; }
            set
            {
                if (isForward != value)
                {
                    ClearBuffer();
                    isForward = value;
                }
            }
        }

        #endregion

        bool isInitialize = false;


        public bool IsInitialize
        {
            get { return isInitialize; }
            set
            {
                isInitialize = value;
            }
        }

        /// <summary>
        /// Returns without changing anything when CheckConnection fails. With the same selectDay as
        /// the open session it only sets IsInitialize. Otherwise it clears the queue, ensures the
        /// reader thread runs, and closes any previous session. It then requests playback from
        /// selectDay to the last second of that day.
        /// </summary>
        public void Initialize(System.DateTime selectDay, int hour, int min, int sec)
        {
            if(!CheckConnection())
                return;

            if (timeInit != selectDay)
            {
                ClearBuffer();
                StartThread();
                CloseAVStream();

                timeInit = selectDay;

                RequestPlayback req;
                if (DownloadMode)
                    req = new RequestPlaybackDownload();
                else
                    req = new RequestPlayback();
                RequestPlayback.RequestInfo info = new RequestPlayback.RequestInfo()
                {
                    ChannelID = ((Nvr5kChn)channel.BaseCamera).ChannelIndex,
                    BeginTime = selectDay,
                    EndTime = Date.ClipToDay(selectDay).AddDays(1).AddSeconds(-1),
                };

                req.Channels.Add(info);

                MessageResponse resp = SendQuestion(req, 3000);

                if ((resp != null) && resp.Success)
                {
                    // The first value of the response's A array is taken as the session handle for
                    // all later control and close requests.
                    handleStream = ((ResponsePlayback)resp).A[0];
                    // Resetting to 1.0 makes SetAVspeed send the channel's speed when it is not
                    // 1.0.
                    speed = 1.0;
                    IsInitialize = OpenAVStream() && StartAVStream();
                }
                else
                    IsInitialize = false;

                // Clearing timeInit makes the next call with the same day try again instead of
                // reporting success.
                if (!IsInitialize)
                    timeInit = default(DateTime);
            }
            else
                IsInitialize = true;
        }

        public Day OneDay
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        DateTime lastVideoStamp;

        DateTime lastStamp;
        public DateTime LastStamp 
        { 
            get { return lastStamp; } 
        }
        #region IStreamReader
        bool released = false;

        /// <summary>
        /// The thread is stopped first so it does not read from sockets being closed. Removing this
        /// reader and setting released under the PlaybackControl lock keeps
        /// TryReserveConnectionChannel from adding it back.
        /// </summary>
        public void Release()
        {
            StopThread();
            CloseAVStream();
            CloseQueryStream();
            CloseDataStream();

            lock (Device.PlaybackControl)
            {
                Device.PlaybackControl.Readers.Remove(this);
                released = true;
            }
        }

        /// <summary>
        /// Polls the queue without sleeping for up to 3 seconds, discarding frames stamped at or
        /// before minDateTime; returns null if none arrive in time.
        /// </summary>
        public DataFrame GetNextFrame(DateTime minDateTime)
        {
            DateTime to = DateTime.Now;
            do
            {
                DataFrame f = NextFrame();

                if (f != null)
                    if (f.DataTimeStamp > minDateTime)
                    {
                        return f;
                    }
            }
            while (to.AddMilliseconds(3000) > DateTime.Now);

            return null;
        }

        /// <summary>
        /// Also discards frames that are not full frames, so a non-full frame later than
        /// minDateTime is lost rather than requeued.
        /// </summary>
        public DataFrame GetNextFullVideo(DateTime minDateTime)
        {
            DateTime to = DateTime.Now;
            do
            {
                DataFrame f = NextFrame();

                    if ((f != null) && (f.DataTimeStamp > minDateTime) && f.IsFullFrame)
                        return f;
            }
            while (to.AddMilliseconds(3000) > DateTime.Now);

            return null;
        }

        /// <summary>
        /// PrevFrame switches the direction to backward, so frames queued while reading forward are
        /// cleared on the first call.
        /// </summary>
        public DataFrame GetPrevFullFrame()
        {
            DateTime to = DateTime.Now;
            do
            {
                DataFrame f = PrevFrame();

                if ((f != null) && f.IsFullFrame)
                    return f;
            }
            while (to.AddMilliseconds(3000) > DateTime.Now);

            return null;
        }

        public DataFrame GetPrevFullFrame(DateTime timeMax)
        {
            DateTime to = DateTime.Now;
            do
            {
                DataFrame f = PrevFrame();

                // Frames stamped at or after timeMax, and frames that are not full, are discarded.
                if ((f != null) && (f.DataTimeStamp < timeMax) && f.IsFullFrame)
                    return f;
            }
            while (to.AddMilliseconds(3000) > DateTime.Now);

            return null;
        }

        public DateTime GetTimeNearFrame(DateTime time)
        {
            throw new NotImplementedException();
        }

        public bool IsRemoteReader
        {
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// формируем список дат
        /// </summary>
        /// <returns></returns>
        public List<DateTimeAndCount> GetDatesAvaiableList()
        {
            if(!CheckConnection())
                return null;

            // The list is rebuilt only when Time.IsTimeout reports an hour (3600 seconds) since
            // TimeListDates; otherwise the cached list is returned.
            if (Time.IsTimeout(new TimeSpan(1,0,0).TotalSeconds, TimeListDates))
            {
                listDates.Clear();

                RequestPlaybackRecordDays req = new RequestPlaybackRecordDays();
                req.TimeMonth = DateTime.Now;

                // Walks back month by month from the current month. A month with records resets
                // the counter to 5, and an empty response lowers it by one. For example, if only
                // the current month has records, it resets to 5 and five empty months follow, so
                // six months are queried.
                int tryCount = 6;
                do
                {
                    ResponsePlaybackRecordDays resp = SendQuestion(req, 3000) as ResponsePlaybackRecordDays;
                    if (resp != null)
                    {
                        if (resp.IsEmpty)
                            tryCount--;  //встречаются сбои когда почему-то возвращает пустой массив данных, что приводит ко многим запросам, что резко отрицательно влияет на производительность
                        else
                            tryCount = 5;

                        // The day flags are relative to the requested month, so the response is
                        // stamped with it before the days are walked.
                        resp.MonthStamp = req.TimeMonth;
                        DateTime d = resp.MonthStamp.ClipToMonth();
                        // Visits each day from the first of the month until the month changes.
                        while (d.Month == resp.MonthStamp.Month)
                        {
                            if (resp.DayHasRecords(d.Day))
                            {
                                listDates.Add(new DateTimeAndCount(d));
                                // TimeListDates moves only when some day has records, so a scan
                                // that finds none leaves the cache expired and the next call
                                // queries again.
                                TimeListDates = DateTime.Now;
                            }

                            d = d.AddDays(1);
                        }

                        req.TimeMonth = req.TimeMonth.AddMonths(-1);
                    }
                    else
                        return null;
                }
                while (tryCount > 0);
            }
            


            return listDates;
        }

        public bool IsInitialized
        {
            get { return IsInitialize; }
        }

        public bool OverwriteReading
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public int BufferSize
        {
            get;
        }

        public int BufferLoad { get; } = 100;

        public double ReadingSpeed { get; set; } = 1;

        public object GetChecksumFromFileHeader(string path)
        {
            return null;
        }

        public DateTime GetBeginTimeFromFileHeader(string path)
        {
            return default(DateTime);
        }

        public DateTime GetEndTimeFromFileHeader(string path)
        {
            return default(DateTime);

        }

        public ICameraStream Stream => channelLive;

        public ICamera ChannelLive => channelLive;


        public ReaderState State { get; } = ReaderState.Empty;

        public DateTime RecordFrom { get; } = DateTime.MinValue;
        public DateTime RecordTo { get; } = DateTime.MaxValue;
        public bool EnableAudio { get; set; }


        /// <summary>
        /// Passes selectDay's own hour, minute and second to the older Initialize and reports
        /// whether the session opened.
        /// </summary>
        public bool Initialize(DateTime selectDay, int timeout = 5000)
        {
            Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);

            return IsInitialized;
        }

        public List<DateTime> GetAvailableDays()
        {
            // Null when the date list could not be fetched.
            return GetDatesAvaiableList()?.Select(x => x.Stamp).ToList();
        }

        /// <summary>
        /// Fills one Day per calendar day from the start of from's day through any day starting at
        /// or before to. For example, from 14:00 on day D to 09:00 on day D+2 covers D, D+1 and
        /// D+2. It stops at the first day whose FillDay reports a connection failure.
        /// </summary>
        public RecRange GetRecordDetails(DateTime from, DateTime to)
        {
            var res = new RecRange();

            for (DateTime cur = from.TrimToDay(); cur <= to; cur = cur.AddDays(1))
            {
                var day = new Day();
                if (FillDay(cur, ref day, false) < 1)
                {
                    break;
                }

                res.AddRange(day.ToRange());
            }

            return res;
        }
    }



    public class Nvr5kSearch : DeviceSearchUDP
    {
        static byte[] MESSAGE;

        /// <summary>
        /// Builds the discovery datagram: a 4-byte value, the XML length, the search XML, zero
        /// padding up to 2048 bytes of XML area, then two 4-byte trailing values. For a 300-byte
        /// XML body the padding is 1748 bytes, the buffer is 2064 bytes, and the trailing values
        /// sit at offsets 2056 and 2060.
        /// </summary>
        static Nvr5kSearch()
        {
            byte[] generalMessage = Utils.GetBytes(new RequestSearch().ToXml());

            int delta = 2048 - generalMessage.Length;

            byte[] buffer = new byte[8 + generalMessage.Length + delta + 8];

            int offset = 0;
            Array.Copy(BitConverter.GetBytes(744), buffer, 4);
            offset += 4;

            Array.Copy(BitConverter.GetBytes(generalMessage.Length), 0, buffer, 4, 4);
            offset += 4;

            Array.Copy(generalMessage, 0, buffer, 8, generalMessage.Length);
            offset += generalMessage.Length;

            offset += delta;


            Array.Copy(BitConverter.GetBytes(3338731520), 0, buffer, offset, 4);
            offset += 4;

            Array.Copy(BitConverter.GetBytes(39), 0, buffer, offset, 4);

            MESSAGE = buffer;
        }

        /// <summary>
        /// Hands the limited-broadcast address and the prebuilt message to the UDP search base
        /// class.
        /// </summary>
        public Nvr5kSearch()
            : base("255.255.255.255", 20000, 10000, MESSAGE)
        {

        }

        public override string DeviceSeriesInfo
        {
            get
            {
                return "NVR5000";
            }
        }

        /// <summary>
        /// Takes the XML length from offset 4 and the XML from offset 8. Replies that are not
        /// search responses are ignored, and malformed ones are dropped by the catch. Each device
        /// is reported first as found, then again as an update once its state is set.
        /// </summary>
        protected override void OnDataReceived(byte[] data)
        {
            try
            {
                int head = BitConverter.ToInt32(data, 0);
                int size = BitConverter.ToInt32(data, 4);

                string xml = System.Text.Encoding.Default.GetString(data, 8, size);

                XElement el = XElement.Parse(xml);

                ResponseSearch resp = MessageResponse.Create(el) as ResponseSearch;

                if (resp != null)
                {
                    DeviceFound df = new DeviceFound()
                    {

                        Address = AddressIP.Create(resp.ip).GetIP(),
                        DevType = DeviceType.QUASAREN5K,
                        Mask = resp.mask,
                        MacAddress = resp.mac,
                        Model = resp.model,
                        FirmwareVersion = resp.version,
                        Name = Nvr5kDev.TranslateModelName(resp.model),
                        Channels = Nvr5kDev.GetChannelsFromModel(resp.model)
                    };

                    DeviceSearchEventArgs args = new DeviceSearchEventArgs(df);
                    OnDeviceFound(args);

                    // Only a recognized device type is marked ready before the update event.
                    if (df.DevType != DeviceType.Unknown)
                    {
                        df.State = DetectigState.DeviceReady;
                    }

                    OnDeviceUpdateInfo(new DeviceSearchEventArgs(df));
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
