/*
 * A client typed as OnvifDeviceType.NVA that exposes five service clients: analytics engine,
 * analytics device, management, events and receiver. Each is backed by a field inherited from
 * OnvifClient and has a private setter.
 */
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.events;
using Quasaren.Net.Onvif.receiver;
using Quasaren.Net.WsDiscovery.Client;
using Quasaren.Net.Onvif.analyticsdevice;
using Quasaren.Net.Onvif.analytics;

namespace Quasaren.Net.Onvif {
  public class DeviceNVAClient : OnvifClient {
    public DeviceNVAClient () : base (OnvifDeviceType.NVA) {
    }
    /// <summary>
    /// This form passes the given address to the base together with the NVA type.
    /// </summary>
    public DeviceNVAClient (string url) : base (url, OnvifDeviceType.NVA) {
    }

    public AnalyticsEnginePortClient AnalyticsEngine { get => analyticsEngine; private set => analyticsEngine = value; }
    public AnalyticsDevicePortClient AnalyticsDevice { get => analyticsDevice; private set => analyticsDevice = value; }
    public devicemgmt.DeviceClient Device { get => device; private set => device = value; }
    public EventPortTypeClient Events { get => events; private set => events = value; }
    public ReceiverPortClient Receiver { get => receiver; private set => receiver = value; }
  }
}
