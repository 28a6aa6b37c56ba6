using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
    /// <summary>
    /// The recorder's first packet on a new connection, sent before the login: the device
    /// description (NETDEVICE_TYPE_INFO_FIRST), whose first bytes mark it as the device head (the
    /// worker thread skips such a packet the same way), and which tells among others whether the
    /// login is encrypted.
    /// </summary>
    internal class ReciveFirstRecive
    {
        public const int TIMEOUT = 5000;

        public NETDEVICE_TYPE_INFO_FIRST devInfo;

        public bool first_login(NetworkStream stream)
        {
            byte[] data = new byte[Marshal.SizeOf(typeof(NETDEVICE_TYPE_INFO_FIRST))];
            if (!MessageResponse.ReadData(stream, data, 0, data.Length, TIMEOUT))
                return false;
            if (!Encoding.ASCII.GetString(data, 0, 4).Contains("hea"))
                return false;
            devInfo = Utils.ByteArrayToStruct<NETDEVICE_TYPE_INFO_FIRST>(data);
            return true;
        }
    }
}
