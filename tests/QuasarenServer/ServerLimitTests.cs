using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;
using Quasaren.Vss.Logs;
using Xunit;

namespace Quasaren.Tests.QuasarenServer
{
    /// <summary>
    /// The servers' base (Server) keeps the sessions within the connections limit; exports are
    /// left out of the count.
    /// </summary>
    public class ServerLimitTests
    {
        class Session : IServerSession
        {
            public bool Closed;
            public DateTime LastRecivingFrame => DateTime.Now;
            public bool IsDead => Closed;
            public DateTime ConnectionStamp => DateTime.Now;
            public TcpClient TcpClient => null;
            public long SendTotal => 0;
            public long ReciveTotal => 0;
            public void CloseSession() { Closed = true; }
            public void SendEvent(CurrentLog log) { }
            public void SendPosUpdate() { }
            public void SendActionCountersListUpdate(object o) { }
            public void SendPosTextUpdate(object o) { }
            public void SendAnalyticsUpdate(object o) { }
            public void SendThermalUpdate(object o) { }
            public void SendActionCountersValueUpdate(object o) { }
            public void SendIOStateChange(DIO io) { }
            public User User => null;
            public string ClientType => "";
        }

        class Export : Session, IVideoExportSession { }

        class LimitedServer : Quasaren.Net.Server.Server
        {
            public override string ServerType => "Test";
            protected override Quasaren.Common.Base.Net.ServerConfigure GetDefaultConfig() => new Quasaren.Common.Base.Net.ServerConfigure();
            protected override int MaxClientsCount => 1;
            public List<IServerSession> Sessions => sesionsList;
            public void Add(IServerSession s) => AddSession(s, false);
            public void Trim() => RemoveLowestPrioritySessions();
        }

        // Limit 1, two clients and one export: the later client goes, the first client and the
        // export stay.
        [Fact]
        public void OverTheLimitOnlyTheExtraClientsAreClosedBesideAnExport()
        {
            var server = new LimitedServer();
            Session first = new Session(), second = new Session();
            Export export = new Export();
            server.Add(first);
            server.Add(export);
            server.Add(second);

            server.Trim();

            Assert.False(first.Closed);
            Assert.True(second.Closed);
            Assert.False(export.Closed);
            Assert.Equal(new IServerSession[] { first, export }, server.Sessions);
        }
    }
}
