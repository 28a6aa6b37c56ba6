/*
 * Makes the WS-Discovery client available in the ONVIF namespace and adds nothing but a
 * parameterless constructor.
 */
using Quasaren.Net.WsDiscovery.Client;

namespace Quasaren.Net.Onvif {
  public class Discovery : DeviceDiscoveryClient {
    public Discovery() { }
  }
}
