/*
 * Common server base: session list, running state, connection count, configuration, a free-session
 * flag, queue length, a firewall rules refresh, and saving and loading the configuration, both of
 * which report success.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Net;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces
{
    public interface IServer
    {
        System.Collections.Generic.List<IServerSession> GetSessionList();

        bool IsServerRunning();
        int GetAcctuallyConnectionCount();

        ServerConfigure Configure { get; }

        bool IsFreeSession { get; }

        int InQueue { get; }
        void UpdateFirewallRules();

        bool SaveConfig();

        bool LoadConfig();
    }
}
