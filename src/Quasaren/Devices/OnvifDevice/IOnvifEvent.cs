namespace Quasaren.Devices.OnvifDevice {
  /// <summary>
  /// An event an ONVIF device reported, as the drivers' ProcessOnvifEvent turns it out: its kind
  /// and the parameter text that goes with it (a channel number, for one).
  /// </summary>
  public interface IOnvifEvent {
    EventType EventType { get; set; }
    string Parameter { get; set; }
  }
}
