/*
 * Combines several device searchers, chosen by SearcherType, behind one FoundDevice event and
 * restarts them on a timer. The constructor builds the searcher list and relays each searcher's
 * FoundDevice to this class's event. Start and Stop fan out to every non-null searcher, and each
 * timer tick calls Stop then Start. The timer runs only after RunSearcher or SetSearchingInterval
 * has been called.
 */
using DeviceSearcher.DeviceSearchers;
using DeviceSearcher.Enums;
using DeviceSearcher.Interfaces;
using SearcherDevices.Interfaces;
using System;
using System.Collections.Generic;
using System.Net;

namespace DeviceSearcher
{
    public class Searcher : ISearcher
    {
        public event System.Action<IFoundedNetworkDevice> FoundDevice;

        /// <summary>
        /// Created with only a callback, so it stays idle until Change is called.
        /// </summary>
        private System.Threading.Timer _timer;
        /// <summary>
        /// Seconds between restarts, multiplied by 1000 when passed to the timer.
        /// </summary>
        private int _interval;
        private bool _skipNvipModelsByOnvif = false;
        public SearcherType SearcherType { get; set; }
        public List<IDevSearcher> DevSearchers { get; set; }

        public Searcher(SearcherType searcherType, bool skipNvipModelsByOnvif = true)
        {
            _skipNvipModelsByOnvif = skipNvipModelsByOnvif;
            _timer = new System.Threading.Timer(RunSearch);
            SearcherType = searcherType;
            InitSearchersList();

            foreach (var searcher in DevSearchers)
                InitSearcher(searcher);
        }
        /// <summary>
        /// An interval of 0 reuses the stored _interval. For example, 30 makes the timer fire at
        /// once and then every 30000 ms, while a stored _interval of 0 gives period 0, so the timer
        /// fires only once.
        /// </summary>
        public void RunSearcher(int interval)
        {
            Stop();
            if (interval == 0)
                _timer.Change(0, _interval * 1000);
            else
            {
                _timer.Change(0, (interval * 1000));
                _interval = interval;
            }

        }
        public void Start()
        {
            foreach (var searcher in DevSearchers)
            {
                if (searcher == null)
                    continue;
                searcher.Start();
            }
        }
        public void Stop()
        {
            foreach (var searcher in DevSearchers)
            {
                if (searcher == null)
                    continue;
                searcher.Stop();
            }
        }
        /// <summary>
        /// Unlike RunSearcher, this stores the interval even when it is 0 and does not stop the
        /// searchers first; the timer still fires immediately.
        /// </summary>
        public void SetSearchingInterval(int interval)
        {
            _interval = interval;
            _timer.Change(0, _interval * 1000);
        }

        /// <summary>
        /// Only searchers implementing ICredentialsSearcher receive the credentials; in the shown
        /// lists that is OnvifSearcher.
        /// </summary>
        public void SetOnvifCredentials(string login, string password)
        {
            foreach (var searcher in DevSearchers)
            {
                if (searcher is ICredentialsSearcher s)
                    s.SetCredentials(login, password);
            }
        }

        /// <summary>
        /// Any SearcherType value not listed here leaves DevSearchers unassigned. Only All includes
        /// the controller searcher, which queries the broadcast address on port 5050 with a 1000 ms
        /// receive timeout.
        /// </summary>
        private void InitSearchersList()
        {
            switch (SearcherType)
            {
                case SearcherType.All:
                    DevSearchers = new List<IDevSearcher>()
                    {
                        new Series4000Searcher(SearcherType),
                        new Series6000Searcher(SearcherType),
                        new Series8000Searcher("234.5.6.7", 31001, 1),
                        new Series8000SearcherV2(),
                        new OnvifSearcher(SearcherType, _skipNvipModelsByOnvif),
                        new ControllerSearcher(IPAddress.Broadcast, 5050, 1000)
                    };
                    break;
                case SearcherType.VideoDevicesOnly:
                    DevSearchers = new List<IDevSearcher>()
                    {
                        new Series4000Searcher(SearcherType),
                        new Series6000Searcher(SearcherType),
                        new Series8000Searcher("234.5.6.7", 31001, 1),
                        new Series8000SearcherV2(),
                        new OnvifSearcher(SearcherType, _skipNvipModelsByOnvif),
                    };
                    break;
                case SearcherType.RecordersAndServersOnly:
                    DevSearchers = new List<IDevSearcher>()
                    {
                        new Series4000Searcher(SearcherType),
                        new Series6000Searcher(SearcherType),
                        new OnvifSearcher(SearcherType, _skipNvipModelsByOnvif),
                    };
                    break;
            }
        }
        private void InitSearcher(IDevSearcher devSearcher)
        {
            // Each searcher's event is relayed through OnFoundDevice, so subscribers to this class
            // receive devices from all searchers.
            devSearcher.FoundDevice += (IFoundedNetworkDevice networkDevice) => OnFoundDevice(networkDevice);
        }
        private void OnFoundDevice(IFoundedNetworkDevice networkDevice)
        {
            FoundDevice?.Invoke(networkDevice);
        }
        /// <summary>
        /// Runs on a thread-pool thread, where ControllerSearcher.Start blocks for its whole
        /// search; a tick can overlap the previous one when a restart takes longer than the
        /// interval.
        /// </summary>
        private void RunSearch(object state)
        {
            Stop();
            Start();
        }
    }
}
