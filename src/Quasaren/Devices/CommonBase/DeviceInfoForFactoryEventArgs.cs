using System;

namespace Quasaren.Devices.CommonBase
{
    /// <summary>
    /// Аргументы события Новое устройство существует в конфигурации
    /// </summary>
    public class DeviceInfoForFactoryEventArgs : EventArgs
    {
        protected DeviceInfoForFactory diff;

        /// <summary>
        /// Holds the given instance by reference. Later changes to it are visible through Diff.
        /// </summary>
        public DeviceInfoForFactoryEventArgs(DeviceInfoForFactory diff)
        {
            this.diff = diff;
        }

        public DeviceInfoForFactory Diff
        {
            get { return diff; }
        }
    }
}
