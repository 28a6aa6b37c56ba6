using System.Runtime.CompilerServices;

namespace Quasaren.Devices.CommonBase
{
	/// <summary>
	/// Holds info to communicate between video connections and device factories. 
	/// </summary>
	public delegate void DeviceInfoForFactoryEventHandler(object sender, DeviceInfoForFactoryEventArgs e);

}
