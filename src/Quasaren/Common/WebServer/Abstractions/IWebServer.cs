using System;
using System.Threading.Tasks;

namespace Quasaren.Common.WebServer.Abstractions;

/// <summary>
/// The web application server: started, stopped and restarted from the program start-up and
/// from its settings page, which follows ServerStateChanged (true while it runs).
/// </summary>
public interface IWebServer
{
    bool AppIsRunning { get; }
    event EventHandler<bool> ServerStateChanged;
    Task Run();
    Task Stop();
    Task Restart();
}
