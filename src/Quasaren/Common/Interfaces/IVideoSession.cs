/*
 * A server session tied to a camera and a path, counting frames sent, on top of IServerSession.
 */
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Logs;
using System.Net.Sockets;

namespace Quasaren.Common.Interfaces
{
    public interface IVideoSession:IServerSession
    {

        ICamera Camera { get; }
        string Path { get; }
        int FramesSent { get; }
    }
}
