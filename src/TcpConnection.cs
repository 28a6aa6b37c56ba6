using System.Net;
using System.Net.Sockets;

internal class TcpConnection
{
	private readonly IPAddress _ipAddress;
	private readonly int _port;
	private readonly int _readTimeout;
	private readonly int _writeTimeout;
	private readonly int _connectTimeout;
	private readonly object _sync;

	public TcpConnection(IPAddress ipAddress, int port, int readTimeout = 5000, int writeTimeout = 5000, int connectTimeout = 5000)
	{
		_ipAddress = ipAddress;
		_port = port;
		_readTimeout = readTimeout;
		_writeTimeout = writeTimeout;
		_connectTimeout = connectTimeout;
		_sync = new object();
	}

	public TcpClient TcpClient { get; private set; }

	public NetworkStream NetworkStream { get; private set; }

	public IPAddress IPAddress => _ipAddress;

	public int Port => _port;

	public bool IsConnected => TcpClient?.Connected ?? false;

	public bool Connect()
	{
		lock (_sync)
		{
			// Repeated calls reuse an open connection under the lock instead of creating another
			// client.
			if (IsConnected)
				return true;
			TcpClient = new TcpClient();
			// Waits at most connectTimeout milliseconds; on timeout the new TcpClient is closed,
			// so a late connect cannot report connected, and false is returned.
			if (TcpClient.ConnectAsync(_ipAddress, _port).Wait(_connectTimeout))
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
	}

	public void Disconnect()
	{
		lock (_sync)
		{
			// The stream is closed before the client that owns the socket; both are cleared so
			// IsConnected becomes false.
			NetworkStream?.Close();
			NetworkStream = null;
			TcpClient?.Close();
			TcpClient = null;
		}
	}
}
