/*
 * Declares the handler signature used for device search events.
 */
namespace Quasaren.Common.Base.Devices;

public delegate void DeviceSearchEventHandler(object sender, DeviceSearchEventArgs e);
