using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Native
{
    /// <summary>
    /// Winsock's IPv4 socket address (family, port, address bytes), whose bytes the encrypted login
    /// carries as the client's address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct sockaddr_in
    {
        public short sin_family;
        public ushort sin_port;
        public in_addr sin_addr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct in_addr
    {
        public in_addr_S_un S_un;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct in_addr_S_un
    {
        public in_addr_S_un_b S_un_b;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct in_addr_S_un_b
    {
        public byte s_b1;
        public byte s_b2;
        public byte s_b3;
        public byte s_b4;
    }
}
