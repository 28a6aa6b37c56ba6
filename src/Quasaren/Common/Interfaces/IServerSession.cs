/*
 * One client connection on a server: its TcpClient, connection and last-receive stamps, send and
 * receive totals, user, client type, a dead flag and closing. Its Send calls match those of
 * IQuasarenSerwer, and IVideoSession extends it with a camera, a path and a frame count.
 */
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Vss.Logs;
using System;
using System.Net.Sockets;

namespace Quasaren.Common.Interfaces
{
    public interface IServerSession
    {
        DateTime LastRecivingFrame { get; }
        bool IsDead { get; }
        DateTime ConnectionStamp { get; }
        TcpClient TcpClient { get; }
        long SendTotal { get; }
        long ReciveTotal { get; }
        void CloseSession();
        void SendEvent(CurrentLog log);
        void SendPosUpdate();
        void SendActionCountersListUpdate(object o);
        void SendPosTextUpdate(object o);
        void SendAnalyticsUpdate(object o);
        void SendThermalUpdate(object o);
        void SendActionCountersValueUpdate(object o);
        void SendIOStateChange(DIO io);

        User User { get; }
        String ClientType { get; }
        
    }
}
