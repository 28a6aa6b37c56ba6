using System;
using System.Collections.Generic;
using DeviceSearcher.Enums;
using SearcherDevices.Interfaces;

namespace DeviceSearcher.Interfaces
{
    /// <summary>
    /// Groups several IDevSearcher instances under one SearcherType and exposes a single
    /// FoundDevice event for all of them.
    /// </summary>
    public interface ISearcher
    {
        /// <summary>
        /// Тип поисковика
        /// </summary>
        SearcherType SearcherType { get; }

        /// <summary>
        /// Список поисковиков 
        /// </summary>
        List<IDevSearcher> DevSearchers { get; }

        event Action<IFoundedNetworkDevice> FoundDevice;

        /// <summary>
        /// Запускает поиск камер
        /// </summary>
        public void RunSearcher(int interval);
    }
}
