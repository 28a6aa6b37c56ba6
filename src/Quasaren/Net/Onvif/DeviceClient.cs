/*
 * A client typed as OnvifDeviceType.Any that exposes thirteen service clients: analytics engine,
 * analytics device, device I/O, management, display, events, imaging, media, PTZ, receiver,
 * recording, replay and search. Each property reads a field inherited from OnvifClient and can be
 * set only inside this class. The two constructors differ only in whether a URL is passed to the
 * base.
 */
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.events;
using Quasaren.Net.Onvif.imaging;
using Quasaren.Net.Onvif.media;
using Quasaren.Net.Onvif.ptz;
using Quasaren.Net.Onvif.deviceio;
using Quasaren.Net.WsDiscovery.Client;
using Quasaren.Net.Onvif.display;
using Quasaren.Net.Onvif.receiver;
using Quasaren.Net.Onvif.recording;
using Quasaren.Net.Onvif.replay;
using Quasaren.Net.Onvif.search;
using Quasaren.Net.Onvif.analyticsdevice;
using Quasaren.Net.Onvif.analytics;

namespace Quasaren.Net.Onvif {
  public class DeviceClient : OnvifClient {
    public DeviceClient() : base(OnvifDeviceType.Any) {
    }
    public DeviceClient(string url) : base (url, OnvifDeviceType.Any) {
    }

    public AnalyticsEnginePortClient AnalyticsEngine { get => analyticsEngine; private set => analyticsEngine = value; }
    public AnalyticsDevicePortClient AnalyticsDevice { get => analyticsDevice; private set => analyticsDevice = value; }
    public DeviceIOPortClient DeviceIO { get => deviceIO; private set => deviceIO = value; }
    /// <summary>
    /// Qualified with its namespace because this class shares the name DeviceClient with the
    /// generated management client.
    /// </summary>
    public devicemgmt.DeviceClient Device { get => device; private set => device = value; }
    public DisplayPortClient Display { get => display; private set => display = value; }
    public EventPortTypeClient Events { get => events; private set => events = value; }
    public ImagingPortClient Imaging { get => imaging; private set => imaging = value; }
    public MediaClient Media { get => media; private set => media = value; }
    public PTZClient Ptz { get => ptz; private set => ptz = value; }
    public ReceiverPortClient Receiver { get => receiver; private set => receiver = value; }
    public RecordingPortClient Recording { get => recording; private set => recording = value; }
    public ReplayPortClient Replay { get => replay; private set => replay = value; }
    /// <summary>
    /// Exposed as RecordingSearch and backed by the search service client.
    /// </summary>
    public SearchPortClient RecordingSearch { get => recordingSearch; private set => recordingSearch = value; }
  }
}
