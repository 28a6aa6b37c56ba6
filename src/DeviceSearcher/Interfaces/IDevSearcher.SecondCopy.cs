using System;
using System.Collections.Generic;
using SearcherDevices.Interfaces;

namespace DeviceSearcher.Interfaces
{
    public interface IDevSearcher
    {
        /// <summary>
        /// Raised for each device as it is found, separately from the FoundDevices list, which
        /// keeps all results.
        /// </summary>
        event Action<IFoundedNetworkDevice> FoundDevice;

        /// <summary>
        /// Список найденных устройств
        /// </summary>
        List<IFoundedNetworkDevice> FoundDevices { get; set; }

        #region ACTIONS
        /// <summary>
        /// Запускает поиск камер
        /// </summary>
        /// <returns>False - если уже запущен, true - если запустился.</returns>
        bool Start();

        /// <summary>
        /// Останавливает поиск камер
        /// </summary>
        void Stop();
        #endregion
    }
}
