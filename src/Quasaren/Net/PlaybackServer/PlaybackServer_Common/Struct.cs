/*
 * Runs one server-side playback connection over a TcpClient, framing each message as header,
 * 4-byte length, control byte, payload and trailer. The constructor registers itself with an
 * IRecivePlayback handler and starts a background listen thread. That thread scans for frames,
 * passes control byte 1 to the handler's NewSourceData, decodes bytes 2 and 3 as commands for
 * NewCommand, and pings a silent client. Outgoing commands and raw data are written under a lock
 * on the network stream, so concurrent senders, including pings from the listen thread, do not
 * interleave frames. Login state, user, path and camera are read through the handler, and the
 * shared work flag ends the loop.
 */
using System;
using Seldelor.Utilities.Serializers;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Interface;
using Quasaren.Vss.Logs;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;


namespace Quasaren.Net.PlaybackServer.PlaybackServer_Common
{
    /// <summary>
    /// Класас содержащий конастны для соединения с сервером
    /// </summary>
    public class ConstInfo
    {
        public ConstInfo()
        {

        }
        /// <summary>
        /// Starts every frame in both directions; GoToCalsavexHeader scans the input for it byte by
        /// byte, discarding anything before it.
        /// </summary>
        public static byte[] NOVUSHEADER = new byte[] { 78, 79, 86, 85, 83, 66, 69, 71, 73, 78 }; // NOVUSBEGIN
        /// <summary>
        /// Written after each outgoing payload. ReadFrame does not check for it, and any bytes left
        /// after a payload are passed over by the next header scan.
        /// </summary>
        public static byte[] NOVUSEND = new byte[] { 35, 35, 35, 35, 35, 35, 35, 35 }; // ########
    }

    /// <summary>
    /// One received frame as ReadFrame returns it: the control byte that selects how
    /// NewPlayBackData handles it, and the payload.
    /// </summary>
    public class PlaybackData
    {
        private byte controlByte = 0;

        public byte ControlByte
        {
            get { return controlByte; }
            set { controlByte = value; }
        }
        private byte[] data = null;

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }
    }
    /// <summary>
    /// Клиентская сессия сервера воспроизведения
    /// </summary>
    public class PlaybackSession : IServerSession, IPlaybackSession, IVideoSession, IComparable
    {
        /// <summary>
        /// Set at construction and after each received frame; once it is more than a second old,
        /// Listen starts sending pings.
        /// </summary>
        private DateTime lastRecivingFrameStamp;
        private DateTime lastSendFrameStamp;
        private DateTime connectionStamp;

        /// <summary>
        /// Also the lock object in both send methods; once CloseConnection nulls it, both return
        /// false at their first check.
        /// </summary>
        private NetworkStream networkStream = null;
        /// <summary>
        /// Created at the top of Listen; the public read helpers use it, so they only work after
        /// the listen thread has started.
        /// </summary>
        private BinaryReader br;
        private BinaryWriter bw;
        private TcpClient _client = null;
        private IRecivePlayback _reciveElement = null;
        /// <summary>
        /// One instance per direction, so BSON DateTime kinds can differ between writing and
        /// reading. Both start as JSON, and the constructor then switches them to its argument,
        /// BSON by default.
        /// </summary>
        private Serializer serializer = new Serializer(SerializationMethod.Json);
        private Serializer deserializer = new Serializer(SerializationMethod.Json);
        [NonSerialized]
        private Thread thrListen;
        /// <summary>
        /// Polled by the listen loop on each pass; Stop, CloseSession, CleanListen and a failed
        /// SendCommand clear it to end the loop.
        /// </summary>
        [NonSerialized]
        bool work = false;
        /// <summary>
        /// Start of the five-second window in which the client must log in before IsDead reports
        /// the session dead.
        /// </summary>
        private DateTime timeCreate = DateTime.Now;

        private long sendTotal = 0;

        private long recieveTotal = 0;

        public PlaybackSession(TcpClient client, IRecivePlayback reciveElement, SerializationMethod serializationMethod = SerializationMethod.Bson)
        {
            _client = client;
            _reciveElement = reciveElement;
            // Registers the session with the handler before anything else, so the handler can
            // reach it from NewConnection and NewCommand.
            _reciveElement.SetSession(this);

            lastRecivingFrameStamp = DateTime.Now;
            connectionStamp = DateTime.Now;

            networkStream = _client.GetStream();
            // A read that times out throws inside the listen loop, which then sleeps 100 ms and
            // tries again.
            networkStream.WriteTimeout = 5000;
            networkStream.ReadTimeout = 5000;

            // Resets time-zone handling first; SetSerializationType may then turn it on for BSON
            // when the camera's device reports that it is time-zone aware.
            SetTimeZoneAware(false);
            SetSerializationType(serializationMethod);

            RunListen();
        }

        public string ClientType => "QUASAREN";
        public SerializationMethod SerializationType => serializer.Method;

        #region private

        /// <summary>
        /// Clears work so the loop exits on its next check, then waits up to 500 ms for the thread.
        /// Only a thread that ends in time is interrupted and joined again; otherwise it keeps
        /// running in the background and the reference is dropped.
        /// </summary>
        private void CleanListen()
        {
            work = false;
            if (thrListen?.Join(500) ?? false)
            {
                thrListen?.Interrupt();
                thrListen?.Join();
            }
            thrListen = null;
        }

        /// <summary>
        /// Closes the client and then the stream, nulling each; exceptions are swallowed, and a
        /// second call finds both null and does nothing.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                _client?.Close();
                _client = null;

                networkStream?.Close();
                networkStream = null;
            }
            catch { }
        }

        /// <summary>
        /// Stops any earlier listener first. Work is set just before Start, so the new loop does
        /// not see the cleared flag and quit at once.
        /// </summary>
        private void RunListen()
        {
            CleanListen();
            ThreadStart ts = new ThreadStart(Listen);
            thrListen = new Thread(ts);
            thrListen.IsBackground = true;

            thrListen.Name = $"QuasarenPlaybackSession: ->Listen()";

            work = true;
            thrListen.Start();
        }

        /// <summary>
        /// Consumes bytes only while some are already buffered. It returns true just after the last
        /// header byte and false when the buffered input runs out; the match count is local, so
        /// each call starts from zero.
        /// </summary>
        public bool GoToCalsavexHeader()
        {
            int matched = 0;
            while (networkStream.CanRead && networkStream.DataAvailable)
            {
                var currByte = br.ReadByte();
                recieveTotal++;

                if (ConstInfo.NOVUSHEADER[matched] == currByte)
                {
                    matched++;
                    //если все байты заголовка совпали
                    if (matched == ConstInfo.NOVUSHEADER.Length) return true;
                }
                else
                {
                    // A mismatched byte may itself begin a new header: after four matched bytes, a
                    // byte equal to NOVUSHEADER[0] leaves one byte matched, and any other byte
                    // leaves none.
                    matched = currByte == ConstInfo.NOVUSHEADER[0] ? 1 : 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the next four bytes with Serialize.BytesToType; a result that is not an int
        /// gives -1, which ReadFrame rejects.
        /// </summary>
        public int ReadLenght()
        {
            int lenght = -1;
            var rlb = br.ReadBytes(4);
            recieveTotal += 4;

            var b = Serialize.BytesToType(rlb, lenght.GetType());
            if (b is int) lenght = (int)b;

            return lenght;
        }

        public byte ReadControlByte()
        {
            recieveTotal++;

            return br.ReadByte();
        }

        /// <summary>
        /// Blocks until the count arrives, the stream ends or the read timeout throws.
        /// </summary>
        public byte[] ReadDataBytes(int lenght)
        {
            var bytes = br.ReadBytes(lenght);
            recieveTotal += lenght;

            return bytes;
        }

        /// <summary>
        /// Returns null rather than throwing when the stream is unreadable, no header is found
        /// among the buffered bytes, or the length is out of range; Listen treats null as an idle
        /// pass.
        /// </summary>
        private PlaybackData ReadFrame()
        {
            if (networkStream.CanRead & _client.Connected)
            {
                //пробегаем по стриму до начала заргузочного сообщения
                if (!GoToCalsavexHeader()) return null;
                //считываем блину сообщения
                var lenght = ReadLenght();
                // Caps payloads at 1048576 bytes (1 MiB); the negative check also covers the -1
                // that ReadLenght returns on failure.
                if (lenght < 0 || lenght > 1048576) return null;

                //считываем уоравляющий байт
                var cByte = ReadControlByte();

                //считываем сообщения
                var dBytes = ReadDataBytes(lenght);

                //возвращаем сообщения
                PlaybackData pd = new PlaybackData();
                pd.ControlByte = cByte;
                pd.Data = dBytes;
                return pd;
            }
            else return null;
        }

        /// <summary>
        /// Dispatches on the control byte: 0 and unknown values are dropped, 1 goes to the handler
        /// as raw data, and 2 (JSON) and 3 (BSON) are decoded as a Command. It returns true for any
        /// type-1 frame, and for a command it returns the handler's own result.
        /// </summary>
        public bool NewPlayBackData(PlaybackData data)
        {
            switch (data.ControlByte)
            {
                case 0:
                    {

                        // пришел заголовок воспроизведения

                        return false;
                    }
                case 1:
                    {
                        //пришел служебный кадр данных
                        _reciveElement.NewSourceData(data.Data);
                        return true;
                    }

                case 2:
                case 3:
                    {
                        try
                        {
                            // Until one command has decoded, each command frame's control byte
                            // selects the serializer for both directions, so the client picks JSON
                            // or BSON with its first message; after that the choice is fixed.
                            if (!firstCommand) SerializationCode = data.ControlByte;


                            if (data.Data != null)
                            {
                                using (Stream stream = new MemoryStream(data.Data))
                                {
                                    var cmd = deserializer.Deserialize<Command.Command>(stream, false);

                                    if (cmd != null)
                                    {
                                        firstCommand = true;
                                        return _reciveElement.NewCommand(cmd);
                                    }
                                }
                            }
                            else
                            {
                                return false;
                            }

                        }
                        catch (Exception)
                        {
                        }

                        // A null result or a deserialization exception ends here as false and
                        // leaves firstCommand unset, so the next frame can still change the
                        // serializer.
                        return false;
                    }
                default: return false;

            }
        }

        /// <summary>
        /// Goes through SendCommand, so a ping takes the same lock and framing as any other
        /// command.
        /// </summary>
        public void SendCommandPing()
        {
            Command.Command cmd = new Command.Command();
            cmd.Parameter = CommandParameters.Ping;
            cmd.CommandType = CommandType.Question;
            cmd.ParameterValue = null;

            SendCommand(cmd);
        }

        /// <summary>
        /// Runs on the listen thread for the life of the session. It announces the connection once,
        /// reads frames until work is cleared or the socket stops being readable, then closes the
        /// connection.
        /// </summary>
        private void Listen()
        {
            try
            {

                br = new BinaryReader(networkStream);
                if (networkStream.CanRead & _client.Connected)
                {
                    _reciveElement.NewConnection();
                }
                else
                    return;

                DateTime lastPing = DateTime.Now;
                while (work)
                {
                    try
                    {
                        if (networkStream.CanRead & _client.Connected)
                        {
                            var playbackData = ReadFrame();
                            if (playbackData != null)
                            {
                                NewPlayBackData(playbackData);

                                lastRecivingFrameStamp = DateTime.Now;
                            }
                            else
                            {
                                // Pings only after more than a second without a frame, and at most
                                // once a second. With the last frame and the last ping both at
                                // 10.0 s, nothing is sent at 10.5 s, a ping goes out on the first
                                // pass after 11.0 s, and the next no sooner than a second later.
                                if (lastRecivingFrameStamp.AddSeconds(1) < DateTime.Now)
                                {
                                    if (lastPing.AddSeconds(1) < DateTime.Now)
                                    {
                                        lastPing = DateTime.Now;
                                        SendCommandPing();
                                    }
                                }
                                // ReadFrame returns at once when nothing is buffered, so this
                                // short sleep keeps the idle loop from spinning.
                                Thread.Sleep(5);
                            }
                        }
                        else
                            break;

                    }
                    catch (Exception)
                    {
                        // Errors, read timeouts included, do not end the loop; it pauses 100 ms
                        // and retries while work stays set.
                        Thread.Sleep(100);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Closing runs on a pool thread and is not awaited.
            Task.Run(() => CloseConnection());

            work = false;
        }

        /// <summary>
        /// Время последнего полученного пакета
        /// </summary>
        public DateTime LastRecivingFrame
        {
            get { return lastRecivingFrameStamp; }
        }

        /// <summary>
        /// Время последнег пакета посланного клиенту
        /// </summary>
        public DateTime LastSendFrameStamp
        {
            get { return lastSendFrameStamp; }
        }


        /// <summary>
        /// Сообщает, умерла ли сессия
        /// </summary>
        public bool IsDead
        {
            // The session is dead once the client is gone or disconnected, or when no login
            // succeeds within five seconds of creation. For example, a session created at t and
            // still not logged in at t+6 s is dead.
            get
            {
                if (_client == null) return true;

                if (!_client.Connected) return true;

                if (timeCreate.AddSeconds(5.0) < DateTime.Now && !IsLogged) return true;

                return false;
            }
        }
        /// <summary>
        /// Время соединения
        /// </summary>
        public DateTime ConnectionStamp
        {
            get { return connectionStamp; }
        }

        /// <summary>
        /// Закрывает сессию
        /// </summary>
        public void CloseSession()
        {
            // The loop is stopped and joined before the socket closes, and the handler is disposed
            // and dropped last. After that, Login, IsLogged, User and Path return their empty
            // defaults.
            work = false;
            CleanListen();
            CloseConnection();
            try
            {
                _reciveElement?.Dispose();
            }
            catch { };
            _reciveElement = null;
        }

        /// <summary>
        /// Returns at once, so the caller does not block on the 500 ms join.
        /// </summary>
        public void AsyncCloseSession()
        {
            Task.Run(() => CloseSession());
        }

        public TcpClient TcpClient
        {
            get { return _client; }
        }

        /// <summary>
        /// Сообщает размер отправленного трафика
        /// </summary>
        public long SendTotal
        {
            get { return sendTotal; }
        }

        /// <summary>
        /// Сообщает размер принятого трафика
        /// </summary>
        public long ReciveTotal
        {
            get { return recieveTotal; }
        }

        /// <summary>
        /// Maps the method to the wire control byte: BSON is 3 and anything else is 2. Setting 2 or
        /// 3 switches both serializers, and other values are ignored.
        /// </summary>
        private byte SerializationCode
        {
            get
            {
                if (SerializationType == SerializationMethod.Bson) return 3;
                return 2;
            }
            set
            {
                if (value == 2)
                    SetSerializationType(SerializationMethod.Json);
                else if (value == 3)
                    SetSerializationType(SerializationMethod.Bson);
            }

        }

        #endregion

        #region Реализация интерфейса IVideoSession

        /// <summary>
        /// Only clears work; the listen loop ends on its next check and then closes the connection
        /// itself.
        /// </summary>
        public void Stop()
        {
            work = false;
        }

        public bool Start()
        {
            return false;
        }

        #endregion

        /// <summary>
        /// Посылает клиенту команду
        /// </summary>
        /// <param name="cmd">команда</param>
        public bool SendCommand(Command.Command cmd)
        {
            // Checks the stream, IsDead and cmd under the lock, then builds the whole frame in
            // memory and writes it to the socket in one call. It returns false if any check fails
            // or any error occurs.
            if (networkStream == null) return false;

            lock (networkStream)
            {

                if (!networkStream.CanWrite) return false;

                if (IsDead) return false;

                if (cmd == null) return false;
                try
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        memoryStream.Write(ConstInfo.NOVUSHEADER, 0, ConstInfo.NOVUSHEADER.Length);
                        // Four-byte placeholder for the length, overwritten once the payload size
                        // is known.
                        memoryStream.Write(Serialize.RawSerialize(0), 0, 4);
                        memoryStream.WriteByte(SerializationCode);

                        var pos = memoryStream.Length;
                        serializer.Serialize(memoryStream, cmd);

                        memoryStream.Write(ConstInfo.NOVUSEND, 0, ConstInfo.NOVUSEND.Length);

                        // The length counts everything after the control byte, trailer included. A
                        // 120-byte serialized command gives 120 + 8 = 128, in a frame of 10 + 4 +
                        // 1 + 120 + 8 = 143 bytes.
                        int lenght = (int)((memoryStream.Length - pos) );

                        // Seeks back to just after the header, where the placeholder sits, and
                        // overwrites it in place.
                        memoryStream.Position = ConstInfo.NOVUSHEADER.Length;
                        memoryStream.Write(Serialize.RawSerialize(lenght), 0, 4);

                        memoryStream.WriteTo(networkStream);
                        networkStream.Flush();
                        sendTotal += memoryStream.Length;
                        lastSendFrameStamp = DateTime.Now;
                        return true;
                    }
                }
                catch {
                    // A failed write clears work, which stops the listen loop and so leads to the
                    // connection closing.
                    work = false;
                }
            }
            return false;

        }

        /// <summary>
        /// Посылает клиенту данные
        /// </summary>
        /// <param name="data">бинарные данные</param>
        public bool SendSourceData(byte[] data)
        {
            // Writes a control-byte 1 frame straight to the stream, piece by piece, under the
            // lock. There is no try/catch, so stream exceptions reach the caller.
            if (networkStream == null) return false;

            lock (networkStream)
            {

                if (!networkStream.CanWrite) return false;

                // Null is sent as an empty payload, so the frame still goes out with length 0.
                if (data == null) data = new byte[] { };

                // Here the length counts only the payload, and the trailer follows it. 1000 bytes
                // of data give length 1000 and add 10 + 4 + 1 + 1000 + 8 = 1023 to sendTotal.
                int lenght = data.Length;

                byte[] mes_lenght = Serialize.RawSerialize(lenght);

                networkStream.Write(ConstInfo.NOVUSHEADER, 0, ConstInfo.NOVUSHEADER.Length);
                sendTotal += ConstInfo.NOVUSHEADER.Length;

                networkStream.Write(mes_lenght, 0, mes_lenght.Length);
                sendTotal += mes_lenght.Length;

                networkStream.WriteByte(1);
                sendTotal++;

                networkStream.Write(data, 0, data.Length);
                sendTotal += data.Length;

                networkStream.Write(ConstInfo.NOVUSEND, 0, ConstInfo.NOVUSEND.Length);
                sendTotal += ConstInfo.NOVUSEND.Length;

                networkStream.Flush();
                lastSendFrameStamp = DateTime.Now;

                // Only source-data frames count toward FramesSent; commands do not.
                FramesSent += 1;

                return true;
            }
        }


        /// <summary>
        /// Login, IsLogged, LastSetStartStamp, Path and User all read through the handler, and fall
        /// back to an empty or minimum value once CloseSession has cleared it.
        /// </summary>
        public string Login
        {
            get
            {
                if (_reciveElement != null)
                {
                    return _reciveElement.Login;
                }
                else return "";
            }
        }

        /// <summary>
        /// Сообщает, авторизовалась ли сессия
        /// </summary>
        public bool IsLogged
        {
            get
            {
                if (_reciveElement != null)
                {
                    return _reciveElement.IsLogged;
                }
                else return false;
            }
        }

        /// <summary>
        /// время последнего смещения времени потока
        /// </summary>
        public DateTime LastSetStartStamp
        {
            get
            {
                if (_reciveElement != null)
                {
                    return _reciveElement.LastSetStartStamp;
                }
                else return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Путь к хранилищу записей
        /// </summary>
        public string Path
        {
            get
            {
                if (_reciveElement != null)
                {
                    return _reciveElement.SelectPath;
                }
                else return "";
            }
        }

        public void SendEvent(CurrentLog log)
        {
            throw new NotImplementedException();
        }

        public void SendPosUpdate()
        {
            throw new NotImplementedException();
        }

        public void SendPosTextUpdate(object o)
        {
            throw new NotImplementedException();
        }

        public void SendAnalyticsUpdate(object o)
        {
            throw new NotImplementedException();
        }

        public void SendThermalUpdate(object o)
        {
            throw new NotImplementedException();
        }

        public void SendIOStateChange(DIO io)
        {
            throw new NotImplementedException();
        }

        public User User
        {
            get
            {
                if (_reciveElement != null)
                    return _reciveElement.User;
                else
                    return null;
            }
        }

        public ICamera Camera => _reciveElement?.LiveStream;

        public int FramesSent { get; private set; }

        #region IComparable
        /// <summary>
        /// Sorts higher group priority first, then earlier connection first; an argument that is
        /// not a session compares as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is PlaybackSession ps)
            {
                // Priority is used only when both users are known. If this session's group has
                // priority 3 and the other's has 5, the result is positive, so this session sorts
                // after the other.
                if (ps.User != null ) if( User != null) if(ps.User.OwnerGroup.Priority != User.OwnerGroup.Priority)  return ps.User.OwnerGroup.Priority.CompareTo(User.OwnerGroup.Priority);
                return ConnectionStamp.CompareTo(ps.ConnectionStamp);
            }
            else
                return 0;
        }

        public override string ToString()
        {
            string res = "";
            try
            {
                res = $"PlaybackSession ip={TcpClient?.Client?.RemoteEndPoint}, {User}, {ConnectionStamp}, {IsDead}";
            }
            catch (Exception)
            {
                res = "null ref excep";
            }

            return res;

        }

        #endregion

        public void SendActionCountersListUpdate()
        {
            throw new NotImplementedException();
        }

        public void SendActionCountersValueUpdate(object o)
        {
            throw new NotImplementedException();
        }

        public void SendActionCountersListUpdate(object o)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Set once a command decodes; from then on the control byte no longer changes the
        /// serialization method.
        /// </summary>
        private bool firstCommand = false;

        /// <summary>
        /// Both serializers switch together. For BSON, time-zone awareness is turned on when the
        /// camera's device is an IQuasarenDevice reporting IsTimeZoneAware; this method never turns
        /// it off.
        /// </summary>
        private void SetSerializationType(SerializationMethod method)
        {
            serializer.Method = method;
            deserializer.Method = method;
            if (method == SerializationMethod.Bson)
                if (((ICameraStream)Camera)?.Device is IQuasarenDevice dev && dev.IsTimeZoneAware)
                    SetTimeZoneAware(true);
        }

        /// <summary>
        /// When enabled, BSON dates are read and written as Unspecified; otherwise incoming dates
        /// are read as Local and outgoing ones written as UTC.
        /// </summary>
        public void SetTimeZoneAware(bool enabled)
        {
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
    }
}
