/*
 * Tracks web client sessions by token: registers them with IP, port and UAParser ClientInfo, looks
 * them up and refreshes them, removes them by token, id or predicate, checks expiry and free
 * slots, and raises SessionsChanged and SessionsRemoved, with EmitChanges to raise notification on
 * demand.
 */
using UAParser;

namespace Quasaren.Common.WebServer.Abstractions.Sessions;

public interface IWebAppSessionManager
{
    HashSet<IWebClientSession> GetSessions();
    IWebClientSession GetSession(string token);
    void Register(string token, string ip, int port, ClientInfo clientInfo);
    void Remove(string token);
    void Remove(long id);
    void RemoveAll(Predicate<IWebClientSession> predicate);
    bool IsSessionExpired(string token);
    bool HasAvailableSlots();
    void RefreshToken(string token);
    event EventHandler<HashSet<IWebClientSession>> SessionsChanged;
    event EventHandler<IEnumerable<IWebClientSession>> SessionsRemoved;
    void EmitChanges();
}
