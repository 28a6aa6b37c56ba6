using Quasaren.Common.Interfaces.WatchDog;
using System;

namespace Quasaren.Common.Interfaces.Devices
{
	/// <summary>
    /// Pośrednik pomiędzy GUI a rdzeniem
	/// </summary>
    public interface IDevicePopup : IDevice
    {
        /// <summary>
        /// Opens a modal window for a log entry; the time and the picture id are passed as text.
        /// </summary>
        void ShowModalWindowsFromLog(int chanell, String time, String idPicture);
    }
}
