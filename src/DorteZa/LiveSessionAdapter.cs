using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;
using Quasaren.Net.TorreTo.Rtp;
using System.Net.Sockets;
using static Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenDeviceSession;

namespace DorteZa
{
    public class LiveSessionAdapter : VideoSessionAdapter<LiveSource>
    {
        public LiveSessionAdapter(LiveSource ps, QuasarenDeviceSession owner) : base(ps, owner) { }

        /// <summary>
        /// Closing this adapter closes only the live source; QuasarenDeviceSession drops the source
        /// from its table when it sees it closed.
        /// </summary>
        public override void CloseSession()
        {
            Session.Close();
        }
    }
}
