/*
 * Web server control: start, stop, status, getting and setting the port, an Autorun flag and
 * saving configuration, which reports success.
 */
using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces
{
    public interface IHttpServer
    {
        void Start();
        void Stop();
        ServerState GetServerStatus();
        int GetPort();
        void SetPort(int num);
        bool Autorun { get; set; }
        bool SaveConfiguration();
    }
}
