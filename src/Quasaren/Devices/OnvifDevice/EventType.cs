namespace Quasaren.Devices.OnvifDevice {
  /// <summary>
  /// Kinds of ONVIF device events, as the ONVIF drivers (115 and the brands built on it) name them.
  /// </summary>
  public enum EventType {
    Nothing,
    Motion,
    MotionStart,
    AlarmOn,
    AlarmOff,
    AlarmSwitch,
    DigitalAlarmOn,
    DigitalAlarmOff,
    AlarmInTriggered,
    AlarmInReset,
    AlarmOutTriggered,
    AlarmOutReset,
    Analytics,
    GENERIC,
    Quasaren,
    Start,
    Stop
  }
}
