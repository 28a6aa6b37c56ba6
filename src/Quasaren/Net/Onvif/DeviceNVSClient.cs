/*
 * Limits OnvifClient to six service clients: management, events, receiver, recording, replay and
 * recording search. Each is a field inherited from OnvifClient behind a private setter. Both
 * constructors pass OnvifDeviceType.NVT to the base.
 */
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.events;
using Quasaren.Net.Onvif.receiver;
using Quasaren.Net.WsDiscovery.Client;
using Quasaren.Net.Onvif.recording;
using Quasaren.Net.Onvif.replay;
using Quasaren.Net.Onvif.search;

namespace Quasaren.Net.Onvif {
  public class DeviceNVSClient : OnvifClient {
    public DeviceNVSClient () : base (OnvifDeviceType.NVT) {
    }
    public DeviceNVSClient (string url) : base (url, OnvifDeviceType.NVT) {
    }
    public devicemgmt.DeviceClient Device { get => device; private set => device = value; }
    public EventPortTypeClient Events { get => events; private set => events = value; }
    public ReceiverPortClient Receiver { get => receiver; private set => receiver = value; }
    public RecordingPortClient Recording { get => recording; private set => recording = value; }
    public ReplayPortClient Replay { get => replay; private set => replay = value; }
    /// <summary>
    /// Backed by the search service client, but exposed under a name tied to recordings.
    /// </summary>
    public SearchPortClient RecordingSearch { get => recordingSearch; private set => recordingSearch = value; }
  }
}
