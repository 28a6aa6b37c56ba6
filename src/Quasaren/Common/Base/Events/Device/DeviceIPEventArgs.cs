/*
 * Wraps one IDeviceIP for handlers and exposes it read-only through Device; the class does not
 * derive from EventArgs.
 */
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Common.Base.Events.Device
{
	public class DeviceIPEventArgs
	{
		protected IDeviceIP dev;

		public IDeviceIP Device
		{
			get
            {
                return dev;
            }
		}


        public DeviceIPEventArgs(IDeviceIP dev)
        {
            this.dev = dev;
        }
	}
}
