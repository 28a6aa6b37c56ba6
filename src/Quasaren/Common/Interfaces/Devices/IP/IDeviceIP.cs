/*
 * A single IP device, covering credentials, address, connection type, stream mode, and web port
 * and setup path. Connect and Disconnect return ReturnCode, and State holds the device state.
 * Events cover connection, disconnection, connection loss, state and port changes, and failed
 * authorization.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using System.ComponentModel;

namespace Quasaren.Common.Interfaces.Devices.IP
{
    public interface IDeviceIP : IDevice, IVssDevice, Vss.Interfaces.IIdentity, IQuasarenObject, IInit, IDIOControl, WatchDog.IWatchDogElement, Licenses.IPointsProvider, IVssDeviceIP, IWebAddress
    {
        string Login { get; set; }
        string Password { get; set; }
        bool IsConnected { get; }
        DeviceStreamMode StreamMode { get; set; }

        /// <summary>
        /// Browsable(true) and Category("DeviceIP") come from System.ComponentModel and let a
        /// property grid show Address under that category.
        /// </summary>
        [Browsable(true),Category("DeviceIP")]
        AddressIP Address { get; set; }

        ConnectionType ConnectionType{ get; set; }
        int WWWPort { get; set; }
        string WWWSetupPath { get; }

        event DeviceEventHandler Connected;
        event DeviceEventHandler Disconnected;
        event DeviceIPEventHandler ConnectionLost;
        event DeviceIPEventHandler StateChanged;
        event DeviceIPEventHandler WwwPortChanged;
        event DeviceIPEventHandler AuthorizationFailed;



        ReturnCode Connect();
        ReturnCode Disconnect();

        DeviceIPState State { get; }
    }
}
