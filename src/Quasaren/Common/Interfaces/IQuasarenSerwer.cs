/*
 * Main network server on top of IServer: it opens and closes, filters addresses, sends events
 * along with Pos, text, analytics, thermal, action counter and IO updates, and creates live and
 * playback sources for a stream. Its eight Send calls match those of IServerSession one for one.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Vss.Logs;
using Quasaren.Vss.Server;
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IQuasarenSerwer : IServer
    {
        ServerInfo Info { get; set; }
        void Open();
        void Close();
        bool AddAddressToAllowList(String address);
        bool AddAddressToDenyList(String address);
        void SendEvent(CurrentLog cl);
        void SendPosUpdate();
        void SendPosTextUpdate(object o);
        void SendAnalyticsUpdate(object o);
        void SendThermalUpdate(object o);
        void SendActionCountersListUpdate(object o);
        void SendActionCountersValueUpdate(object o);

        void SendIOStateChange(DIO dIO);

        /// <summary>
        /// A live source takes a keepAlive flag, while a playback source takes a path id instead.
        /// </summary>
        ILiveSource CreateLiveSource(ILiveStream cam, bool keepAlive);
        IPlaybackSource CreatePlaybackSource(ILiveStream cam, string pathId);
    }
}
