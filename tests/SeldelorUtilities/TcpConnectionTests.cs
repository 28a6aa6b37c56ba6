using System.Net;
using System.Net.Sockets;
using Seldelor.Utilities.Communication;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class TcpConnectionTests
    {
        // A device that is down refuses the connection: Connect answers false, as it does on a timeout.
        [Fact]
        public void ConnectToAPortNobodyListensOnReturnsFalse()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var connection = new TcpConnection(IPAddress.Loopback, port, null, connectTimeout: 2000);

            Assert.False(connection.Connect());
        }
    }
}
