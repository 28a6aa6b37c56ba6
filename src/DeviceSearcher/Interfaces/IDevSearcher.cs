using System;
using System.Collections.Generic;
using SearcherDevices.Interfaces;

namespace DeviceSearcher.Interfaces
{
    /// <summary>
    /// Rozhraní všech konkrétních hledačů zařízení.
    /// </summary>
    public interface IDevSearcher
    {
        /// <summary>
        /// Okamžitě sbíraný/zobrazovaný výsledek při objevení hledaného zařízení.
        /// </summary>
        public event Action<IFoundedNetworkDevice> FoundDevice;

        /// <summary>
        /// Výsledek po provedení požadavku na nalezení připojených a online zařízení.
        /// </summary>
        List<IFoundedNetworkDevice> FoundDevices { get; set; }

        /// <summary>
        /// Spustí činnost aktivního vyhledávače fyzických zařízení.
        /// </summary>
        /// <returns></returns>
        bool Start();

        /// <summary>
        /// Zastaví vyhledávání.
        /// </summary>
        void Stop();
    }
}
