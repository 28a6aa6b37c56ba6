/*
 * Selection contract for a device list view: cameras and devices can be selected one at a time or
 * as lists, and the current selections can be read back.
 */
using Quasaren.Common.Enums;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
	public interface IDeviceList
	{
        ReturnCode SelectCamera(ICamera cam);

        ReturnCode SelectCamera(List<ICamera> cam);

		ReturnCode SelectDevice(IDevice dev);

        ReturnCode SelectDevice(List<IDevice> dev);

        List<ICamera> GetSelectedCameres();

        List<IDevice> GetSelectedDevices();
	}
}
