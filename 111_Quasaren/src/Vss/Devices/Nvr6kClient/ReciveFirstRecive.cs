using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
    /// <summary>
    /// The recorder's first packet on a new connection, sent before the login: a data head marked
    /// "head" and the device description (NETDEVICE_TYPE_INFO_FIRST), which tells among others
    /// whether the login is encrypted.
    /// </summary>
    internal class ReciveFirstRecive
    {
        public const int TIMEOUT = 5000;

        public NETDEVICE_TYPE_INFO_FIRST devInfo;

        public bool first_login(NetworkStream stream)
        {
            TVT_NET_DATA_HEAD head;
            if (!MessageResponse.ReadFromStream(stream, out head, TIMEOUT))
                return false;
            if (head.debugHead == null || Encoding.ASCII.GetString(head.debugHead) != "head")
                return false;
            byte[] data = new byte[head.dataLen];
            if (!MessageResponse.ReadData(stream, data, 0, data.Length, TIMEOUT))
                return false;
            if (data.Length < Marshal.SizeOf(typeof(NETDEVICE_TYPE_INFO_FIRST)))
                return false;
            devInfo = Utils.ByteArrayToStruct<NETDEVICE_TYPE_INFO_FIRST>(data);
            return true;
        }
    }
}
