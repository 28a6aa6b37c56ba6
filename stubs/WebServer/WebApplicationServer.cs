// Stands in for the maker's web application server library (WebServer.Common.Infrastructure, the
// implementation of IWebServer), which is not in the tree: an HTTP listener on the port of the web
// server's settings (Root.ApplicationSettingsManager) that serves only what the program's own parts
// give: the live and playback streams of its stream generators, and the commands of a registered
// ICommandDispatcher. Clients log in with the program's users (HTTP Basic); each client is a web
// session of the session manager, within the licensed number of web clients. HTTPS is not served.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Common.WebServer.Abstractions.Sessions;
using UAParser;
using WebServer.Common.Infrastructure.Abstractions;

namespace WebServer.Common.Infrastructure
{
    /// <summary>
    /// GET /live/{channelId}[?preview=1], GET /playback/{channelId}?from=yyyy-MM-ddTHH:mm:ss,
    /// POST /command/{objectId}/{commandName}[?param=value...].
    /// </summary>
    public class WebApplicationServer : IWebServer
    {
        private readonly IWebAppSessionManager sessions;
        private readonly IVideoLiveStreamGenerator live;
        private readonly IVideoPlaybackStreamGenerator playback;
        private readonly ICommandDispatcher dispatcher;
        // The session token of each logged-in client (user and address).
        private readonly ConcurrentDictionary<string, string> tokens = new ConcurrentDictionary<string, string>();
        private HttpListener listener;
        private CancellationTokenSource stopping;

        public WebApplicationServer(IWebAppSessionManager sessions, IVideoLiveStreamGenerator live,
            IVideoPlaybackStreamGenerator playback, IEnumerable<ICommandDispatcher> dispatchers)
        {
            this.sessions = sessions;
            this.live = live;
            this.playback = playback;
            dispatcher = dispatchers.FirstOrDefault();
        }

        public bool AppIsRunning => listener != null;

        /// <summary>
        /// The port it listens on while running.
        /// </summary>
        public int Port { get; private set; }

        public event EventHandler<bool> ServerStateChanged;

        public Task Run()
        {
            lock (this)
            {
                if (listener != null)
                    return Task.CompletedTask;
                var settings = Root.ApplicationSettingsManager.Configuration;
                if (settings.UseHttps)
                {
                    Root.LogException("Web server: HTTPS is not served here");
                    return Task.CompletedTask;
                }
                var started = new HttpListener();
                started.Prefixes.Add("http://*:" + settings.ApiPort + "/");
                try
                {
                    started.Start();
                }
                catch (Exception ex)
                {
                    Root.LogException("Web server: cannot listen on port " + settings.ApiPort + ": " + ex.Message);
                    started.Close();
                    return Task.CompletedTask;
                }
                listener = started;
                Port = settings.ApiPort;
                stopping = new CancellationTokenSource();
                Task.Run(() => Accept(started, stopping.Token));
            }
            ServerStateChanged?.Invoke(this, true);
            return Task.CompletedTask;
        }

        public Task Stop()
        {
            lock (this)
            {
                if (listener == null)
                    return Task.CompletedTask;
                stopping.Cancel();
                listener.Close();
                listener = null;
            }
            foreach (string token in tokens.Values)
                sessions.Remove(token);
            tokens.Clear();
            ServerStateChanged?.Invoke(this, false);
            return Task.CompletedTask;
        }

        public async Task Restart()
        {
            await Stop();
            await Run();
        }

        private async Task Accept(HttpListener from, CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                HttpListenerContext context;
                try
                {
                    context = await from.GetContextAsync();
                }
                catch (Exception)
                {
                    // Closed by Stop.
                    return;
                }
                _ = Task.Run(() => Serve(context, token));
            }
        }

        private async Task Serve(HttpListenerContext context, CancellationToken token)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                User user = LogIn(context);
                if (user == null)
                {
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"Quasaren\"");
                    Answer(response, 401, "Unauthorized");
                    return;
                }
                string session = Session(context, user);
                if (session == null)
                {
                    Answer(response, 403, "No licence for another web client");
                    return;
                }
                sessions.RefreshToken(session);

                string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                long id = 0;
                if (path.Length < 2 || !long.TryParse(path[1], out id))
                {
                    Answer(response, 404, "Not found");
                    return;
                }
                var query = context.Request.QueryString;
                bool served;
                switch (path[0])
                {
                    case "live":
                        response.ContentType = "application/octet-stream";
                        response.SendChunked = true;
                        served = await live.Generate(user.ID, id, query["preview"] == "1", response.OutputStream, token);
                        break;
                    case "playback":
                        DateTime from;
                        if (!DateTime.TryParse(query["from"], out from))
                        {
                            Answer(response, 400, "from?");
                            return;
                        }
                        response.ContentType = "application/octet-stream";
                        response.SendChunked = true;
                        served = await playback.Generate(user.ID, id, from, response.OutputStream, token);
                        break;
                    case "command":
                        if (dispatcher == null || path.Length < 3 || context.Request.HttpMethod != "POST")
                        {
                            Answer(response, 404, "Not found");
                            return;
                        }
                        var parameters = query.AllKeys.Where(k => k != null).ToDictionary(k => k, k => (object)query[k]);
                        Answer(response, await dispatcher.Dispatch(user.ID, id, path[2], parameters) ? 200 : 409, "");
                        return;
                    default:
                        Answer(response, 404, "Not found");
                        return;
                }
                if (!served)
                    Answer(response, 404, "Not found");
            }
            catch (Exception ex)
            {
                Root.LogException("Web server: " + ex.Message);
            }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }

        private static void Answer(HttpListenerResponse response, int status, string text)
        {
            response.StatusCode = status;
            byte[] body = Encoding.UTF8.GetBytes(text);
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>
        /// The program's user of the request's Basic credentials, or null.
        /// </summary>
        private static User LogIn(HttpListenerContext context)
        {
            string header = context.Request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return null;
            string[] pair;
            try
            {
                pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(new[] { ':' }, 2);
            }
            catch (FormatException)
            {
                return null;
            }
            if (pair.Length != 2)
                return null;
            string name = pair[0], password = pair[1];
            // As the RTSP server checks its clients: the plain password, hashed as the users store it.
            return Root.BaseQuasarenRoot?.UserManager?.GetUser(new Login(name, password, true));
        }

        /// <summary>
        /// The client's web session (one per user and address), registered on its first request
        /// while the licence leaves a slot; null when it has none.
        /// </summary>
        private string Session(HttpListenerContext context, User user)
        {
            IPEndPoint remote = context.Request.RemoteEndPoint;
            string key = user.Name + "@" + remote.Address;
            string token;
            if (tokens.TryGetValue(key, out token) && !sessions.IsSessionExpired(token))
                return token;
            if (!sessions.HasAvailableSlots())
                return null;
            token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: new[]
            {
                new Claim("unique_name", user.Name),
                new Claim("jti", Guid.NewGuid().ToString())
            }));
            sessions.Register(token, remote.Address.ToString(), remote.Port, Parser.GetDefault().Parse(context.Request.UserAgent ?? ""));
            tokens[key] = token;
            return token;
        }
    }
}
