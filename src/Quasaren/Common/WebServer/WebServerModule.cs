/*
 * Startup and shutdown hook for the web server. OpenInit runs the IWebServer unless in client
 * mode, and CloseInit stops it. Both use thread-pool tasks that are not awaited, so they return
 * before the server finishes.
 */
using System.Threading.Tasks;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.WebServer.Abstractions;

namespace Quasaren.Common.WebServer
{
    public class WebServerModule : IInit
    {
        public string CloseInit(ICmd cmd) // wyłączanie programu
        {
            cmd?.AddText("Closing web server", WarningsCode.OK, null);
            Task.Run(() => Root.ServiceLocator.GetService<IWebServer>().Stop());
            return "";
        }

        public string OpenInit(ICmd cmd) // włączanie programu
        {
            cmd?.AddText("Initializing web server", WarningsCode.OK, null);
            if(!Root.IsClientMode) Task.Run(() => Root.ServiceLocator.GetService<IWebServer>().Run());
            return "";
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Restart()
        {
        }
    }
}
