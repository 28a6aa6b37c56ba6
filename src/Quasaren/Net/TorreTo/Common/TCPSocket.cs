using System;
using System.Net;
using System.Net.Sockets;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// The TCP connection of an RTSP session, bound to a local end point. Receive never blocks:
    /// it takes what has arrived, so the session loop can poll it.
    /// </summary>
    public class TCPSocket : IDisposable
    {
        private readonly Socket socket;

        public TCPSocket(IPEndPoint localEndpoint)
        {
            socket = new Socket(localEndpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            socket.Bind(localEndpoint);
        }

        public bool IsConnected
        {
            get { return socket.Connected; }
        }

        public int Available
        {
            get { return socket.Connected ? socket.Available : 0; }
        }

        public int LocalPort
        {
            get { return (socket.LocalEndPoint as IPEndPoint)?.Port ?? 0; }
        }

        public int RemotePort
        {
            get { return socket.Connected ? (socket.RemoteEndPoint as IPEndPoint)?.Port ?? 0 : 0; }
        }

        /// <summary>
        /// False when the peer cannot be reached.
        /// </summary>
        public bool Connect(IPEndPoint remoteEndpoint)
        {
            try
            {
                socket.Connect(remoteEndpoint);
                return socket.Connected;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the bytes that have arrived into buffer from offset on, as many as fit. Returns
        /// their number, 0 when none are waiting, -1 when the connection has failed.
        /// </summary>
        public int Receive(byte[] buffer, int offset)
        {
            try
            {
                int count = Math.Min(socket.Available, buffer.Length - offset);
                if (count <= 0)
                    return 0;
                return socket.Receive(buffer, offset, count, SocketFlags.None);
            }
            catch (SocketException)
            {
                return -1;
            }
            catch (ObjectDisposedException)
            {
                return -1;
            }
        }

        public int Send(byte[] data)
        {
            return socket.Send(data);
        }

        public void Close()
        {
            try
            {
                if (socket.Connected)
                    socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            socket.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
