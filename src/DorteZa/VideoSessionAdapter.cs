using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;
using Quasaren.Vss.Logs;
using System;
using System.Net.Sockets;

namespace DorteZa
{
    /// <summary>
    /// Shows a stream source that a QuasarenDeviceSession serves as a session of another server
    /// (RTSP for live, playback for recordings), so that server counts it against its limits and
    /// closes it when it ends. Traffic and the user come from the owning session; updates meant for
    /// the client are not sent through here, since the owning session gets them itself.
    /// </summary>
    public abstract class VideoSessionAdapter<T> : IVideoSession where T : StreamSource
    {
        protected VideoSessionAdapter(T session, QuasarenDeviceSession owner)
        {
            Session = session;
            Owner = owner;
        }

        public T Session { get; }

        public QuasarenDeviceSession Owner { get; }

        public abstract void CloseSession();

        public ICamera Camera => Session.Camera;

        public string Path => Session.PathId;

        public int FramesSent => Session.FrameCounter;

        public DateTime LastRecivingFrame => Owner.LastRecivingFrame;

        public bool IsDead => Session.IsClosed || Owner.IsDead;

        public DateTime ConnectionStamp => Owner.ConnectionStamp;

        public TcpClient TcpClient => Owner.TcpClient;

        public long SendTotal => Owner.SendTotal;

        public long ReciveTotal => Owner.ReciveTotal;

        public User User => Owner.User;

        public string ClientType => Owner.ClientType;

        public void SendEvent(CurrentLog log) { }

        public void SendPosUpdate() { }

        public void SendActionCountersListUpdate(object o) { }

        public void SendPosTextUpdate(object o) { }

        public void SendAnalyticsUpdate(object o) { }

        public void SendThermalUpdate(object o) { }

        public void SendActionCountersValueUpdate(object o) { }

        public void SendIOStateChange(DIO io) { }
    }
}
