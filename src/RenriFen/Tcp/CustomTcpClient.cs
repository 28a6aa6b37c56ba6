/*
 * Wraps a TcpClient with a connect timeout and with send and receive calls that report state
 * through return codes instead of exceptions. Connect starts an asynchronous connect and waits on
 * its handle with the timeout. EndConnect runs when the attempt completes and closes the socket if
 * the wait has already timed out or the connect failed. After Disconnect the wrapper holds no
 * client, so Connected is false and Send and Receive return -1.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace RenriFen.Tcp
{
    public class CustomTcpClient
    {
        private TcpClient? Client;
        /// <summary>
        /// Calls GetStream on each access and yields null when not connected, so every user checks
        /// for null first.
        /// </summary>
        private NetworkStream? Stream
        {
            get
            {
                if (Client == null || Client.Client == null || !Client.Connected) return null;
                return Client.GetStream();
            }
        }
        public bool Connected
        {
            get
            {
                if (Client == null || Client.Client == null) return false;
                return Client.Connected;
            }
        }
        public int AvailableData
        {
            get
            {
                // Number of bytes readable without blocking, or 0 when there is no connection.
                if ((Client == null || !Client.Connected)) return 0;
                return Client.Available;
            }
        }
        public ushort LocalPort
        {
            get
            {
                if (Client == null || Client.Client == null || Client.Client.LocalEndPoint == null) return 0;
                if(Client.Client.LocalEndPoint is IPEndPoint localEndPoint) return (ushort)localEndPoint.Port;
                return 0;
            }
        }

        public int ReceivedBufferSize
        {
            get { return Client!.ReceiveBufferSize; }
        }

        private object lockObject = new object();

        public CustomTcpClient()
        {
            Client = new TcpClient();
        }

        public bool Connect(string remoteAddress, int port, int timeout)
        {
            // Success starts true so that a callback finishing before the wait returns keeps the
            // connection. A timeout sets it to false, and EndConnect then closes a connection that
            // completes afterwards.
            var state = new State() { TcpClient = Client!, Success = true };
            // The lock stops two Connect calls from overlapping on the single TcpClient.
            lock (lockObject)
            {
                // IPAddress.Parse throws FormatException for text that is not a literal IP
                // address; host names are not resolved here.
                var result = Client!.BeginConnect(IPAddress.Parse(remoteAddress), port, EndConnect, state);
                state.Success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(timeout));
            }
            if (!state.Success || !Connected) return false;
            return true;
        }

        private void EndConnect(IAsyncResult result)
        {
            State state = (State)result.AsyncState!;
            TcpClient client = state.TcpClient;
            if (client == null || client.Client == null) return;

            // EndConnect throws on a refused or failed connect. The exception is swallowed because
            // the Connected check that follows handles failure by closing the socket.
            try
            {
                client.EndConnect(result);
            }
            catch (Exception)
            {
            }
            // Если подключение прошло успешно, то просто выходим
            if (state.Success && client != null && client.Client != null && client.Connected) return;

            // Если подключиться не удалось - закроем сокет
            client.Close();
        }

        public void Disconnect()
        {
            if (Client != null && Client.Client != null)
            {
                Client.Client.Close();
                Client.Close();
                Client = null;
            }
        }
        public int Send(byte[] data)
        {
            // Returns -1 without a connection and 0 when the stream cannot be written. Otherwise
            // it returns the full length, because Write either writes every byte or throws.
            if (Client == null || Client.Client == null || !Client.Connected || Stream == null) return -1;
            if (!Stream.CanWrite) return 0;
            Stream.Write(data, 0, data.Length);
            return data.Length;
        }

        public int Receive(byte[] buffer)
        {
            if (Client == null || Client.Client == null || !Client.Connected || Stream == null) return -1;
            if (!Stream.CanRead) return 0;
            // Returns -1 without a connection and 0 when the stream cannot be read. Otherwise it
            // returns the count read, which can be less than buffer.Length; Read blocks until data
            // arrives and returns 0 once the remote side has closed.
            return Stream.Read(buffer, 0, buffer.Length);
        }

        private class State
        {
            public TcpClient TcpClient { get; set; }
            public bool Success { get; set; }
        }
    }
}
