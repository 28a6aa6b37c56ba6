#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.WatchDog;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Globalizator;
using Quasaren.Save;

#endregion

namespace Quasaren.WatchDog.WatchDog_Engine
{
    using Root = global::Quasaren.Common.Root;
#nullable enable
    public class WatchDog_Engine : IWatchDog_Engine, IInit, IDisposable
    {
        public static string text_initWatchdog;
        public static string text_startingWatchdog;
        public static string text_watchdogStarted;
        public static string text_stopingWatchdog;
        public static string text_watchdogStopped;

        private Thread? thr_proc;
        private bool work;
        private Thread? threadRocky;
        private WatchDogStatus watchDogStatus;
        private IDevicesContainer? devicesIp;

        static WatchDog_Engine() //static constructor
        {
            // anything before translating
            text_initWatchdog = "Init watchdog";
            text_startingWatchdog = "Starting watchdog ...";
            text_watchdogStarted = "Watchdog started...";
            text_stopingWatchdog = "Stoping watch dog";
            text_watchdogStopped = "Watchdog stopped...";

            // Translation of texts is called always in static constructor
            Globalizator.Globalizator.TranslateStaticStrings(typeof(WatchDog_Engine), "");
        }

        /// <summary>
        /// Class is used in List of tasks
        /// </summary>
        private class ThreadWorker
        {
            /// <summary>
            /// Constructor for worker
            /// </summary>
            public ThreadWorker(Thread th, IWatchDogElement el)
            {
                timeCreated = DateTime.Now;
                thread = th;
                element = el;
            }

            /// <summary>
            /// Working thread
            /// </summary>
            public Thread Thread => thread;

            /// <summary>
            /// When thread has been created
            /// </summary>
            public DateTime TimeCreated => timeCreated;

            /// <summary>
            /// Element object
            /// </summary>
            public IWatchDogElement Element => element;

            private Thread thread;
            private DateTime timeCreated;
            private IWatchDogElement element;
        }

        /// <summary>
        /// These fields are not read by the code in this class.
        /// </summary>
        List<uint> HidList = new List<uint>();
        ushort port = 8210;
        ushort port2 = 7392;
        uint user = 0;
        uint MyKeyHid = 0;
        [NonSerialized] private DateTime hddUpdateTimer = DateTime.MinValue;

        /// <summary>
        /// List of threads, here are stored working threads
        /// This is used to avoid locked thread
        /// </summary>
        List<ThreadWorker> threads = new List<ThreadWorker>();

        /// <summary>
        /// Stores tasks - this is queue + maxWatchdogTasks==maximal count of active tasks
        /// If task is in this queue, thread is already started
        /// </summary>
        Queue<IWatchDogElement> queue = new Queue<IWatchDogElement>();

        /// <summary>
        /// Max number of active watchdog tasks
        /// </summary>
        private int maxThreads = 20;

        public WatchDog_Engine()
        {
        }

        public void CheckKey()
        {
            while (true)
            {
                try
                {
                    //auto disconnecting
                    if (Quasaren.Common.Root.BaseQuasarenRoot != null && Quasaren.Common.Root.ConnectionManagementSetup.AutoDisconnectingActive)
                    {
                        foreach (var dev in Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices) //check devices
                        {
                            // A device counts as in use while any playback stream points to it.
                            // Being in use refreshes its in-use timestamp, which IsDeviceInUse
                            // relies on.
                            var inUse =
                                Quasaren.Common.Root.PlaybackContainer.Where(
                                        x => ((x as ICameraStream).Device as IDevice).QuasarenId == dev.QuasarenId)
                                    .Count() > 0;
                            if (inUse)
                                dev.SetDeviceInUseTimeStamp();
                            // Devices not marked permanently connected that are idle and enabled
                            // are disabled and disconnected. Permanently connected ones skip this
                            // branch, and are reconnected below only when watched or in use.
                            if (!Quasaren.Common.Root.ConnectionManagementSetup.PermanentlyConnectedDevices.Contains(
                                    dev.QuasarenId) && (dev.IsDeviceInUse() == false) && ((dev as IDeviceIP)!.Enabled)
                               ) // not contatain in Pernamenttlyconneced and is not inuse and is enabled
                            {
                                (dev as IDeviceIP)!.Enabled = false;
                                (dev as IDeviceIP)!.Disconnect();
                            }
                            else if ((dev.Channels.Any(x => ((x as CameraChannel)!.IsWatching || (x as CameraChannel)!.ActiveConnectionCount > 0))
                                     || inUse)) // Channels any watching - > ip on
                            {
                                // Only devices that are not connected are re-enabled and
                                // reconnected, so a live connection is not restarted every 5
                                // seconds.
                                if ((!(dev as IDeviceIP)!.IsConnected))
                                {
                                    (dev as IDeviceIP)!.Enabled = true;
                                    DeviceIP.ConnectAndPlay(dev as IDeviceIP, true);
                                }

                                //Force update of watching status if video is downloaded but page not switched
                                dev.Channels.Where(x => ((x as CameraChannel)!.IsWatching || (x as CameraChannel)!.ActiveConnectionCount > 0)).ToList().ForEach(x =>
                                    x.SetLastFrameReceivedTimestampRtp());

                            }
                        }
                    }

                    List<IDeviceIP> ips;
                    if (Quasaren.Common.Root.BaseQuasarenRoot != null)
                        ips = Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices.Where(dev => dev is IDeviceIP).Cast<IDeviceIP>()
                            .ToList();
                    else
                        ips = new List<IDeviceIP>();
                    // If used points exceed available points, every IP device that is not already
                    // Disconnected (or disabled, the state Disconnect leaves) is cut off. A save is
                    // requested per device even when disconnecting throws.
                    if (Quasaren.Common.Root.LicenseManager != null &&
                        Quasaren.Common.Root.LicenseManager.GetAvailablePoints() < Quasaren.Common.Root.LicenseManager.GetUsedPoints())
                        ips.ForEach(dev =>
                        {
                            if (dev.State != DeviceIPState.Disconnected && dev.State != DeviceIPState.disabled)
                            {
                                try
                                {
                                    dev.Disconnect();
                                    dev.Enabled = false;
                                    dev.TextState = StaticTexts.text_Licenses_LicenseLimitExceeded;
                                }
                                catch (Exception ex)
                                {
                                    Quasaren.Common.Root.LogException("Watchdog:license limit exceeded - disconnecting: " + ex);
                                }

                                Save.Configuration.SaveDevicesRequest();
                            }
                        });
                }
                catch (Exception ex)
                {
                    Root.LogException("Watchdog:CheckKey: " + ex);
                }

                // Runs outside the try block, so an exception from the disk check ends the key
                // thread.
                UpdateHddStatus();
                // Each pass of the key loop runs every 5 seconds.
                Thread.Sleep(5000);
            }
        }

        void UpdateHddStatus()
        {
            // Disks are checked at most every 2 minutes. MinValue makes the first call run
            // straight away.
            if (hddUpdateTimer.AddMinutes(2) < DateTime.Now)
            {
                hddUpdateTimer = DateTime.Now;

                var drives = DriveInfo.GetDrives();
                var statuses = new List<HddStatus>();
                foreach (var drive in drives)
                {
                    statuses.Add(new HddStatus()
                    {
                        Drive = drive.Name, Status = Common.Net.QuasarenHddStatus.CheckDiskStatus(drive.Name)
                    });
                }

                Root.CurrentHddStatus = statuses;
            }
        }
        /// <summary>
        /// Status of watchdog: Running, Stopped
        /// </summary>
        public WatchDogStatus WatchDogStatus { get { return watchDogStatus; } }


        /// <summary>
        /// Start of Watchdog
        /// </summary>
        /// <returns>true if start was correct</returns>
        public bool StartHardwareKey()
        {
            // The key thread loops forever with no exit, so it is created only once even if Start
            // is called repeatedly.
            if (threadRocky != null) return false;

            threadRocky = new Thread(new ThreadStart(CheckKey));
            threadRocky.IsBackground = true;
            threadRocky.Start();
            Thread.Sleep(50);
            return true;
        }

        /// <summary>
        /// Start of Watchdog
        /// </summary>
        /// <returns>true if start was correct</returns>
        public bool Start()
        {
            // Stop joins any previous process thread first, so Start can be called again without
            // leaving two loops running.
            Stop();

            ThreadStart th_p = new ThreadStart(Proccess);
            thr_proc = new Thread(th_p);
            thr_proc.Name = "Watch Dog Proccess";
            thr_proc.IsBackground = true;
            work = true;
            thr_proc.Start();
            watchDogStatus = WatchDogStatus.Running;

            StartHardwareKey();

            return true;
        }
        /// <summary>
        /// Stop of Watchdog
        /// </summary>
        /// <returns>true if stop was successfull</returns>
        public bool Stop()
        {
            work = false;

            // Join waits for the current pass to finish, up to one 100 ms sleep plus any check
            // running inline. A hung check in that pass blocks Stop with it.
            thr_proc?.Join();
            watchDogStatus = WatchDogStatus.Stoped;

            return true;
        }

        /// <summary>
        /// Runs watchdog asynchronously only if watchdog for this view is not running
        /// Synchronization is used for threads - no thread can be created by two (or more) threads in same time
        /// This method can be called from other threads, take care about safety
        /// </summary>
        /// <param name="element"></param>
        private void AsyncRunWatchDogElement(IWatchDogElement element, string name)
        {
            // Marking Running before the thread starts stops a second call from starting a
            // duplicate. The check and the set are not one atomic step.
            if (element.WatchDogStat == WatchDogStatusElement.Stopped)
            {
                element.WatchDogStat = WatchDogStatusElement.Running;
                lock (this)
                {
                    // Only one thread for element is created
                    var th_w = new ThreadStart(element.WatchDogStart);
                    var thr = new Thread(th_w);
                    thr.Name = name;
                    thr.IsBackground = true;
                    thr.Start();
                }
            }
        }
        /// <summary>
        /// Runs watchdog asynchronously only if watchdog for this view is not running
        /// Synchronization is used for threads - no thread can be created by two (or more) threads in same time
        /// Created thread is added to list of threads -  this is used to monitor working threads, locked threads are discard
        /// </summary>
        private void RunWatchdogThread(IWatchDogElement element)
        {
            // Same Stopped-to-Running guard as in AsyncRunWatchDogElement. Elements that are
            // already Running are dropped here, not requeued.
            if (element.WatchDogStat == WatchDogStatusElement.Stopped)
            {
                element.WatchDogStat = WatchDogStatusElement.Running;

                var th_w = new ParameterizedThreadStart(WatchdogWork);
                var thr = new Thread(th_w);
                thr.Name = "Watchdog worker: " + element.ToString();
                thr.IsBackground = true;
                ThreadWorker wrk = new ThreadWorker(thr, element);
                // The list is locked because Proccess iterates it and workers remove themselves
                // from it on their own threads.
                lock (threads)
                {
                    threads.Add(wrk);
                }
                thr.Start(wrk);
            }
        }

        /// <summary>
        /// Watchdog Thread - executes watchdog method and at the end removes thread from threads
        /// </summary>
        /// <param name="o"></param>
        private void WatchdogWork(object? o)
        {
            ThreadWorker? wrk = o as ThreadWorker;
            try
            {
                wrk.Element.WatchDogStart();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Reset in finally so the element can be queued again by CheckDevices even when
                // WatchDogStart throws. If this is skipped, the device would never be checked
                // again.
                wrk.Element.WatchDogStat = WatchDogStatusElement.Stopped;
            }

            try
            {
                // A discarded worker may still hold a pending interrupt. It surfaces here if the
                // thread blocks on the lock, and is caught so the thread can end quietly.
                lock (threads)
                {
                    threads.Remove(wrk);
                }
            }
            catch (ThreadInterruptedException)
            {
                Root.LogException($"Watchdog: thread for {wrk?.Element} has been interrupted!");
            }
        }

        private void CheckDevices()
        {
            if (devicesIp != null)
            {
                lock (devicesIp)
                {
                    try
                    {
                        foreach (IDevice dev in devicesIp.Devices)
                        {
                            if (dev.Enabled)
                            {
                                if (dev.WatchDogStat == WatchDogStatusElement.Stopped)
                                {
                                    lock (queue)
                                    {
                                        // Guards against duplicates while an element waits to be
                                        // dequeued. The status check alone cannot prevent them,
                                        // because the status only turns Running once a thread is
                                        // started.
                                        if (queue.Contains(dev) == false)
                                            queue.Enqueue(dev);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Root.LogException(string.Format("WatchDog_Engine:CheckDevices: {0}", ex.ToString()));
                    }
                }
            }

        }

        private void CheckUpdate()
        {
            if (Common.Root.Update_EngineObject == null) return;

            AsyncRunWatchDogElement(Common.Root.Update_EngineObject, "Watchdog - check update");

            // This sleep blocks the calling thread for 2 seconds on every call.
            Thread.Sleep(2000);
        }

        private void Proccess()
        {
            DateTime timerR = DateTime.MinValue;
            while (work)
            {
                try
                {
                    // Devices are scanned every 5 seconds. The queue and hung-thread checks run on
                    // every 100 ms pass.
                    if (Time.IsTimeout(5, timerR))
                    {
                        timerR = DateTime.Now;

                        CheckDevices();
                    }
                    // save configuration every new configuration request or object changed
                    if (Save.Configuration.IsRequestToSaveDevices())
                    {
                        Save.Configuration.SaveDevices();
                    }

                    // MinValue means there are no pending changes. Otherwise the object is saved 2
                    // seconds after its timestamp. Repeated changes that move the timestamp
                    // forward keep delaying the save.
                    if (QuasarenObject.TimestampQuasarenObject > DateTime.MinValue)
                    {
                        if (Time.IsTimeout(2, QuasarenObject.TimestampQuasarenObject))
                            QuasarenObject.SaveQuasarenObject();
                    }

                    //queue
                    if (queue.Count > 0)
                    {
                        if (threads.Count < maxThreads)
                        {
                            lock (queue)
                            {
                                // Dequeue runs under the queue lock because CheckDevices enqueues
                                // from its own lock on the same object. The Count checks above run
                                // unlocked, so the limit of maxThreads is approximate but only
                                // this thread ever removes items.
                                RunWatchdogThread(queue.Dequeue());
                            }
                        }
                    }

                    //failures - locked threads
                    lock (threads)
                    {
                        List<ThreadWorker> toIterrupt = new List<ThreadWorker>();

                        foreach (var worker in threads)
                        {
                            // A worker older than 60 seconds counts as hung. It is interrupted and
                            // dropped from the list so a new check can take its slot, but its
                            // element stays Running until its own finally block runs.
                            if (Time.IsTimeout(60, worker.TimeCreated))
                            {
                                toIterrupt.Add(worker);
                            }
                        }

                        foreach (var worker in toIterrupt)
                        {
                            // Interrupt is issued from a task so the threads lock is not held
                            // while it runs. It only takes effect once the worker blocks, sleeps
                            // or waits, so a busy-looping check keeps running.
                            Task.Run(() =>
                            {
                                try
                                {
                                    worker.Thread.Interrupt();
                                }
                                catch { }
                            });

                            // Removing the worker here means its own Remove in WatchdogWork later
                            // finds nothing. List.Remove returns false in that case and does not
                            // throw.
                            threads.Remove(worker);

                            Root.LogException(
                                $"Watchdog: discard locked thread: " + worker.Element.ToString());
                        }
                    }


                    Thread.Sleep(100);
                }
                catch (Exception ex)
                {
                    Root.LogException(string.Format("WatchDog_Engine:Proccess: {0}", ex.ToString()));
                }
            }
        }

        public IDevicesContainer DevicesIp
        {
            get => devicesIp; set { devicesIp = value; }
        }

        #region IInit
        public string OpenInit(ICmd cmd)
        {
            cmd.AddText(text_initWatchdog, WarningsCode.None, this); //command return text
            cmd.AddText(text_startingWatchdog, WarningsCode.None, this); //command return text

            Start();

            cmd.AddText(text_watchdogStarted, WarningsCode.None, this); //command return text

            // An empty string signals that initialisation succeeded.
            return ""; //correctly
        }//OpenInit


        public string CloseInit(ICmd cmd)
        {
            if (cmd != null)
                cmd.AddText(text_stopingWatchdog, WarningsCode.None, this); //command return text

            Stop();

            if (cmd != null)
                cmd.AddText(text_watchdogStopped, WarningsCode.None, this); //command return text

            return "";
        }

        #endregion IInit

        public void Dispose()
        {
            Stop();
        }
    }
}
