/*
 * Handles the RTSP side of the generic server: for each accepted TCP client it reads the first
 * request and looks up the media source for the request path. It then reuses an HTTP-tunnelled
 * session found by its cookie, creates a new session, or answers 404 and closes the connection.
 * Sessions made from HTTP messages are kept in httpSessions, so a later connection with the same
 * cookie is attached to the existing session. The periodic input cleaning drops entries whose
 * session is dead. Because GetRtpMediaSource returns null here, a subclass must override it for
 * any path to be served.
 */
using Quasaren.Common.Base.Net;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Net.RtspServer.Configure;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.Server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Quasaren.Net.RtspServer
{
    /// <summary>
    /// Класс RtspServer сервер отрабатывающий RTSP протокол
    /// </summary>
    public class RtspServer : Server.Server
    {
        #region Server Open/Close
        /// <summary>
        /// Открыть сервер
        /// </summary>
        public override void Open()
        {
            base.Open();
        }

        /// <summary>
        /// Закрыть сервер
        /// </summary>
        public override void Close()
        {
            base.Close();
        }
        #endregion

        /// <summary>
        /// Получить тип сервера
        /// </summary>
        public override string ServerType { get { return "RTSP"; } }
        /// <summary>
        /// Список HTTP сессий
        /// </summary>
        Dictionary<string, ServerSession> httpSessions = new Dictionary<string, ServerSession>();

        /// <summary>
        /// Конструктор RtspServer-а
        /// </summary>
        public RtspServer()
        {
            // The RTSP-specific settings are installed as the starting configuration, matching
            // GetDefaultConfig.
            configure = new RtspServerConfigure();
        }

        /// <summary>
        /// Получить/установить конфиг RtspServer-а
        /// </summary>
        public RtspServerConfigure Configure
        {
            set
            {
                base.Configure = value;
            }
            get
            {
                // The as cast yields null if the base holds a configuration of some other
                // ServerConfigure type.
                return base.Configure as RtspServerConfigure;
            }

        }

        /// <summary>
        /// Функция считывания данных из потока TCP-клиента
        /// </summary>
        /// <param name="client">TCP-клиент</param>
        /// <param name="timeout">интервал ожидания</param>
        /// <returns>Буфер со считанными данными</returns>
        byte[] ReadStreamInfo(TcpClient client, int timeout = 5000)
        {
            NetworkStream stream = client.GetStream();

            // Only the first chunk of up to 4000 bytes is kept, so a longer request, or one split
            // across TCP segments, is only partly read.
            byte[] buf = new byte[4000];

            // The stream's own timeout is swapped for the requested one and restored afterwards,
            // so the session that takes over the client keeps its original setting.
            int oldTimeout = stream.ReadTimeout;
            // size stays -1 until a read happens, and the final check turns that into a null
            // result.
            int size = -1;

            DateTime st = DateTime.Now;
            
            stream.ReadTimeout = timeout;

            try
            {
                do
                {
                    if (!stream.CanRead || !client.Client.Connected)
                    {
                        break;
                    }

                    // Read is called only when data is available, so the loop polls with 1 ms
                    // sleeps instead of blocking. It ends on the first non-empty read, on a closed
                    // socket, or when the time runs out; 5000 ms is passed to Time.IsTimeout as
                    // 5.0 seconds.
                    if (stream.DataAvailable)
                        size = stream.Read(buf, 0, buf.Length);

                    if (size > 0)
                    {
                        break;
                    }

                    Thread.Sleep(1);
                } while (!Time.IsTimeout(timeout / 1000.0, st));
            }
            catch (Exception e )
            {
                // Exceptions are written to the trace and swallowed, and whatever size was reached
                // decides the result.
                Trace.WriteLine("RtspServer:ReadFromStream " + e.ToString());
            }

            stream.ReadTimeout = oldTimeout;

            if (size < 1)
                return null;

            // The buffer is trimmed to the bytes actually read, so a 312-byte request yields a
            // 312-byte array.
            Array.Resize(ref buf, size);
            return buf;
        }

        /// <summary>
        /// Функция создания сессии RTSP-сервера для TCP-клиента.
        /// </summary>
        /// <param name="client"></param>
        /// <returns>Сессия сервера</returns>
        protected override IServerSession CreateSession(TcpClient client)
        {
            // A client that sends nothing within the default 5 seconds gets no session.
            byte[] buf = ReadStreamInfo(client);

            if (buf == null)
                return null;

            RtspRequest request = null;
            RtspMessage message = new RtspMessage();

            // The bytes are decoded as ASCII before parsing, and the parsed message may be plain
            // RTSP or tunnelled in HTTP.
            string str = Encoding.ASCII.GetString(buf);
            message.Parse(str);
            request = message.Request;

            // Input that cannot be parsed, or a message without a request line, gets no session
            // and no response.
            if (request == null || request.RequestLine == null)
                return null;

            string path = request.RequestLine.RequestURL.Path;

            // The path part of the request URL selects the media source, and a null result leads
            // to the 404 branch.
            IRtpMediaSource rtpMediaSource = GetRtpMediaSource(path);

            if ( null != rtpMediaSource )
            {
                if (message.IsHttpMessage)
                {
                    // An HTTP message without a session cookie is dropped, because tunnelled
                    // connections are matched only by cookie.
                    if (!string.IsNullOrWhiteSpace(message.HttpMessage.SessionCookie))
                    {
                        if (httpSessions.ContainsKey(message.HttpMessage.SessionCookie))
                        {
                            // Соединение POST теперь принадлежит сессии, в очереди клиентов его больше нет
                            httpSessions[message.HttpMessage.SessionCookie].AttachHttpPost(client);
                            lock (this)
                                clientsWaiting.Remove(client);
                            // The request from this first chunk goes straight to the existing
                            // session, which is returned instead of a new one.
                            httpSessions[message.HttpMessage.SessionCookie].OnRequestReceived(message.Request);

                            return httpSessions[message.HttpMessage.SessionCookie];
                        }
                    }
                    else
                        return null;
                }

                // A new session is made for any plain RTSP request, and for an HTTP message whose
                // cookie is not yet known.
                ServerSession serverSession = new ServerSession(client, rtpMediaSource, message);

                if (message.IsHttpMessage)
                {
                    lock (this)
                    {
                        // Storing the session under its cookie lets a later connection with the
                        // same cookie reach this session through the lookup above.
                        if (!string.IsNullOrWhiteSpace(message.HttpMessage.SessionCookie))
                            httpSessions[message.HttpMessage.SessionCookie] = serverSession;
                    }
                }

                return serverSession;
            }
            else
            {
                // For an unknown path, a 404 response is built from the parsed request and sent
                // synchronously. Then the session and the client are closed, and null is returned
                // so that no session is registered.
                ServerSession sessionError = new ServerSession(client, null, null);
                RtspResponse responseError = sessionError.CreateResponse(request, TorreTo.Rtsp.StatusCode.NotFound);
                sessionError.SendNoAsync(responseError);

                sessionError.CloseSession();
                client.Close();
                return null;
            }
        }
        /// <summary>
        /// Ждать RTSP запроса идентификации вместо простого контроллера
        /// </summary>
        /// <returns>Если надо ждать возвращает true новых запросов</returns>
        protected override bool WaitForIndentifyUser()
        {
            return true;
        }

        /// <summary>
        /// Функция получения RtpMediaSource по пути
        /// </summary>
        /// <param name="path">Путь RtpMediaSource</param>
        /// <returns>RtpMediaSource</returns>
        protected virtual IRtpMediaSource GetRtpMediaSource(string path)
        {
            return null;
        }

        /// <summary>
        /// Функция отчистки очереди входных сессий
        /// </summary>
        protected override void CleaningProcedureInput()
        {
            base.CleaningProcedureInput();

            // Dead cookies are gathered first and removed afterwards, because a Dictionary cannot
            // be changed while its keys are being enumerated.
            List<string> sessionsForRemove = new List<string>();

            foreach (string cookie in httpSessions.Keys)
            {
                ServerSession httpSession = httpSessions[cookie];

                //если рассматриваемое соединение мертвое
                if (httpSession.IsDead)
                {
                    sessionsForRemove.Add(cookie);
                }
            }

            foreach ( string cookie in sessionsForRemove)
                httpSessions.Remove(cookie);
        }

        /// <summary>
        /// Извещение о записи лога при превышении лимита соединений
        /// </summary>
        /// <param name="session">Сессия клиента</param>
        protected override void LogConnectionsLimitExceed(IServerSession session)
        {
            base.LogConnectionsLimitExceed(session);
        }

        /// <summary>
        /// Извещение о записи лога клиента при превышении лимита
        /// </summary>
        /// <param name="session"></param>
        /// <returns>Если True - если соединения нет в списке/False - если есть такое соединение</returns>
        public override bool NotifyIsLogged(IServerSession session)
        {
            // A session marked as over the limit reports false here. Any other session goes to the
            // base, including one that is not a ServerSession, where the null-conditional gives
            // null and so false.
            if ((session as ServerSession)?.IsLimitExceed ?? false)
            {
                return false;
            }
            return base.NotifyIsLogged(session);
        }

        /// <summary>
        /// Функция получения стандартного конфига
        /// </summary>
        /// <returns>Стандартный конфиг для инициализации при создании сервера</returns>
        protected override ServerConfigure GetDefaultConfig()
        {
            // The default configuration is the RTSP-specific type, so the Configure cast succeeds
            // for servers built with the defaults.
            return new RtspServerConfigure();
        }
    }

}
