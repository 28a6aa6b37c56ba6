/*
 * One web client session: token, IP, port, user name, id, OS, user agent and last activity time,
 * with Refresh and Invalidate operations and an IsInvalidated flag.
 */
namespace Quasaren.Common.WebServer.Abstractions.Sessions;

public interface IWebClientSession
{
    void Refresh();

    bool IsInvalidated { get; }
    void Invalidate();
    string Token { get; }
    string Ip { get; }
    int Port { get; }
    string UserName { get; }
    long Id { get; }
    DateTime LastActivity { get; }
    string OS { get; }
    string UserAgent { get; }
}
