/*
 * Exposes a PlaybackSource as a playback session owned by a device session. The login comes from
 * the owner's user and the last start stamp from the source's last video time. Closing the session
 * closes the source first, then tells the owner which path closed.
 */
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Interface;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DorteZa
{
    public class PlaybackSessionAdapter : VideoSessionAdapter<PlaybackSource>, IPlaybackSession
    {
        public bool IsLogged { get; } = true;
        public PlaybackSessionAdapter(PlaybackSource ps, QuasarenDeviceSession owner) : base(ps, owner)
        {
        }
        public string Login { get => Owner.User.Name; }
        public DateTime LastSetStartStamp { get => Session.TimeLastVideo; }
        public override void CloseSession()
        {
            Session.Close();
            Owner.SendPlaybackClosed(Session.PathId);
        }
        public bool SendCommand(Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command.Command cmd) { return true; }
        public bool SendSourceData(byte[] data) { return true; }

    }
}
