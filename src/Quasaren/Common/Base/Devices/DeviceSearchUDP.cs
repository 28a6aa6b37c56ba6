/*
 * Runs a UDP device search. A background thread listens on the listen port and hands each
 * non-empty datagram to the derived class's OnDataReceived. Start sends the search message to the
 * target address, which by default is the broadcast address on port 4022. Start and Stop hold a
 * lock on the instance and tear down any previous socket and thread before building new ones, and
 * Refresh is simply Stop followed by Start. The base class's found and scanned counts change only
 * through whatever raisers the derived class calls.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Common.Base.Devices
{
    public abstract class DeviceSearchUDP : DeviceSearch
    {
        private byte[] message;

        int udpPortListen = 4022;
        int udpPortSend = 4022;
        string address = "255.255.255.255";

        public DeviceSearchUDP(string address, int portListen, int portSendTo, byte[] msgToInit)
        {
            this.address = address;
            this.udpPortListen = portListen;
            this.udpPortSend = portSendTo;
            this.message = msgToInit;
        }

        /// <summary>
        /// Uses the same port for listening and for sending.
        /// </summary>
        public DeviceSearchUDP(string address, int port, byte[] msgToInit) : this(address, port, port, msgToInit) { }


        public int UdpPort
        {
            get { return udpPortListen; }
            set { udpPortListen = value; }
        }

        public int UdpPortSend
        {
            get { return udpPortSend; }
            set { udpPortSend = value; }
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

        bool isRunning = false;
        Thread thread = null;
        UdpClient sockListner = null;

        protected abstract void OnDataReceived(byte[] data);

        private void ListnerUdp()
        {
            // Receive overwrites this endpoint with each sender's address; its starting value does
            // not filter which datagrams arrive.
            IPEndPoint object_RemoteEndpoint = new IPEndPoint(IPAddress.Parse(Address), udpPortListen);
            try
            {
                // The socket is created on the listener thread but kept in a field so Start and
                // Stop can close it from outside. Closing it makes the blocking Receive throw, and
                // the outer catch ends the loop.
                sockListner = new UdpClient(udpPortListen);
                while (isRunning)
                {
                    byte[] data = sockListner.Receive(ref object_RemoteEndpoint);

                    if (data != null && data.Length != 0)
                    {
                        // A failing handler is only written to the console, so one bad datagram
                        // does not stop listening.
                        try
                        {
                            OnDataReceived(data);
                        }
                        catch (Exception exc)
                        {
                            Console.WriteLine(exc.ToString());
                        }
                    }
                    else
                        Thread.Sleep(10);
                }
            }
            catch (Exception) { }
            if (sockListner != null)
                sockListner.Close();
        }

        /// <summary>
        /// Clears the flag the loop checks and waits up to 500 ms for the thread. A thread blocked
        /// in Receive notices the flag only after a datagram arrives or its socket is closed.
        /// </summary>
        private void StopTheard()
        {
            isRunning = false;
            if (thread?.Join(500) ?? false)
                thread?.Interrupt();

            thread = null;
        }

        public override bool Start()
        {
            lock (this)
            {
                // Without a message nothing starts, and the counters from the previous search are
                // kept.
                if (message == null)
                    return false;

                base.Start();

                // Closing the old socket before stopping the thread releases its blocked Receive,
                // so the join can finish.
                if (sockListner != null)
                    sockListner.Close();
                StopTheard();
                sockListner = null;

                thread = new Thread(new ThreadStart(ListnerUdp));
                try
                {
                    isRunning = true;
                    thread.Start();
                    // The 100 ms pause gives the listener thread time to bind its socket before
                    // the message goes out, so quick replies find it open.
                    Thread.Sleep(100);
                    SendMessage(message);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        public override void Stop()
        {
            lock (this)
            {
                StopTheard();
                if (sockListner != null)
                    sockListner.Close();
                sockListner = null;
            }
        }

        /// <summary>
        /// With adapter at -1, the message goes out once from every IPv4 address of this host, each
        /// through a short-lived socket on an ephemeral port. A socket that fails is closed and the
        /// next address is tried. Otherwise the message is sent only from Ip_adapter.
        /// </summary>
        protected virtual void SendMessage(byte[] msg)
        {
            IPEndPoint object_RemoteEndpoint = new IPEndPoint(IPAddress.Parse(Address), UdpPortSend);

            IPAddress[] ipHE = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            if (adapter == -1)
            {
                for (int i = 0; i < ipHE.Length; i++)
                {

                    if (ipHE[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        IPAddress ipAddress = new IPAddress(ipHE[i].GetAddressBytes());
                        IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, 0);
                        UdpClient sockSender = null;

                        try
                        {
                            sockSender = new UdpClient(ipEndPoint);
                            IPEndPoint object_RemoteEndpoint1 = new IPEndPoint(IPAddress.Parse(Address), UdpPortSend);
                            sockSender.Send(msg, msg.Length, object_RemoteEndpoint1);
                        }
                        catch (Exception)
                        {
                        }

                        if (sockSender != null)
                        {
                            sockSender.Close();
                        }
                    }
                }
            }
            else
            {
                IPAddress ipAddress = IPAddress.Parse(Ip_adapter);
                IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, 0);
                UdpClient sockSender = null;

                try
                {
                    sockSender = new UdpClient(ipEndPoint);
                    IPEndPoint object_RemoteEndpoint1 = new IPEndPoint(IPAddress.Parse(Address), UdpPortSend);
                    sockSender.Send(msg, msg.Length, object_RemoteEndpoint1);
                }
                catch (Exception)
                {
                }

                if (sockSender != null)
                {
                    sockSender.Close();
                }
            }
        }

        public override void Refresh()
        {
            Stop();
            Start();
        }

        /// <summary>
        /// Stops the listener thread before base disposal marks the object as disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            StopTheard();
            base.Dispose(disposing);
        }

    }// clasa abstracta DeviceSearchUDP
}
