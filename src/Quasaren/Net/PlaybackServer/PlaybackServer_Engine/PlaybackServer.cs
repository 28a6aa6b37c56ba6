/*
 * TCP server for playback clients. It pairs each accepted connection with a PlaybackSession that
 * uses JSON serialization and a fresh RecivePlayback. Capacity counts only sessions that are not
 * video exports, measured against the firewall's playback stream limit, while export sessions
 * added through InjectExternalSession skip that limit. OpenInit loads the configuration and opens
 * the server only when AutoRun is set. CloseInit closes the server and then saves. The explicit
 * IPlayBackServer members forward to the same open, close, load and save calls.
 */
using System;
using System.Linq;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base.Net;
using Quasaren.Net.PlaybackServer.PlaybackServer_Engine.Configure;
using System.Net.Sockets;
using Quasaren.Common.Static;
using Quasaren.Net.Firewall;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;
using Quasaren.Net.PlaybackServer.PlaybackServer_Engine.Common;
using Seldelor.Utilities.Serializers;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Engine
{
    public class PlaybackServer : Server.Server, IInit, IPlayBackServer
    {
        public PlaybackServer()
        {
            configure = new QuasarenPlaybackServerConfigure();

        }

        public override void Open()
        {
            base.Open();
        }

        public override void Close()
        {
            base.Close();
        }

        /// <summary>
        /// Counts only sessions that are not video exports: with a limit of 4, four playback and
        /// two export sessions give 4 &lt; 4, so no slot is free. A null session list reports no
        /// room.
        /// </summary>
        public override bool IsFreeSession
        {
            get
            {
                if (sesionsList == null)
                    return false;
                return sesionsList.Where(session => !(session is IVideoExportSession)).Count() < MaxClientsCount;
            }
        }

        /// <summary>
        /// Export sessions are added even when every playback slot is taken; other sessions need a
        /// free slot.
        /// </summary>
        public bool InjectExternalSession(IServerSession session)
        {
            if (IsFreeSession || session is IVideoExportSession)
            {
                AddSession(session, false);
                return true;
            }
            return false;
        }

        protected override string GetListnerThreadName()
        {
            return "Quasaren PlaybackServer Listner";
        }

        protected override string GetCleanThreadName()
        {
            return "Quasaren PlaybackServer Cleaner";
        }

        public override string ServerType
        {
            get { return StaticTexts.text_playback; }
        }

        public new QuasarenPlaybackServerConfigure Configure
        {
            get { return base.Configure as QuasarenPlaybackServerConfigure; }
            set { base.Configure = value; }
        }

        /// <summary>
        /// Read from the firewall configuration on each access, so a changed stream limit applies
        /// at the next capacity check.
        /// </summary>
        protected override int MaxClientsCount
        {
            get { return Firewall.Firewall.Instance.Config.MaxPlaybackStreams; }
        }

        protected override bool WaitForIndentifyUser()
        {
            return true;
        }
        /// <summary>
        /// Each connection gets its own new RecivePlayback, paired with a PlaybackSession that uses
        /// JSON serialization.
        /// </summary>
        protected override IServerSession CreateSession(TcpClient client)
        {
            var rp = new RecivePlayback();
            var rs = new PlaybackSession(client, rp, SerializationMethod.Json);
            DeveloperMenager.Log(string.Format("> New Playback Session: {0}", rs));
            return rs;
        }

        #region Texts

        string text_RunningPlaybackServer = "Quasaren Playback server";
        string text_PlaybackServerNoRunning = "Quasaren playback server auto run.";
        string text_StopingPlaybackServer = "Stoping Quasaren Playback server";

        #endregion
        #region IInit Members

        /// <summary>
        /// Loads the configuration before deciding, so AutoRun reflects the saved settings; cmd may
        /// be null, and then no text is reported. Always returns an empty string.
        /// </summary>
        public string OpenInit(ICmd cmd)
        {
            if (cmd != null)
                cmd.AddText(text_RunningPlaybackServer, WarningsCode.Start, this);
            LoadConfig();
            if (Configure.AutoRun) Open();
            else 
                if (cmd != null)
                cmd.AddText(text_PlaybackServerNoRunning, WarningsCode.StartNoStart, this);
            return "";
        }

        /// <summary>
        /// Stops the server before saving its configuration.
        /// </summary>
        public string CloseInit(ICmd cmd)
        {
            if (cmd != null)
                cmd.AddText(text_StopingPlaybackServer, WarningsCode.Start, this);
            Close();
            SaveConfig();
            return "";
        }

        #endregion

        #region IPlayBackServer Members

        void IPlayBackServer.Open()
        {
            Open();
        }

        void IPlayBackServer.Close()
        {
            Close();
        }

        /// <summary>
        /// Ignores path and saves through SaveConfig; LoadConfigure likewise ignores path when
        /// loading.
        /// </summary>
        void IPlayBackServer.SaveConfigure(string path)
        {
            SaveConfig();
        }

        void IPlayBackServer.LoadConfigure(string path)
        {
            LoadConfig();
        }

        bool IPlayBackServer.AddAddressToAllowList(string address)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool IPlayBackServer.AddAddressToDenyList(string address)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// New default settings, which carry port 557 from the configure constructor.
        /// </summary>
        protected override ServerConfigure GetDefaultConfig()
        {
            return new QuasarenPlaybackServerConfigure();
        }

        #endregion


    }

}
