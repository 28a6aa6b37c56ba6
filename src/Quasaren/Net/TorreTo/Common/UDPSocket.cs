using System;
using System.Net;
using System.Net.Sockets;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// A UDP socket bound to a local end point, for sessions that send their messages as datagrams.
    /// </summary>
    public class UDPSocket : IDisposable
    {
        private readonly Socket socket;

        public UDPSocket(IPEndPoint localEndpoint)
        {
            socket = new Socket(localEndpoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(localEndpoint);
        }

        public int Send(byte[] data, EndPoint remoteEndpoint)
        {
            return socket.SendTo(data, remoteEndpoint);
        }

        public void Close()
        {
            socket.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
