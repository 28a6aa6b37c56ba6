/*
 * Finds cameras by sending an mDNS query on each local IPv4 address and publishes them through
 * DeviceSearch events. Start runs a background thread that scans the found-device table every 200
 * ms, and Refresh empties the table and reopens mDNS. Replies reach ServiceAdded, which parses a
 * pipe-separated text record, stores one entry per address and raises found and update events.
 * Entries in DOWN_PING state are passed to the thread pool for DeviceUpdateInfoAsync, with at most
 * MAX_CHECK running at once under semCreator. Every access to devices takes its lock.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using System.Collections;
using Quasaren.Net.mDNS;

using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices.Welnolio
{
    public class WelnolioSearch : DeviceSearch, IServiceListener
    {
        public delegate void CreateDeviceEventHandler(object sender, WelnolioSearch.CreateDeviceEventArgs e);
        public static String text_FailedToInitMdns = "Searching failed in subnet";

        /// <summary>
        /// Number of device checks that may run at the same time; it sizes semCreator.
        /// </summary>
        const Int32 MAX_CHECK = 4;
        Thread thWork = null;
        private class WelnolioCreatorSem
        {
            public Boolean isReady = true;
        }

        public class CreateDeviceEventArgs : EventArgs
        {
            public IDevice device;
            public CreateDeviceEventArgs(IDevice dev) { this.device = dev; }
        }

        public class WelnolioDeviceFound : DeviceFound
        {
            public WelnolioDeviceFound(IPAddress address)
                : base(address)
            { }
        }

        /// <summary>
        /// Starts true, so the scan loop would exit at once; StartWorkThread clears it before
        /// starting the thread.
        /// </summary>
        private Boolean bStopCheck = true;

        List<JmDNS> mdns = null;

        /// <summary>
        /// Keyed by the device's IP address string, with WelnolioDeviceFound values.
        /// </summary>
        Hashtable devices = new Hashtable();

        Semaphore semCreator = new Semaphore(MAX_CHECK, MAX_CHECK);

        /// <summary>
        /// Number of update events raised since the last Refresh.
        /// </summary>
        Int32 cntScaned = 0;

        public WelnolioSearch()
        {
        }

        private void DoCheckDevice()
        {
            while (!this.bStopCheck)
            {
                try
                {
                    lock (this.devices)
                    {

                        foreach (WelnolioDeviceFound d in this.devices.Values)
                        {
                            if (d != null)
                            {
                                // The state is set to CHECK_PING before queuing, under the devices
                                // lock, so the next scan does not queue the same entry again.
                                if (d.State == DetectigState.DOWN_PING)
                                {
                                    for (Int32 i = 0; i < MAX_CHECK; i++)
                                    {
                                        d.State = DetectigState.CHECK_PING;
                                        ThreadPool.QueueUserWorkItem(new WaitCallback(DeviceUpdateInfoAsync), new object[] { d, null });

                                        break;
                                    }

                                }

                            }
                        }
                    }

                    // Waits 200 ms between scans, or 500 ms after an exception.
                    Thread.Sleep(200);
                }
                catch (Exception e)
                {
                    Thread.Sleep(500);
                }
            }
        }

        private void DeviceUpdateInfoAsync(Object arg)
        {
            WelnolioDeviceFound devFound = (arg as object[])[0] as WelnolioDeviceFound;
            try
            {
                // Blocks until one of the MAX_CHECK slots is free; the finally block gives it
                // back.
                this.semCreator.WaitOne();
                devFound.State = DetectigState.CHECK_UPNP;
                Int32 cnt = 0;

                AddressIP addr = new AddressIP(devFound.Address.ToString());
                addr.Port = 0;

                // These two device types are reassigned when the product name contains one of two
                // model strings.
                if (devFound.DevType == DeviceType.VIVOTEK_IP8362_1 || devFound.DevType == DeviceType.VIVOTEK_IP8332)
                {
                    if (!string.IsNullOrEmpty(devFound.Name))
                        if (devFound.Name.Contains("NVIP-HDN4000"))
                            devFound.DevType = DeviceType.VIVOTEK_IP8162;
                        else if (devFound.Name.Contains("NVIP-HDN5000"))
                            devFound.DevType = DeviceType.VIVOTEK_IP816A;

                }


                // Any type other than Unsupported or USERSPEC is marked verified; the update event
                // is raised either way.
                if (devFound.DevType != DeviceType.Unsupported && devFound.DevType != DeviceType.USERSPEC)
                {
                    devFound.State = DetectigState.CHECK_VERIFED;
                }
                else{
                    devFound.State = DetectigState.DOWN_ERROR;
                }
                this.cntScaned++;
                base.OnDeviceUpdateInfo(new DeviceSearchEventArgs(devFound));

            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Releasing in finally means a check that throws still frees its slot.
                int prev_count = this.semCreator.Release();
            }
        }

        private void CloseMdns()
        {
            // Each instance has its services unregistered and is closed, and the list is emptied.
            if (this.mdns != null)
            {
                lock (this.mdns)
                {
                    foreach (JmDNS m in this.mdns)
                    {
                        m.UnregisterAllServices();
                        m.Close();
                    }
                    this.mdns.Clear();
                }
            }
        }

        private Boolean StartMdns()
        {
            // Outside test mode no mDNS is opened and true is returned; IsReady likewise reports
            // ready in that case.
            if (!Quasaren.Common.Static.Version.TestMode)
                return true;

            IPAddress[] localAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            try
            {
                this.mdns = new List<JmDNS>();

                Boolean isStarted = false;
                lock (this.mdns)
                {
                    for (int i = 0; i < localAddresses.Length; i++)
                    {
                        // Only IPv4 addresses get an mDNS instance.
                        if (localAddresses[i].AddressFamily == AddressFamily.InterNetwork)
                        {
                            JmDNS mdns = new JmDNS(localAddresses[i], "_enc2-video._tcp.local");
                            // The query is attached as a TXT additional record; ServiceAdded reads
                            // prod_sname, firmware and rtsp_port back from the reply.
                            String cmd = "cmd=query|req_id=Admin1.1|request=devicetype,prod_sname,eth_hostname,eth_count,eth_interface,eth_ip,eth_mac,eth_subnet,eth_gateway,eth_ipmode,eth_dns,bootmode,safe_ver,firmware,bootloader,web_url,web_port,rtsp_port,update_port,sys_uptime,sys_key,sys_serialno,rack_info,description";
                            Byte[] data = Encoding.ASCII.GetBytes(cmd);
                            DNSRecord rec = new Text("Command", 50, 1, 3600, data);
                            mdns.AdditionalRR.Add(rec);
                            // An instance that failed to initialise is not added, listened on or
                            // refreshed.
                            if (!mdns.IsInitialized)
                            {
                                Byte[] add = localAddresses[i].GetAddressBytes();
                            }
                            else
                            {
                                isStarted = true;
                                lock (this.mdns)
                                {
                                    this.mdns.Add(mdns);
                                }
                                mdns.AddServiceListener("_enc2-video._tcp.local.", this);
                                mdns.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        public void Close()
        {
            // The scan thread is stopped before mDNS is closed.
            this.StopWorkThread();
            this.CloseMdns();
        }

        private void StopWorkThread()
        {
            // The flag is set before Join, so the loop ends after its current sleep.
            this.bStopCheck = true;
            if (this.thWork != null)
            {
                this.thWork.Join();
                this.thWork = null;
            }
        }

        private void StartWorkThread()
        {
            this.thWork = new Thread(this.DoCheckDevice);
            this.thWork.IsBackground = true;
            this.bStopCheck = false;
            this.thWork.Start();
        }

        public override string DeviceSeriesInfo
        {
            get { return "NVIP-I"; }
        }

        private String GetStringValue(String str, String field)
        {
            // Takes the first occurrence of the field text anywhere in the string, skips it and
            // one character, and reads up to the next '|' or the end. For example,
            // "x=1|prod_sname=Cam|firmware=2" with "prod_sname" gives "Cam".
            Int32 pos = str.IndexOf(field);
            if (pos > -1)
            {
                Int32 start = pos + field.Length + 1;
                Int32 p = str.IndexOf('|', start);
                if (p > start)
                    return str.Substring(start, p - start);
                return str.Substring(start);
            }
            return null;
        }

        public void ServiceAdded(Object event_sender, ServiceEvent event_Renamed)
        {
            Boolean ret = false;
            WelnolioDeviceFound devFound = null;
            lock (this.devices)
            {
                // An address already in the table is ignored, so each device is reported once
                // until the next Refresh.
                devFound = this.devices[event_Renamed.Info.Address.ToString()] as WelnolioDeviceFound;
                if (devFound == null)
                {
                    try
                    {
                        // Expects the second answer to be a Text record; any other shape throws,
                        // the exception is swallowed, and the device is not recorded.
                        String s = (event_Renamed.Info.IcomingPacket.answers[1] as Text).TextValue;

                        devFound = new WelnolioDeviceFound(event_Renamed.Info.Address);
                        devFound.Name = this.GetStringValue(s, "prod_sname");
                        devFound.FirmwareVersion = this.GetStringValue(s, "firmware");
                        devFound.DevType = DeviceType.VIVOTEK_WELNOLIO;
                        devFound.Channels = 2;

                        string rtspPort = this.GetStringValue(s, "rtsp_port");
                        int rtspPortInt = 0;
                        // The port is set only when rtsp_port parses as an integer; a null or
                        // non-numeric value leaves it unchanged.
                        if (int.TryParse(rtspPort, out rtspPortInt))
                            devFound.Port = rtspPortInt;

                        String devName = devFound.Name.ToUpper();

                        this.devices[event_Renamed.Info.Address.ToString()] = devFound;
                        ret = true;
                    }
                    catch (Exception ex) { }
                }
            }

            // Events are raised outside the lock: found first, then the entry is marked verified
            // and an update event follows.
            if (ret)
            {
                base.OnDeviceFound(new DeviceSearchEventArgs(devFound));

                devFound.State = DetectigState.CHECK_VERIFED;

                this.cntScaned++;
                base.OnDeviceUpdateInfo(new DeviceSearchEventArgs(devFound));
            }
        }

        public void ServiceRemoved(Object event_sender, ServiceEvent event_Renamed)
        {
        }

        public void ServiceResolved(Object event_sender, ServiceEvent event_Renamed)
        {
        }

        public override bool Start()
        {
            base.Start();
            // Stopping first ensures that at most one scan thread runs after a repeated Start.
            StopWorkThread();
            StartWorkThread();
            Refresh();
            return true;
        }

        public override void Stop()
        {
            Close();
        }

        public override void Refresh()
        {
            lock (this.devices)
            {
                // Clearing the table and the count lets every device be found and reported again.
                this.devices.Clear();
            }
            this.cntScaned = 0;

            this.CloseMdns();
            StartMdns();
        }

        public override bool IsReady
        {
            get
            {
                if (!Quasaren.Common.Static.Version.TestMode)
                    return true;
                return base.IsReady;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Disposing stops the scan thread and closes mDNS before the base dispose runs.
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
