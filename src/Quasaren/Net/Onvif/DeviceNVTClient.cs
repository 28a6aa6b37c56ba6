/*
 * Typed as OnvifDeviceType.NVT, this client exposes device I/O, management, events, media, PTZ,
 * imaging and subscription-manager clients, all backed by fields inherited from OnvifClient.
 */
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.events;
using Quasaren.Net.Onvif.imaging;
using Quasaren.Net.Onvif.media;
using Quasaren.Net.Onvif.ptz;
using Quasaren.Net.Onvif.deviceio;
using Quasaren.Net.WsDiscovery.Client;

namespace Quasaren.Net.Onvif {
  public class DeviceNVTClient : OnvifClient {
    public DeviceNVTClient () : base (OnvifDeviceType.NVT) {
    }
    public DeviceNVTClient (string url) : base (url, OnvifDeviceType.NVT) {
    }
    public DeviceIOPortClient DeviceIO { get => deviceIO; private set => deviceIO = value; }
    public devicemgmt.DeviceClient Device { get => device; private set => device = value; }
    public EventPortTypeClient Events { get => events; private set => events = value; }
    public MediaClient Media { get => media; private set => media = value; }
    public PTZClient Ptz { get => ptz; private set => ptz = value; }
    /// <summary>
    /// Imaging and SubscriptionManager have no setter at all, so, unlike the other properties, they
    /// cannot be assigned even inside this class.
    /// </summary>
    public ImagingPortClient Imaging { get => imaging; }
    public SubscriptionManagerClient SubscriptionManager { get => subscriptionManager; }
  }
}
