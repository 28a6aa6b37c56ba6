/*
 * Runs the Quasaren server on the inherited listener and adds a discovery service that advertises
 * it. It also creates one session per accepted TCP client, broadcasts updates to every open
 * session, and builds live and playback sources for cameras. OpenInit loads the configuration and
 * opens the server only when AutoRun is set. CloseInit closes the server and then saves the
 * configuration. Open rebuilds the discovery match before starting the listener and, unless
 * discovery is disabled, the discovery service. Each Send method walks the inherited session list
 * by index. Some of these methods let a session's exception reach the caller, while others catch
 * it.
 */
using System;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine.Configure;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Interfaces;
using System.Net;
using System.Net.Sockets;
using Quasaren.Net.WsDiscovery.Client.Messages;
using Quasaren.Net.WsDiscovery.Server;
using System.Net.NetworkInformation;
using DorteZa.Interface;
using DorteZa;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Vss.Server;
using Quasaren.Common.Base.DIO;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Devices;
using Quasaren.Vss.Logs;
using Quasaren.Common.Base.DataStream;
using Quasaren.Vss.Devices;

namespace Quasaren.Net.QuasarenServer.QuasarenServer_Engine
{
    public class QuasarenServer : Server.Server, IInit, IQuasarenSerwer, ILiveSourceProvider, ILiveStreamProvider, IPlaybackSourceProvider
    {
        /// <summary>
        /// Created in the constructor but not opened there. Open refreshes its match and starts it,
        /// and Close shuts it if it is not null.
        /// </summary>
        DeviceDiscoveryServer discoveryService = null;

        /// <summary>
        /// Excluded from serialization. The Info getter creates a new instance whenever the field
        /// is null.
        /// </summary>
        [NonSerialized]
        ServerInfo info;

        static ProbeMatch QuasarenMatch
        {
            get
            {
                return new ProbeMatch
                {
                    Types = "dn:NetworkVideoTransmitter",
                    Scopes = "onvif://www.onvif.org/type/video_encoder onvif://www.onvif.org/type/audio_encoder " +
                        "onvif://www.onvif.org/hardware/QuasarenServer onvif://www.onvif.org/name/Calsavex" +
                        ServerInfo,
                    XAddr = "http://" + (NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up)
                        .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address)
                        .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a)) ?? IPAddress.Loopback) + "/onvif/device_service",
                    MetadataVersion = "1"
                };
            }
        }

        static string ServerInfo
        {
            get
            {
                // The leading space keeps this text a separate token when appended right after the
                // name scope.
                return " QuasarenVssConfiguration:" + Quasaren.Common.Root.GetQuasarenServerConfig();
            }
        }

        public DeviceDiscoveryServer DiscoveryService { get => discoveryService; set => discoveryService = value; }

        /// <summary>
        /// Status texts written through ICmd by OpenInit and CloseInit.
        /// </summary>
        string text_RunningRtspServer = "Quasaren RTSP server";
        string text_RtspServerNoRunning = "Quasaren server auto run.";
        string text_StopingRtspServer = "Stoping Quasaren server";

        public QuasarenServer()
            : base()
        {
            // Created here so that Close can reach it even if Open never ran.
            discoveryService = new DeviceDiscoveryServer(QuasarenMatch);

        }

        /// <summary>
        /// Hides the base property with a typed view. GetDefaultConfig supplies a
        /// QuasarenServerConfigure, and any other ServerConfigure assigned through the base would
        /// make this cast throw.
        /// </summary>
        public new QuasarenServerConfigure Configure { get => (QuasarenServerConfigure)base.Configure; set => base.Configure = value; }
     
        /// <summary>
        /// An exception from opening the listener or discovery is written to the exception log;
        /// a listener that can't take its port logs that from its own thread.
        /// </summary>
        public override void Open()
        {
            try
            {
                // Refreshed on every open, so a changed address or configuration is advertised
                // after a reopen.
                discoveryService.DeviceMatch = QuasarenMatch;
                // If the listener throws here, the catch skips discovery entirely, so discovery
                // never runs without the listener.
                base.Open();

                if (!Configure.DisableDiscovery)
                    discoveryService.Open();
            }
            catch (Exception e)
            {
                Quasaren.Common.Root.LogException("QuasarenServer:Open: " + e.ToString());
            }
        }

        public override void Close()
        {
            // The listener closes first. The null check covers a discovery service cleared through
            // the public setter.
            base.Close();

            if (discoveryService != null)
                discoveryService.Close();
        }


        #region Info

        public ServerInfo Info
        {
            get
            {
                if (info == null)
                    info = new ServerInfo();

                return info;
            }
            // Assigning null leaves the field null until the next read creates a new ServerInfo.
            set
            {
                if (info == null)
                    info = new ServerInfo();

                info = value;
            }
        }

        #endregion

        public override string ServerType
        {
            get
            {
                return "QUASAREN";
            }
        }
        

        protected override string GetListnerThreadName()
        {
            return "Quasaren Server Listner";
        }

        protected override string GetCleanThreadName()
        {
            return "Quasaren Server Cleaner";
        }

        protected override IServerSession CreateSession(TcpClient client)
        {
            // The provider and the session reference each other. The session receives the provider
            // in its constructor, and the provider gets the session through SetSession before Run
            // starts it.
            var deviceProvier = new ReciveElement();
            var session = new QuasarenServerSession(client, deviceProvier);

            deviceProvier.SetSession(session);
            session.Run();

            return session;
        }

        #region IINIT

        public string OpenInit(ICmd cmd)
        {
            if(cmd != null)
                cmd.AddText(text_RunningRtspServer, WarningsCode.None, this);

            // Loading comes before the AutoRun check, so the saved setting decides whether the
            // server opens.
            LoadConfig();

            if (Configure.AutoRun)
                Open();
            else
                if (cmd != null)
                    cmd.AddText(text_RtspServerNoRunning, WarningsCode.Warning, this);


            return "";
        }

        public string CloseInit(ICmd cmd)
        {

            if(cmd != null)
                cmd.AddText(text_StopingRtspServer, WarningsCode.None, this);
            // Closing comes before saving, so the saved configuration is the one the server
            // stopped with.
            Close();
            SaveConfig();

            return "";
        }

        #endregion

        #region IQuasarenSerwer

        public void SendEvent(CurrentLog cl)
        {
            // Sessions are reached by index, and Count is read again on each step. There is no
            // catch here, so an exception from one session stops the broadcast and reaches the
            // caller.
            if (sesionsList == null)
                return;

            for (int i = 0; i < sesionsList.Count; i++)
                if (i < sesionsList.Count)
                    sesionsList[i].SendEvent(cl);

        }

        public void SendPosUpdate()
        {
            if (sesionsList == null)
                return;

            for (int i = 0; i < sesionsList.Count; i++)
                if (i < sesionsList.Count)
                    sesionsList[i].SendPosUpdate();
        }

        public void SendPosTextUpdate(object o)
        {
            // A failure in any session skips the remaining sessions and is only written as "error"
            // to the console.
            try
            {
                if (sesionsList == null)
                    return;

                for (int i = 0; i < sesionsList.Count; i++)
                    if (i < sesionsList.Count)
                    {
                        sesionsList[i].SendPosTextUpdate(o);
                        Console.WriteLine("send  " + i.ToString());

                    }
            }
            catch (Exception)
            {
                Console.WriteLine("error");
            }
        }

        public void SendActionCountersListUpdate(object o)
        {
            // Unlike the value update below, an exception here reaches the caller.
            if (sesionsList == null)
                return;

            for (int i = 0; i < sesionsList.Count; i++)
                if (i < sesionsList.Count)
                    sesionsList[i].SendActionCountersListUpdate(o);
        }

        public void SendActionCountersValueUpdate(object o)
        {
            try
            {
                if (sesionsList == null)
                    return;

                for (int i = 0; i < sesionsList.Count; i++)
                    if (i < sesionsList.Count)
                    {
                        sesionsList[i].SendActionCountersValueUpdate(o);
                        Console.WriteLine("send  " + i.ToString());
                    }
            }
            catch (Exception)
            {
                Console.WriteLine("error");
            }
        }

        public void SendAnalyticsUpdate(object o)
        {
            // Exceptions are discarded without any output, and sessions after the failing one get
            // nothing.
            try
            {
                if (sesionsList == null)
                    return;




                for (int i = 0; i < sesionsList.Count; i++)
                    if (i < sesionsList.Count)
                    {
                        sesionsList[i].SendAnalyticsUpdate(o);
                    }
            }
            catch (Exception)
            {
            }
        }


        public void SendThermalUpdate(object o)
        {
            // Same handling as the analytics broadcast: a failing session silently ends the loop.
            try
            {
                if (sesionsList == null)
                    return;




                for (int i = 0; i < sesionsList.Count; i++)
                    if (i < sesionsList.Count)
                    {
                        sesionsList[i].SendThermalUpdate(o);
                    }
            }
            catch (Exception)
            {
            }
        }

        public void SendIOStateChange(Quasaren.Common.Base.DIO.DIO io)
        {
            // No catch: a session's exception ends the broadcast and propagates.
            if (sesionsList == null)
                return;

            for (int i = 0; i < sesionsList.Count; i++)
                if (i < sesionsList.Count)
                    sesionsList[i].SendIOStateChange(io);
        }


     

        #endregion

        protected override ServerConfigure GetDefaultConfig()
        {
            // Keeps the typed Configure cast valid when the base falls back to its default
            // configuration.
            return new QuasarenServerConfigure();
        }

        #region ILiveSourceProvider
        /// <summary>
        /// Creates a live (DD) source instance.
        /// For cameras, Main or Preview stream may be used
        /// </summary>
        /// <returns>Live source</returns>
        public ILiveSource CreateLiveSource(ILiveStream cam, bool keepAlive)
        {
            // A null stream gives a null source rather than an exception.
            if (cam != null)
                return new DorteZa.LiveSource(cam, keepAlive, true);
            
            return null;
        }

        /// <summary>
        /// Creates a playback source instance. 
        /// For cameras, Main or Preview stream may be used
        /// </summary>
        /// <returns>Playback source</returns>
        public IPlaybackSource CreatePlaybackSource(ILiveStream cam, string pathId)
        {
            // Only CameraChannel inputs produce a source. Any other stream, or null, returns null.
            var ch = cam as CameraChannel;
            if (ch != null)
            {
                ILiveStream stream = ch;
                // A division stream whose HasRecords is false falls back to its main stream, so
                // playback is built from the main stream's records.
                if (ch.IsDivisionStream && !ch.HasRecords)
                    stream = ch.StreamMain as ILiveStream;

                // The key frame is fetched with the same 5000 argument used in GetLiveStream and
                // handed to the player with the new playback stream.
                var keyFrame = stream.LoadFreshVideoKeyFrame(5000);
                return new PlaybackSourceWithPlayer(stream.CreatePlaybackStream(), pathId, keyFrame, true);
            }
            return null;
        }

        /// <summary>
        /// Gets a live (ND/DD) stream for channel, using specified stream type
        /// </summary>
        /// <param name="channelId">Camera id in core</param>
        /// <param name="usePreviewStream">When player is in multiprevies, than preview streams should be launched</param>
        /// <returns>Live camera stream</returns>
        public ILiveStream GetLiveStream(long channelId, bool usePreviewStream, long operatorId)
        {
            ICamera cam = null;
            IUserManager UserManager = Quasaren.Common.Root.BaseQuasarenRoot?.UserManager;
            User operatorUser = UserManager?.GetUser((int)operatorId);

            // The channel id is narrowed to int before the lookup.
            cam = Quasaren.Common.Root.BaseQuasarenRoot?.Devices.GetCameraById((int)channelId);
            // The division stream is used only when preview is requested and the camera has one.
            // For example, usePreviewStream true with StreamDivision null selects StreamMain.
            if (usePreviewStream && cam.StreamDivision != null)
                cam = cam.StreamDivision as ICamera;
            else
                cam = cam.StreamMain as ICamera;

            // Authorization is checked against the selected substream, not the camera found by id.
            // An unauthorized operator gets null.
            if (operatorUser.OwnerGroup.IsAuthorizedObject(cam))
            {
                (cam as ILiveStream)?.LoadFreshVideoKeyFrame(5000);
                return cam as ILiveStream;
            }
            else
                return null;
        }

        /// <summary>
        /// Gets a value indicating whether the channel has audio stream or not
        /// </summary>
        /// <param name="isPreview">Value indicating whether a check is for Live source</param>
        /// <returns>True when stream has audio, otherwise false</returns>
        public bool HasAudioAvailable(long channelId, bool isPreview)
        {
            // The result defaults to true. It becomes false only when the chosen stream is an RTP
            // media source with RTSPAudioStreamEnable false, so unknown ids and non-camera devices
            // report audio.
            var channel = Quasaren.Common.Root.BaseQuasarenRoot?.Devices.GetById((int)channelId);
            if (channel != null && channel is ICamera)
            {
                var stream = isPreview ? (channel as ICamera).StreamDivision : (channel as ICamera).StreamMain;
                if (stream != null && stream is Quasaren.Net.TorreTo.Rtp.IRtpMediaSource && !(stream as Quasaren.Net.TorreTo.Rtp.IRtpMediaSource).RTSPAudioStreamEnable)
                    return false;
            }

            return true;
        }

        public ILiveSource CreateLiveSource(ILiveStream live)
        {
            // This overload always keeps the live source alive.
            return CreateLiveSource(live, true);
        }

        public IPlaybackSource CreatePlaybackSource(ILiveStream live)
        {
            // A fresh GUID gives every playback source created this way its own path id.
            return CreatePlaybackSource(live, Guid.NewGuid().ToString());
        }

        public bool HasAudioAvailable(long channelId, bool isPreview, long operatorId)
        {
            // The result depends only on the channel and the preview flag. operatorId does not
            // change it.
            return HasAudioAvailable(channelId, isPreview);
        }

        bool IQuasarenSerwer.AddAddressToAllowList(string address)
        {
            // Explicit interface members that forward to the inherited allow and deny lists.
            return base.AddAddressToAllowList(address);
        }

        bool IQuasarenSerwer.AddAddressToDenyList(string address)
        {
            return base.AddAddressToDenyList(address);
        }
        #endregion
    }
}
