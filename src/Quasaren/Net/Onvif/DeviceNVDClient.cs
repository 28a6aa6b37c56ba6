/*
 * Typed as OnvifDeviceType.NVD, this client exposes device I/O, management, display, events and
 * receiver clients. Each reads a field inherited from OnvifClient and can be set only inside the
 * class.
 */
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.events;
using Quasaren.Net.Onvif.receiver;
using Quasaren.Net.WsDiscovery.Client;
using Quasaren.Net.Onvif.deviceio;
using Quasaren.Net.Onvif.display;

namespace Quasaren.Net.Onvif {
  public class DeviceNVDClient : OnvifClient {
    public DeviceNVDClient () : base (OnvifDeviceType.NVD) {
    }
    public DeviceNVDClient (string url) : base (url, OnvifDeviceType.NVD) {
    }
    public DeviceIOPortClient DeviceIO { get => deviceIO; private set => deviceIO = value; }
    /// <summary>
    /// The devicemgmt prefix selects the generated management client rather than
    /// Quasaren.Net.Onvif.DeviceClient.
    /// </summary>
    public devicemgmt.DeviceClient Device { get => device; private set => device = value; }
    public DisplayPortClient Display { get => display; private set => display = value; }
    public EventPortTypeClient Events { get => events; private set => events = value; }
    public ReceiverPortClient Receiver { get => receiver; private set => receiver = value; }
  }
}
