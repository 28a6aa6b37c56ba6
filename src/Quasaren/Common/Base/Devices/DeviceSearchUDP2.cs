/*
 * Searches the network for devices over UDP. Start opens a background listener thread, then after
 * a short or long delay sends the configured message from local IPv4 addresses (or from one chosen
 * adapter) to a broadcast, multicast or explicit search address. Each reply that reaches the
 * listener port is handed to the abstract OnDataReceived, which a subclass implements. Stop,
 * Refresh and Dispose close the socket to unblock the listener and then join its thread. The
 * isRunning flag, the thread and the listener socket are shared by the caller's thread, the
 * listener thread and the delayed send task.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Seldelor.Utilities.Date;
using System.Net.NetworkInformation;

namespace Quasaren.Common.Base.Devices
{
    public abstract class DeviceSearchUDP2 : DeviceSearch
    {
        /// <summary>
        /// Destination of sends when searchAddress is empty, and the group the listener joins in
        /// multicast mode; the default is the IPv4 limited broadcast address.
        /// </summary>
        private string address = "255.255.255.255";
        private bool isRunning = false;
        private int udpPort = 6666,adapter=-1;
        /// <summary>
        /// Local port the listener binds to, so replies must come back here; it is separate from
        /// udpPort, where requests are sent.
        /// </summary>
        private int listenerPort = 6667;
        private byte[] message = null;
        private Thread thread = null;
        private UdpClient sockListner = null;
        private bool multicast = false;
        private bool longSearch = false;
        /// <summary>
        /// When empty, sends go to Address; otherwise this replaces Address as the send
        /// destination, while the listener still uses Address.
        /// </summary>
        private string searchAddress = "";

        /// <summary>
        /// abort is the Join timeout used when stopping in multicast mode; sleep is the wait before
        /// sending when longSearch is set.
        /// </summary>
        int abort = 15000, sleep = 15000;
        /// <summary>
        /// Only stores settings, and no socket or thread is opened until Start; a null msgToInit
        /// makes Start return false.
        /// </summary>
        public DeviceSearchUDP2(string address, int port, byte[] msgToInit,bool _multicast=false,bool _longSearch=false,int _abort = 15000,int _sleep=15000,string _searchAddress="")
        {
            this.address = address;
            udpPort = port;
            message = msgToInit;
            multicast = _multicast;
            longSearch = _longSearch;
            abort = _abort;
            sleep = _sleep;
            searchAddress = _searchAddress;

        }

        public int ListenerPort
        {
            get { return listenerPort; }
            set { listenerPort = value; }
        }

        public int UdpPort
        {
            get { return udpPort; }
            set { udpPort = value; }
        }
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public byte[] Message
        {
            get { return message; }
            set { message = value; }
        }

        protected virtual void ListnerUdp()
        {
            // This endpoint only seeds Receive, which overwrites it with the address and port of
            // each sender.
            IPEndPoint EndPoint = new IPEndPoint(IPAddress.Parse(Address),ListenerPort);
            if (!multicast)
            {
               

                try
                {
                    // Binds the listener port on all local addresses, so replies arriving on any
                    // interface reach it.
                    sockListner = new UdpClient(ListenerPort);
                    while (isRunning)
                    {
                        // Receive blocks; StopTheard closes the socket to unblock it, and the
                        // resulting exception ends the loop through the catch below.
                        byte[] data = sockListner.Receive(ref EndPoint);

                        if (data != null && data.Length != 0)
                        {
                            try
                            {
                                OnDataReceived(data);
                            }
                            catch (Exception exc3)
                            {
                                Console.WriteLine(exc3.ToString());
                            }
                        }


                    }
                }
                catch (Exception e)
                {
                    // Closing the socket from StopTheard lands here after isRunning has been
                    // cleared, so only failures during a live search are printed.
                    if (isRunning) Console.WriteLine(e.ToString());
                }
            }
            else/*MULTICAST MODE */
            {
                try
                {
                    sockListner = new UdpClient(listenerPort);
                    IPAddress ip = IPAddress.Parse(Address);
                    // With adapter at -1, joins the group on every Ethernet or Wi-Fi interface,
                    // using only the first IPv4 address of each; an interface that throws is
                    // printed and skipped.
                    if(DeviceSearch.adapter == -1)
                    {
                        NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                        NetworkInterface nif;
                        for (int i = 0; i < networkInterfaces.Length; i++)
                        {

                            nif = networkInterfaces[i];
                            try
                            {
                                if (nif.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || nif.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                                {
                                    foreach (UnicastIPAddressInformation ip2 in nif.GetIPProperties().UnicastAddresses)
                                        if (ip2.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                        {
                                            Console.WriteLine(nif.Name + " " + nif.Description + nif.OperationalStatus.ToString());

                                            // Sets the time-to-live for multicast sent from this
                                            // socket to 5 before it joins the group.
                                            sockListner.Ttl = 5;
                                            sockListner.JoinMulticastGroup(ip, ip2.Address);

                                            // Leaves the address loop after the first IPv4 match,
                                            // so each interface joins the group once.
                                            break;
                                        }
                                }
                            }
                            catch (Exception exc2)
                            {
                                Console.WriteLine(exc2.ToString());
                            }
                        }
                    }
                    else
                    {
                        sockListner.Ttl = 5;
                        // With an adapter chosen, joins only on the address held in the base
                        // class's Ip_adapter.
                        sockListner.JoinMulticastGroup(ip, IPAddress.Parse(DeviceSearch.Ip_adapter));
                    }
                    while (isRunning)
                    {
                        var data = sockListner.Receive(ref EndPoint);
                        if (data != null && data.Length != 0)
                        {
                            try
                            {
                                OnDataReceived(data);
                            }
                            catch (Exception exc3)
                            {
                                Console.WriteLine(exc3.ToString());
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    if (isRunning) Console.WriteLine(exc.ToString());
                }
            }
            // Reached after either mode's loop or its catch, so the socket is closed whenever the
            // listener thread ends.
            if (sockListner != null) sockListner.Close();

        }
        /// <summary>
        /// Called on the listener thread for each non-empty datagram; an exception from it is
        /// printed and the receive loop keeps running.
        /// </summary>
        protected abstract void OnDataReceived(byte[] data);



        /// <summary>
        /// isRunning is set before Start so the new thread's loop does not exit at once; if a
        /// thread already exists, nothing new starts and the current flag is returned.
        /// </summary>
        private bool StartThread()
        {
            if (thread == null)
            {
                thread = new Thread(new ThreadStart(ListnerUdp));
                thread.IsBackground = true;
                isRunning = true;
                thread.Start();
            }
            return isRunning;
        }

        private void StopTheard()
        {
            isRunning = false;
            if (thread != null)
            {
                try
                {
                    // Closing the socket is what unblocks Receive on the listener thread; clearing
                    // isRunning alone would leave it waiting for the next datagram.
                    if (sockListner != null) sockListner.Close();
                    sockListner = null;
                    if (multicast)
                    {
                        // Waits up to abort milliseconds in multicast mode and 1000 otherwise,
                        // then interrupts a thread that has not ended; any exception here is
                        // swallowed.
                        if (!thread.Join(abort)) thread.Interrupt();
                    }
                    else
                    {
                        if (!thread.Join(1000)) thread.Interrupt();
                    }
                }
                catch
                {
                }
                // Cleared so that the next StartThread creates a fresh thread.
                thread = null;
            }
        }

        public override bool Start()
        {
            lock (this)
            {
                // Without a message there is nothing to send, so the search is not started.
                if (message == null) return false;
                base.Start();
                // Stopping first makes Start act as a restart: any running listener is shut down
                // before a new one is opened.
                StopTheard();
                StartThread();
                // The send runs on a task after a delay, so the listener is already running when
                // replies come back. With longSearch the delay is sleep (default 15000), otherwise
                // 100. The wait ends early if isRunning turns false, and the message is sent even
                // then.
                System.Threading.Tasks.Task.Run(() =>
                {
                    DateTime t = DateTime.Now;
                    int sl = longSearch == true ? sleep : 100;
                    while (isRunning && !t.IsTimeout(sl)) Thread.Sleep(10);
                    SendMessage(message);
                });
            }
            return true;

        }

        public override void Stop()
        {
            lock (this)
            {
                StopTheard();
                // StopTheard only closes the socket when a thread exists; this also closes one
                // left open without a thread.
                if (sockListner != null) sockListner.Close();
                sockListner = null;
            }
        }

        /// <summary>
        /// Sends one datagram from each local IPv4 address resolved from the host name, binding a
        /// client to that address on a system-chosen port. A failed send is ignored and the next
        /// address is tried. The 300 ms pause between addresses means three IPv4 addresses make the
        /// call take about 900 ms.
        /// </summary>
        protected virtual void SendMessage(byte[] msg)
        {
            IPEndPoint anyMask;
            if(searchAddress=="")
                 anyMask = new IPEndPoint(IPAddress.Parse(Address), udpPort);
            else
                anyMask = new IPEndPoint(IPAddress.Parse(searchAddress), udpPort);

            IPAddress[] IpAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            if(DeviceSearch.adapter == -1)
            {
                for (int k = 0; k < IpAddresses.Length; k++)
                {
                    if (IpAddresses[k].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        IPAddress saveBroadcast = new IPAddress(IpAddresses[k].GetAddressBytes());
                        IPEndPoint anyip = new IPEndPoint(saveBroadcast, 0);
                        UdpClient client = null;
                        try
                        {
                            client = new UdpClient(anyip);
                            IPEndPoint ip;
                            if (searchAddress == "")
                                ip = new IPEndPoint(IPAddress.Parse(Address), udpPort);
                            else
                                ip = new IPEndPoint(IPAddress.Parse(searchAddress), udpPort);

                            client.Send(msg, msg.Length, ip);
                        }
                        catch (Exception exc)
                        {
                        }
                        if (client != null)
                        {
                            client.Close();
                        }
                        Thread.Sleep(300);
                    }
                }
            }
            else
            {
                // With an adapter chosen, sends once, and only from that adapter's address.
                IPAddress saveBroadcast = IPAddress.Parse(DeviceSearch.Ip_adapter);
                IPEndPoint anyip = new IPEndPoint(saveBroadcast, 0);
                UdpClient client = null;
                try
                {
                    client = new UdpClient(anyip);
                    IPEndPoint ip;
                    if (searchAddress == "")
                        ip = new IPEndPoint(IPAddress.Parse(Address), udpPort);
                    else
                        ip = new IPEndPoint(IPAddress.Parse(searchAddress), udpPort);

                    client.Send(msg, msg.Length, ip);
                }
                catch (Exception exc)
                {
                }
                if (client != null)
                {
                    client.Close();
                }
            }
        }

        /// <summary>
        /// Sends from every local IPv4 address whatever the adapter setting, with no pause between
        /// addresses.
        /// </summary>
        protected virtual void SendMessage(byte[] msg, int param)
        {
            IPEndPoint anyMask;
            if (searchAddress == "")
                anyMask = new IPEndPoint(IPAddress.Parse(Address), udpPort);
            else
                anyMask = new IPEndPoint(IPAddress.Parse(searchAddress), udpPort);

            IPAddress[] IpAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            for (int k = 0; k < IpAddresses.Length; k++)
            {
                if (IpAddresses[k].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    IPAddress saveBroadcast = new IPAddress(IpAddresses[k].GetAddressBytes());
                    IPEndPoint anyip = new IPEndPoint(saveBroadcast, 0);
                    UdpClient client = null;
                    try
                    {
                        client = new UdpClient(anyip);
                        IPEndPoint ip;
                        if (searchAddress == "")
                            ip = new IPEndPoint(IPAddress.Parse(Address), udpPort);
                        else
                            ip = new IPEndPoint(IPAddress.Parse(searchAddress), udpPort);

                        client.Send(msg, msg.Length, ip);
                    }
                    catch (Exception exc)
                    {
                    }
                    if (client != null)
                    {
                        client.Close();
                    }
                }
            }
        }

        /// <summary>
        /// The parameters hide the Address property and the udpPort field, so this sends to the
        /// given destination rather than the configured one; it needs no running listener.
        /// </summary>
        public void SendToNetwork(string Address, int udpPort, byte[] msg)
        {
            IPEndPoint anyMask = new IPEndPoint(IPAddress.Parse(Address), udpPort);
            IPAddress[] IpAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            for (int k = 0; k < IpAddresses.Length; k++)
            {
                if (IpAddresses[k].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    IPAddress saveBroadcast = new IPAddress(IpAddresses[k].GetAddressBytes());
                    IPEndPoint anyip = new IPEndPoint(saveBroadcast, 0);
                    UdpClient client = null;
                    try
                    {
                        client = new UdpClient(anyip);
                        IPEndPoint ip = new IPEndPoint(IPAddress.Parse(Address), udpPort);
                        client.Send(msg, msg.Length, ip);
                    }
                    catch (Exception exc)
                    {
                    }
                    if (client != null) client.Close(); ;
                }
            }
        }

        /// <summary>
        /// Start would stop the thread on its own, but Stop also closes a socket that was left
        /// without a thread.
        /// </summary>
        public override void Refresh()
        {
            Stop();
            Start();
        }

        /// <summary>
        /// Stops the listener thread before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            StopTheard();
            base.Dispose(disposing);
        }
    }

}
