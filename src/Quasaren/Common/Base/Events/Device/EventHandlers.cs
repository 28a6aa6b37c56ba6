/*
 * Declares the handler signatures for device, camera and device IP events.
 */
namespace Quasaren.Common.Base.Events.Device;

public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);
public delegate void CameraEventHandler(object sender, CameraEventArgs e);
public delegate void DeviceIPEventHandler(object sender, DeviceIPEventArgs e);
