/*
 * An IP-addressed device with web access data, plus connect, disconnect and connection state.
 */
using Quasaren.Common.Base;
using Quasaren.Vss.Interfaces;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IVssDeviceIP : IVssDevice, IIdentity, IWebAddress
    {
        AddressIP Address { get; }

        bool Connect();
        bool Disconnect();

        bool IsConnected { get; }
    }
}
