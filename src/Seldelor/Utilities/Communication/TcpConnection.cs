using System;
using System.Net;
using System.Net.Sockets;
using Seldelor.Utilities.Logger;

namespace Seldelor.Utilities.Communication
{
	public class TcpConnection
	{
		private readonly IPAddress _ipAddress;
		private readonly int _port;
		private readonly int _readTimeout;
		private readonly int _writeTimeout;
		private readonly int _connectTimeout;
		private readonly IItemsLogger _itemsLogger;

		public TcpConnection(IPAddress ipAddress, int port, IItemsLogger itemsLogger, int readTimeout = 5000, int writeTimeout = 5000, int connectTimeout = 5000)
		{
			_ipAddress = ipAddress;
			_port = port;
			_readTimeout = readTimeout;
			_writeTimeout = writeTimeout;
			_connectTimeout = connectTimeout;
			_itemsLogger = itemsLogger;

			TcpClient = new TcpClient();
		}

		public TcpClient TcpClient { get; set; }
		public NetworkStream NetworkStream { get; private set; }

		public IPAddress IPAddress => _ipAddress;
		public int Port => _port;

		/// <summary>
		/// Reading this property can open a connection when the client has no socket.
		/// </summary>
		public bool IsConnected
		{
			get
			{
                if (TcpClient.Client == null)
                {
					return Connect();
                }

				return TcpClient.Connected;
			}
		}

		public bool Connect()
		{
			// A new client is created each attempt, since a closed TcpClient cannot reconnect.
			TcpClient = new TcpClient();

			// Waits at most the connect timeout; a connect still pending afterward is abandoned
			// and false is returned.
			var connectTask = TcpClient.ConnectAsync( _ipAddress, _port);
			bool completed;
			try
			{
				completed = connectTask.Wait(_connectTimeout);
			}
			catch (AggregateException)
			{
				completed = false;
			}

			if (completed)
			{
				TcpClient.ReceiveTimeout = _readTimeout;
				TcpClient.SendTimeout = _writeTimeout;

				NetworkStream = TcpClient.GetStream();
                NetworkStream.ReadTimeout = _readTimeout;
                NetworkStream.WriteTimeout = _writeTimeout;
				return true;
			}

			TcpClient.Close();
			return false;
		}

		public void Disconnect()
		{
			// After Close the Client socket is null, so the next IsConnected call reconnects.
			TcpClient.Close();
		}

		public bool Write(byte[] data)
		{
			if (IsConnected && NetworkStream.CanWrite)
			{
				NetworkStream.Write(data, 0, data.Length);
				return true;
			}

			return false;
		}

		public ReadResult Read()
		{
			if (IsConnected && NetworkStream.CanRead)
			{
				// At most 2048 bytes are returned per call; longer messages need several reads.
				var maxSize = 2048;
				var bufferRcv = new Byte[maxSize];

				Int32 readDataSize = NetworkStream.Read( bufferRcv, 0, maxSize);

                // A read of zero bytes means the peer closed the stream and is reported as
                // invalid.
                if (readDataSize > 0)
                {
					// Trims the buffer so Result holds only the bytes actually received.
					Array.Resize( ref bufferRcv, readDataSize );
					return new ReadResult(true, bufferRcv);
                }
			}

			return new ReadResult(false, new byte[0]);
		}
	}
}
