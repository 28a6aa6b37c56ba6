using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.TorreTo.Sdp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Quasaren.Net.RtspServer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Класс ServerSession - сессия RTSP-сервера для одного клиента (одного TCP-соединения):
    /// отвечает на запросы OPTIONS, DESCRIBE, SETUP, PLAY, PAUSE, GET/SET_PARAMETER, TEARDOWN и
    /// отправляет RTP-пакеты дорожек источника через RTSP-соединение (interleaved) или по UDP.
    /// При туннелировании через HTTP соединение GET несет ответы и RTP, а запросы приходят в POST
    /// с тем же x-sessioncookie (RtspServer передает их в OnRequestReceived).
    /// </summary>
    public class ServerSession : RtspSession, IRtspSession, IVideoSession, IComparable
    {
        #region vars
        private TcpClient client;
        private NetworkStream stream;
        private IRtpMediaSource source;
        private DateTime connectionStamp = DateTime.Now;
        private DateTime lastRecivingFrame = DateTime.Now;
        private User user;
        private string clientType;
        private bool isLogged = false;
        private bool isLimitExceed = false;
        private bool isClosed = false;
        private bool isPlaying = false;
        private bool isCounted = false;
        /// <summary>
        /// Дорожки, выбранные клиентом в SETUP (канал interleaved и позиция в буфере дорожки);
        /// для RTP по UDP - адрес клиента
        /// </summary>
        private List<TrackPlaying> tracksPlaying = new List<TrackPlaying>();
        private Dictionary<TrackPlaying, IPEndPoint> udpEndPoints = new Dictionary<TrackPlaying, IPEndPoint>();
        private UdpClient udpClient;
        /// <summary>
        /// HTTP-туннель: соединение POST, по которому клиент шлет запросы в base64, принятый, но
        /// еще не раскодированный текст и раскодированные запросы, ждущие конца
        /// </summary>
        private TcpClient httpPostClient;
        private string httpPostBase64 = "";
        private string httpPostRequests = "";
        private object lockRequest = new object();
        private object lockSend = new object();
        private object lockClose = new object();
        private byte[] receiveBuffer = new byte[32 * 1024];
        /// <summary>
        /// Сообщение, которое еще ждет данных (interleaved-пакет клиента, например RTCP)
        /// </summary>
        private RtspMessage receiveMessage;
        #endregion

        /// <summary>
        /// Конструктор ServerSession
        /// </summary>
        /// <param name="client">TCP-клиент</param>
        /// <param name="source">Источник видео по пути запроса; null - сессия только для ответа об ошибке</param>
        /// <param name="firstMessage">Первый запрос, уже считанный сервером</param>
        public ServerSession(TcpClient client, IRtpMediaSource source, RtspMessage firstMessage)
        {
            this.client = client;
            this.source = source;
            stream = client.GetStream();
            OnRequestReceived = ProcessRequest;

            if (source == null)
                return;

            Owner = source.Path;
            source.ActiveConnectionCountIncrease();
            source.LastConnectionStamp = DateTime.Now;
            isCounted = true;

            Start();

            if (firstMessage != null && firstMessage.Request != null)
                OnRequestReceived(firstMessage.Request);
        }

        #region IServerSession
        public DateTime LastRecivingFrame
        {
            get { return lastRecivingFrame; }
        }

        public bool IsDead
        {
            get
            {
                if (isClosed || client == null || client.Client == null)
                    return true;
                return !client.Connected;
            }
        }

        public DateTime ConnectionStamp
        {
            get { return connectionStamp; }
        }

        public TcpClient TcpClient
        {
            get { return client; }
        }

        public User User
        {
            get { return user; }
        }

        /// <summary>
        /// Клиент, как он назвал себя в User-Agent
        /// </summary>
        public string ClientType
        {
            get { return clientType; }
        }

        /// <summary>
        /// Сервер отказал в соединении: превышен лимит соединений
        /// </summary>
        public bool IsLimitExceed
        {
            get { return isLimitExceed; }
        }

        /// <summary>
        /// Закрыть сессию: остановить поток, закрыть соединение и уменьшить счетчик соединений источника
        /// </summary>
        public void CloseSession()
        {
            // Не lockSend: запись зависшему клиенту держит его, пока соединение не закрыто
            lock (lockClose)
            {
                if (isClosed)
                    return;
                isClosed = true;
                isPlaying = false;
            }

            // Поток не ждем: сессию закрывает и сам поток (TEARDOWN), и чистильщик сервера под его lock
            threadReceive?.Stop(TimeSpan.Zero);
            try
            {
                client?.Close();
            }
            catch (Exception)
            {
            }
            udpClient?.Close();
            httpPostClient?.Close();

            if (isCounted)
                source.ActiveConnectionCountDecrease();
        }

        // У RTSP-клиента нет канала для событий, POS и состояний входов: эти уведомления не отправляются
        public void SendEvent(Quasaren.Vss.Logs.CurrentLog log) { }
        public void SendPosUpdate() { }
        public void SendActionCountersListUpdate(object o) { }
        public void SendPosTextUpdate(object o) { }
        public void SendAnalyticsUpdate(object o) { }
        public void SendThermalUpdate(object o) { }
        public void SendActionCountersValueUpdate(object o) { }
        public void SendIOStateChange(Quasaren.Common.Base.DIO.DIO io) { }
        #endregion

        #region IVideoSession, IRtspSession
        public ICamera Camera
        {
            get { return source as ICamera; }
        }

        public string Path
        {
            get { return source?.Path; }
        }

        public int FramesSent
        {
            get
            {
                lock (tracksPlaying)
                    return tracksPlaying.Where(t => t.IsVideo).Sum(t => t.FramesGet);
            }
        }

        public bool IsAVPused
        {
            get { return !isPlaying; }
        }

        public long PacketSent
        {
            get
            {
                lock (tracksPlaying)
                    return tracksPlaying.Sum(t => (long)t.TotalPacketsGenerated);
            }
        }

        public string FramesSentInfo
        {
            get
            {
                lock (tracksPlaying)
                    return string.Join(", ", tracksPlaying.Select(t => t.Track.Name + ": " + t.FramesGet));
            }
        }

        public string BuffersInfo
        {
            get
            {
                lock (tracksPlaying)
                    return string.Join(", ", tracksPlaying.Select(t => t.Track.Name + ": " + t.Position.ToString("0") + "%"));
            }
        }
        #endregion

        #region Responses
        /// <summary>
        /// Создать ответ на запрос: код, CSeq запроса и заголовок Session, если сессия уже есть
        /// </summary>
        public RtspResponse CreateResponse(RtspRequest request, StatusCode code)
        {
            RtspResponse response = new RtspResponse();
            response.ResponseLine.Version = Constants.RTSPVersion;
            response.ResponseLine.SetResponseCode(code);

            HFCSeq cseq = request?.GetCSeq();
            if (cseq != null)
                response.AddBaseHeader(new HFCSeq(cseq.SequenceNumber));
            AddBaseHeaders(response);
            return response;
        }

        /// <summary>
        /// Отправить ответ сразу в соединение клиента, и когда поток сессии не запущен
        /// </summary>
        public void SendNoAsync(RtspResponse response)
        {
            Write(asciiEncoder.GetBytes(response.ToString()));
        }

        public override bool Send(BaseMessage msg)
        {
            if (msg is RtspInterleaved interleaved)
                return Write(interleaved.ToBinary());
            return Write(asciiEncoder.GetBytes(msg.ToString()));
        }

        bool Write(byte[] data)
        {
            lock (lockSend)
            {
                if (isClosed)
                    return false;
                try
                {
                    stream.Write(data, 0, data.Length);
                    SendTotal += data.Length;
                    return true;
                }
                catch (Exception)
                {
                }
            }
            CloseSession();
            return false;
        }
        #endregion

        #region Requests
        /// <summary>
        /// HTTP-туннель: соединение POST с тем же x-sessioncookie - дальнейшие запросы клиента
        /// приходят по нему
        /// </summary>
        public void AttachHttpPost(TcpClient postClient)
        {
            httpPostClient?.Close();
            httpPostClient = postClient;
        }

        /// <summary>
        /// Обработчик запросов клиента (OnRequestReceived): из потока сессии, а при HTTP-туннеле
        /// и из потока сервера, принявшего POST
        /// </summary>
        void ProcessRequest(RtspRequest request)
        {
            lock (lockRequest)
            {
                lastRecivingFrame = DateTime.Now;

                if (request is CmdHttp http)
                {
                    if (request.MethodType == MethodTypes.GET)
                    {
                        // Соединение GET остается каналом ответов и RTP
                        HttpResponse httpResponse = new HttpResponse();
                        httpResponse.ResponseLine.SetResponseCode(StatusCode.OK);
                        SendNoAsync(httpResponse);
                    }
                    foreach (RtspRequest decoded in http.DecodedRequest)
                        ProcessRequest(decoded);
                    return;
                }

                HFUserAgent userAgent = request.FindHeader(HeaderFieldTypes.UserAgent) as HFUserAgent;
                if (userAgent != null)
                    clientType = userAgent.Name;

                if (request.MethodType != MethodTypes.OPTIONS)
                {
                    if (!Authorize(request))
                    {
                        RtspResponse unauthorized = CreateResponse(request, StatusCode.Unauthorized);
                        unauthorized.AddBaseHeader(new HFWwwAuth());
                        Send(unauthorized);
                        return;
                    }
                    if (!isLogged)
                    {
                        isLogged = true;
                        if (Root.QuasarenRtspServer is RtspServer server && !server.NotifyIsLogged(this))
                        {
                            isLimitExceed = true;
                            Send(CreateResponse(request, StatusCode.ServiceUnavailable));
                            CloseSession();
                            return;
                        }
                    }
                }

                RtspResponse response;
                switch (request.MethodType)
                {
                    case MethodTypes.OPTIONS:
                        response = CreateResponse(request, StatusCode.OK);
                        response.AddBaseHeader(new HFPublic("OPTIONS, DESCRIBE, SETUP, PLAY, PAUSE, GET_PARAMETER, SET_PARAMETER, TEARDOWN"));
                        break;
                    case MethodTypes.DESCRIBE:
                        response = Describe(request);
                        break;
                    case MethodTypes.SETUP:
                        response = Setup(request);
                        break;
                    case MethodTypes.PLAY:
                        response = Play(request);
                        break;
                    case MethodTypes.PAUSE:
                        isPlaying = false;
                        lock (tracksPlaying)
                            tracksPlaying.ForEach(t => t.IsPaused = true);
                        response = CreateResponse(request, StatusCode.OK);
                        break;
                    case MethodTypes.GET_PARAMETER:
                    case MethodTypes.SET_PARAMETER:
                        response = CreateResponse(request, StatusCode.OK);
                        break;
                    case MethodTypes.TEARDOWN:
                        isPlaying = false;
                        Send(CreateResponse(request, StatusCode.OK));
                        CloseSession();
                        return;
                    default:
                        response = CreateResponse(request, StatusCode.MethodNotAllowed);
                        break;
                }
                Send(response);
            }
        }

        /// <summary>
        /// Basic-аутентификация пользователем системы, если источник не разрешает доступ без нее
        /// </summary>
        bool Authorize(RtspRequest request)
        {
            if (source == null || source.AllowUnauthorized || user != null)
                return true;

            HFAuthorization authorization = request.FindHeader(HeaderFieldTypes.Authorization) as HFAuthorization;
            if (authorization == null || authorization.AuthenticationType != AuthenticationType.BASIC)
                return false;

            var userManager = Root.BaseQuasarenRoot?.UserManager;
            if (userManager == null)
                return false;

            user = userManager.GetUser(new Login(authorization.Username, authorization.Password, true));
            return user != null;
        }

        RtspResponse Describe(RtspRequest request)
        {
            SdpMessage sdp = source.GetSdpMessage();

            // Описание без строк сессии (v=, o=, s=, t=) клиенты не принимают
            if (!sdp.Fields.Any(f => f.FieldType == FieldTypes.Version))
            {
                var origin = new SdpOrigin();
                origin.SessionID = source.TimeCreation.ToString();
                origin.Version = "1";
                var session = new SdpSession();
                session.Name = source.RtspDescription ?? source.Path;
                sdp.Fields.InsertRange(0, new BaseField[] { new SdpVersion(), origin, session, new SdpTime() });
            }

            string content = sdp.ToString();
            RtspResponse response = CreateResponse(request, StatusCode.OK);
            URL contentBase = request.RequestLine.RequestURL.Clone();
            contentBase.Path = contentBase.Path.TrimEnd('/') + "/";
            response.AddBaseHeader(new HFContentBase(contentBase));
            response.AddBaseHeader(new HFContentType("application/sdp"));
            response.AddBaseHeader(new HFContentLength(asciiEncoder.GetByteCount(content)));
            response.Sdp = sdp;
            return response;
        }

        RtspResponse Setup(RtspRequest request)
        {
            string path = request.RequestLine.RequestURL.Path ?? "";
            IRtpMediaTrack track = null;
            if (source.Tracks != null)
                track = source.Tracks.FirstOrDefault(t => !string.IsNullOrEmpty(t.Name) && path.EndsWith(t.Name));
            if (track == null)
                return CreateResponse(request, StatusCode.NotFound);

            HFTransport transport = request.FindHeader(HeaderFieldTypes.Transport) as HFTransport;
            if (transport == null || transport.Scheme == "multicast")
                return CreateResponse(request, StatusCode.UnsupportedTransport);

            TrackPlaying trackPlaying;
            IPEndPoint udpEndPoint = null;
            HFTransport reply = new HFTransport();
            if (transport.TransportProtocol.ToUpper().Contains("TCP"))
            {
                int channel = transport.InterleavedRtp >= 0 ? transport.InterleavedRtp : tracksPlaying.Count * 2;
                trackPlaying = new TrackPlaying(track, channel);
                reply.TransportProtocol = "RTP/AVP/TCP";
                reply.Interleaved = channel + "-" + (channel + 1);
            }
            else
            {
                int clientPort;
                if (!int.TryParse((transport.ClientPort ?? "").Split('-')[0], out clientPort))
                    return CreateResponse(request, StatusCode.UnsupportedTransport);
                if (udpClient == null)
                    udpClient = new UdpClient(new IPEndPoint(((IPEndPoint)client.Client.LocalEndPoint).Address, 0));
                int serverPort = ((IPEndPoint)udpClient.Client.LocalEndPoint).Port;
                trackPlaying = new TrackPlaying(track, 0);
                udpEndPoint = new IPEndPoint(((IPEndPoint)client.Client.RemoteEndPoint).Address, clientPort);
                reply.ClientPort = transport.ClientPort;
                reply.ServerPort = serverPort + "-" + (serverPort + 1);
            }

            if (string.IsNullOrEmpty(sessionID))
            {
                sessionID = new Random().Next(0x10000000, int.MaxValue).ToString("X8");
                int keepAlive = Root.Firewall?.GetKeepAliveConnection() ?? 0;
                if (keepAlive > 0)
                    sessionTimeoutSeconds = keepAlive;
            }

            trackPlaying.IsPaused = !isPlaying;
            lock (tracksPlaying)
            {
                tracksPlaying.RemoveAll(t => t.Track == track);
                tracksPlaying.Add(trackPlaying);
                if (udpEndPoint != null)
                    udpEndPoints[trackPlaying] = udpEndPoint;
            }

            RtspResponse response = CreateResponse(request, StatusCode.OK);
            response.AddBaseHeader(reply);
            return response;
        }

        /// <summary>
        /// Отправка (и продолжение после PAUSE) начинается с ключевого кадра (TrackPlaying)
        /// </summary>
        RtspResponse Play(RtspRequest request)
        {
            lock (tracksPlaying)
            {
                if (tracksPlaying.Count == 0)
                    return CreateResponse(request, StatusCode.MethodNotValidInThisState);
                foreach (TrackPlaying t in tracksPlaying)
                    t.IsPaused = false;
            }
            isPlaying = true;

            RtspResponse response = CreateResponse(request, StatusCode.OK);
            HFRange range = new HFRange();
            range.Npt = "0.000-";
            response.AddBaseHeader(range);
            return response;
        }
        #endregion

        #region Thread
        /// <summary>
        /// Один проход потока сессии: прием запросов клиента и отправка новых RTP-пакетов
        /// </summary>
        protected override bool DoSendReceive()
        {
            if (isClosed)
                return false;
            bool busy = false;
            try
            {
                Socket socket = client.Client;
                int available = socket.Available;
                // Poll сообщает и о новых данных: пришедшие между Available и Poll - не закрытие
                if (available == 0 && socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
                {
                    // Клиент закрыл соединение
                    CloseSession();
                    return false;
                }
                if (available > 0)
                {
                    int count = stream.Read(receiveBuffer, 0, Math.Min(available, receiveBuffer.Length));
                    ReceiveData(count);
                    busy = true;
                }
            }
            catch (Exception)
            {
                CloseSession();
                return false;
            }

            if (httpPostClient != null)
                busy |= ReceiveHttpPost();
            if (isPlaying)
                busy |= SendPackets();
            return busy;
        }

        /// <summary>
        /// Запросы из соединения POST HTTP-туннеля: base64 раскодируется по четыре знака (так
        /// раскодируются и несколько закодированных подряд запросов), запрос разбирается, когда
        /// пришел целиком
        /// </summary>
        bool ReceiveHttpPost()
        {
            int count;
            try
            {
                Socket socket = httpPostClient.Client;
                int available = socket.Available;
                if (available == 0)
                {
                    if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
                    {
                        httpPostClient.Close();
                        httpPostClient = null;
                    }
                    return false;
                }
                count = httpPostClient.GetStream().Read(receiveBuffer, 0, Math.Min(available, receiveBuffer.Length));
            }
            catch (Exception)
            {
                httpPostClient = null;
                return false;
            }
            ReciveTotal += count;
            lastRecivingFrame = DateTime.Now;

            httpPostBase64 += new string(asciiEncoder.GetString(receiveBuffer, 0, count).Where(c => !char.IsWhiteSpace(c)).ToArray());
            int whole = httpPostBase64.Length / 4 * 4;
            for (int i = 0; i < whole; i += 4)
            {
                try
                {
                    httpPostRequests += asciiEncoder.GetString(Convert.FromBase64String(httpPostBase64.Substring(i, 4)));
                }
                catch (FormatException)
                {
                }
            }
            httpPostBase64 = httpPostBase64.Substring(whole);

            int end;
            while ((end = httpPostRequests.IndexOf("\r\n\r\n")) >= 0)
            {
                string text = httpPostRequests.Substring(0, end + 4);
                httpPostRequests = httpPostRequests.Substring(end + 4);
                RtspMessage message = CreateRtspMessage();
                if (message.Parse(text) && message.Request != null)
                    ProcessRequest(message.Request);
            }
            return true;
        }

        /// <summary>
        /// Разбор принятых байтов на сообщения (запросы и interleaved-пакеты клиента)
        /// </summary>
        void ReceiveData(int count)
        {
            ReciveTotal += count;
            lastRecivingFrame = DateTime.Now;
            int index = 0;
            while (index < count)
            {
                if (receiveMessage == null)
                    receiveMessage = CreateRtspMessage();
                ReadResult result;
                try
                {
                    result = receiveMessage.Parse(receiveBuffer, ref index, count);
                }
                catch (Exception)
                {
                    result = ReadResult.Error;
                }

                if (result == ReadResult.Success)
                {
                    RtspMessage message = receiveMessage;
                    receiveMessage = null;
                    try
                    {
                        ProcessMessage(message);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    if (result == ReadResult.Error)
                        receiveMessage = null;
                    break;
                }
            }
        }

        bool SendPackets()
        {
            bool sent = false;
            TrackPlaying[] tracks;
            lock (tracksPlaying)
                tracks = tracksPlaying.ToArray();

            foreach (TrackPlaying t in tracks)
            {
                IPEndPoint udpEndPoint;
                lock (tracksPlaying)
                    udpEndPoints.TryGetValue(t, out udpEndPoint);
                RtpPacket packet;
                while (isPlaying && (packet = t.GetNextPacket()) != null)
                {
                    byte[] data = packet.ToBinary();
                    if (udpEndPoint != null)
                    {
                        try
                        {
                            udpClient.Send(data, data.Length, udpEndPoint);
                            SendTotal += data.Length;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (!Send(new RtspInterleaved(t.InterleavedChannel, data)))
                        return false;
                    sent = true;
                }
            }
            return sent;
        }
        #endregion

        #region IComparable
        /// <summary>
        /// Выше приоритет группы пользователя - раньше в списке; при равном - раньше подключенная
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ServerSession ss)
            {
                if (ss.User != null && User != null && ss.User.OwnerGroup.Priority != User.OwnerGroup.Priority)
                    return ss.User.OwnerGroup.Priority.CompareTo(User.OwnerGroup.Priority);
                return ConnectionStamp.CompareTo(ss.ConnectionStamp);
            }
            return 0;
        }
        #endregion

        public override string ToString()
        {
            string res = "";
            try
            {
                res = $"RtspSession ip={client?.Client?.RemoteEndPoint}, {Path}, {User}, {ConnectionStamp}, {IsDead}";
            }
            catch (Exception)
            {
                res = "RtspSession";
            }
            return res;
        }
    }
}
