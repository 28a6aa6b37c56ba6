/*
 * Finds ONVIF devices with a WS-Discovery probe run on a background thread. Each Discovered event
 * puts a closure on the shared DevicesToResolve queue, and a second background thread runs these
 * closures one at a time. Each closure builds an OnvifDeviceFound from the response's source
 * address and scopes, fills in the MAC and model, and raises OnDeviceFound and then
 * OnDeviceUpdateInfo. Start must run before any device is queued, because Start creates the queue.
 * Stop shuts the worker down, clears the queue, ends the probe thread and aborts discovery, and
 * Refresh restarts the whole chain.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Net.Onvif;
using Quasaren.Net.Security;
using Quasaren.Net.WsDiscovery.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace Quasaren.Devices.OnvifDevice
{
    using Root = global::Quasaren.Common.Root;
    public class OnvifSearch : DeviceSearch
    {
        /// <summary>
        /// The constructor subscribes to this object's Discovered event, and Stop clears its device
        /// collection and aborts it.
        /// </summary>
        private Discovery discovery = new Discovery();
        /// <summary>
        /// DeviceWorker keeps looping while this is true; Start sets it and Stop clears it.
        /// </summary>
        private bool isRunning;
        private Thread DeviceWorkerThread;
        static private object syncResolve = new object();
        /// <summary>
        /// The field is static, so every OnvifSearch instance shares one queue, and each call to
        /// Start replaces it with a new empty list.
        /// </summary>
        public static List<Action> DevicesToResolve;
        /// <summary>
        /// Keeps Start and Stop from running at the same time on one instance.
        /// </summary>
        private object syncStart = new object();


        private UsernameInfo defaultUser = new UsernameInfo("root", "pass");

        public OnvifSearch()
        {
            discovery.Devices.Discovered += Devices_Discovered;
        }

        public static string ReadValue(string config, string filed)
        {

            int pos = config.IndexOf(filed, StringComparison.OrdinalIgnoreCase);
            if (pos > -1)
            {
                int pos2 = config.IndexOf(",", pos);
                if (pos2 < 0)
                    pos2 = config.Length;

                pos = pos + filed.Length + 1;
                return config.Substring(pos, pos2 - pos).Replace('_', ' ');

            }
            return null;
        }

        public void SetDefaultUser(string userName, string userPassword)
        {
            defaultUser = new UsernameInfo(userName, userPassword);
        }

        /// <summary>
        /// Only queues the work, so the discovery callback returns at once. If Start has not yet
        /// created the list, lock(null) throws ArgumentNullException, the empty catch swallows it,
        /// and that device is dropped.
        /// </summary>
        void Devices_Discovered(object sender, DeviceEventArgs e)
        {
            try
            {
                lock (DevicesToResolve)
                {
                    DevicesToResolve.Add(() => DeviceResolveAsync(new object[] { e.Device }));
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Handles the queue in first-in, first-out order. An entry is removed only after its
        /// action returns or throws, so FirstOrDefault keeps returning the same entry until then.
        /// The 10 ms sleep runs after every pass, even when the queue is empty.
        /// </summary>
        private void DeviceWorker()
        {
            while (isRunning)
            {
                Action devToResolve = DevicesToResolve.FirstOrDefault();
                try
                {
                    if (devToResolve != null)
                    {
                        devToResolve();
                        lock (DevicesToResolve)
                        {
                            DevicesToResolve?.Remove(devToResolve);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failed entry is logged and removed anyway; otherwise it would stay first
                    // and block the queue forever.
                    Root.LogException("OnvifSearch exception: " + ex);
                    if (devToResolve != null)
                    {
                        lock (DevicesToResolve)
                        {
                            DevicesToResolve?.Remove(devToResolve);
                        }
                    }

                }

                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs on the worker thread. arg must be an object array whose first element is a
        /// DeviceWS. The address comes from the IP source of the discovery response, so a source
        /// that is not an IPEndPoint fails the cast and lands in the catch.
        /// </summary>
        private void DeviceResolveAsync(object arg)
        {
            OnvifDeviceFound dev = new OnvifDeviceFound();
            try
            {
                DeviceWS wsdev = (DeviceWS)((object[])arg)[0];
                var epPoint = AddressIP.Create(wsdev.EndPoint);
                int httpPort = epPoint.Port;
                var tcpIPAddress = ((IPEndPoint)wsdev.SourceEndPoint).Address;
                dev.Address = tcpIPAddress;
                dev.IP_comparer = new IPAddressComparer(tcpIPAddress);
                dev.DevType = DeviceType.OnvifDevice;
                dev.DeviceInfo = wsdev;
                dev.WHATCAM = 'O';

                var e = new DeviceSearchEventArgs(dev);

                if (dev.DevType != DeviceType.UNKNOWN)
                    dev.State = DetectigState.Known;

                // Scopes are read in order. In the camera branch a later scope overwrites a field
                // only when it carries that field, because a null result falls back to the current
                // value.
                foreach (string str in wsdev.Scopes)
                {
                    // Scopes from a management server replace the camera fields and mark the
                    // record as QUASAREN.
                    if (str.Contains("QuasarenConfiguration") || str.Contains("QuasarenVssConfiguration"))
                    {
                        dev.DevType = DeviceType.QUASAREN;
                        dev.Port = Root.ParseQuasarenServerPort(str, "QUASAREN");
                        dev.Name = Root.ParseQuasarenServerValue(str, "NAME");
                        dev.FirmwareVersion = Root.ParseQuasarenServerValue(str, "VERSION");
                        dev.DHCP = " ";
                        dev.QUASAREN_WWW_Port = Root.ParseQuasarenServerPort(str, "WWW").ToString();
                        dev.MacAddress = string.Empty;
                        dev.WHATCAM = 'N';
                    }
                    else
                    {
                        // "%20" is decoded here on top of ReadValue's underscore rule, so
                        // "Front%20Door_Cam" becomes "Front Door Cam".
                        dev.Name = ReadValue(str, "NAME")?.Replace("%20", " ") ?? dev.Name;
                        dev.MacAddress = ReadValue(str, "MAC") ?? dev.MacAddress;
                        dev.HardwareVersion = ReadValue(str, "Hardware") ?? dev.HardwareVersion;
                        dev.FirmwareVersion = ReadValue(str, "firmware") ?? dev.FirmwareVersion;
                    }
                }

                // Used only when no scope gave a MAC address; the lookup uses the source IP as a
                // string.
                if (string.IsNullOrEmpty(dev.MacAddress))
                    dev.MacAddress = GetMacAddress(tcpIPAddress.ToString());

                if (dev.DevType != DeviceType.UNKNOWN)
                {
                    if (dev.DevType != DeviceType.QUASAREN)
                    {
                        // The model is looked up from hardware, firmware and name joined by
                        // spaces. When no model matches, a hardware version that differs from the
                        // name is added to it, so "Cam" with hardware "X1" becomes "Cam (X1)".
                        dev.Model = CalsavexDevice.FindModelName(dev.HardwareVersion + " " + dev.FirmwareVersion + " " + dev.Name);
                        if (dev.Model != null)
                            dev.DevType = CalsavexDevice.IsCalsavexOnvifDevice(dev.Model);
                        else
                        {
                            if (!string.IsNullOrEmpty(dev.HardwareVersion))
                            {
                                if (dev.HardwareVersion != dev.Name)
                                    dev.Name += " (" + dev.HardwareVersion + ")";
                            }
                        }
                        // A bare "ONVIF" name is replaced by the model, which is null when the
                        // lookup found nothing.
                        if (dev.Name == "ONVIF")
                            dev.Name = dev.Model;

                        dev.WHATCAM = setWelrinixDeviceWhatcam(dev.DevType);
                    }
                    // Records marked QUASAREN skip the model lookup, keep WHATCAM 'N', and are
                    // still reported through both events with the same event args.
                    OnDeviceFound(e);
                    OnDeviceUpdateInfo(e);
                }
            }
            catch
            {
                // Any exception marks the record Unsupported. An exception thrown inside an event
                // handler also lands here, after the record has already been reported.
                dev.State = DetectigState.Unsupported;
            }
        }

        /// <summary>
        /// Only SNG7360 and SNG8360 map to 'W'; the long case list and every other type give 'O'.
        /// </summary>
        private char setWelrinixDeviceWhatcam(DeviceType devType)
        {
            switch(devType)
            {
                case DeviceType.SNIPPET:
                case DeviceType.SNIPPETDOME:
                case DeviceType.SNIPPET360:
                case DeviceType.SNIPPETDOME360:
                case DeviceType.SCD2010:
                case DeviceType.SNC2361:
                case DeviceType.SNC2362:
                case DeviceType.SNC265:
                case DeviceType.SNC2761:
                case DeviceType.SNC833:
                case DeviceType.SNC836K:
                case DeviceType.SNC837K:
                case DeviceType.SNC2762:
                case DeviceType.SNC765:
                case DeviceType.SNC766:
                case DeviceType.SNC867K:
                case DeviceType.SNC866K:
                case DeviceType.SNC2763:
                case DeviceType.SNC766s:
                case DeviceType.SNC865K:
                case DeviceType.SNC867s:
                case DeviceType.SNC867E:
                case DeviceType.SNC900:
                case DeviceType.SNC973E:
                case DeviceType.SNC973K:
                case DeviceType.SNC952E:
                case DeviceType.SNC1370E:
                case DeviceType.SNC1200E:
                case DeviceType.SNC2353E:
                case DeviceType.SNC2363E:
                case DeviceType.SPC1010:
                case DeviceType.SNP2362:
                case DeviceType.SNP2362VE:
                case DeviceType.SNP2361:
                case DeviceType.SNP1005:
                case DeviceType.SNP1006:
                case DeviceType.SNP1007:
                case DeviceType.SNP1408:
                case DeviceType.SNP2364:
                case DeviceType.SNP2361E:
                case DeviceType.SNP2361VE:
                case DeviceType.SNP4201:
                case DeviceType.SNP4202:
                 return 'O';
                case DeviceType.SNG7360:
                case DeviceType.SNG8360:
                    return 'W';

            }
            return 'O';
        }

        private void AsyncEndProbe(IAsyncResult result)
        {
            resultProbe = null;
        }

        /// <summary>
        /// Sends a single probe; replies arrive through the Discovered event. The empty catch lets
        /// the thread end quietly if probing fails.
        /// </summary>
        private void Discover()
        {
            try
            {
                discovery.Probe();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The queue is created and the worker started before the probe thread, so that early
        /// Discovered events find a list. The method returns false only when the probe thread
        /// cannot be created or started, and by then the worker and base.Start are already running.
        /// </summary>
        public override bool Start()
        {
            lock (syncStart)
            {
                isRunning = true;
                DevicesToResolve = new List<Action>();
                DeviceWorkerThread = new Thread(DeviceWorker);
                DeviceWorkerThread.IsBackground = true;
                DeviceWorkerThread.Start();
                base.Start();
                try
                {
                    th = new Thread(Discover);
                    th.Name = "Onvif discover";
                    th.IsBackground = true;
                    th.Start();
                }
                catch
                {
                    return false;
                }
                return true;
            }

        }

        /// <summary>
        /// isRunning is cleared before Join, so the worker finishes its current entry and its sleep
        /// and then exits. The queue is cleared only after that, so no action is running when its
        /// entries are dropped. Interrupt wakes the probe thread if it is blocked, and any error
        /// while ending it is ignored.
        /// </summary>
        public override void Stop()
        {
            lock (syncStart)
            {
                isRunning = false;
                DeviceWorkerThread?.Join();
                DeviceWorkerThread = null;
                DevicesToResolve?.Clear();
                base.Stop();
                try
                {
                    th?.Interrupt();
                    th?.Join();
                    th = null;
                }
                catch
                {

                }

                discovery.Devices.Clear();
                discovery.Abort();
            }
        }
        /// <summary>
        /// Stop and Start create a new queue and a new probe, so devices are found and reported
        /// again.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            Stop();
            Start();
        }

        /// <summary>
        /// Stop runs on every Dispose call, whatever the value of disposing, and it runs after the
        /// base class has disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Stop();
        }

        Thread th = null;
        IAsyncResult resultProbe = null;

        public override string DeviceSeriesInfo
        {
            get
            {
                return "?";
            }
        }

    }

    /// <summary>
    /// Carries the raw WS-Discovery record along with the parsed fields; only code in the same
    /// assembly can set it.
    /// </summary>
    public class OnvifDeviceFound : DeviceFound
    {
        DeviceWS deviceInfo;

        public OnvifDeviceFound()
        {

        }

        public DeviceWS DeviceInfo
        {
            get { return deviceInfo; }
            internal set { deviceInfo = value; }
        }
    }
}
