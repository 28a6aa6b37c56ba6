using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// A source whose RTP arrives on a local UDP port and its RTCP on the next port up (RFC 3550,
    /// 11). StartReceive binds both ports and hands every datagram to the given delegate; each
    /// socket's pending receive is held by a SocketCallback, whose semaphore is released when its
    /// receiving ends.
    /// </summary>
    public class RtpParticipant
    {
        private const int MAX_DATAGRAM = 65536;

        private readonly uint ssrc;
        private readonly IPEndPoint rtpEndPoint;
        private SocketCallback rtp;
        private SocketCallback rtcp;
        private volatile bool receiving;

        public RtpParticipant(uint ssrc, IPEndPoint rtpEndPoint)
        {
            this.ssrc = ssrc;
            this.rtpEndPoint = rtpEndPoint;
        }

        public uint SSRC
        {
            get { return ssrc; }
        }

        public IPEndPoint RtpEndPoint
        {
            get { return rtpEndPoint; }
        }

        public IPEndPoint RtcpEndPoint
        {
            get { return new IPEndPoint(rtpEndPoint.Address, rtpEndPoint.Port + 1); }
        }

        public void StartReceive(RtpCallbacks.RawDataDelegate rtpData, RtpCallbacks.RawDataDelegate rtcpData)
        {
            if (receiving)
                return;
            receiving = true;
            rtp = Open(rtpEndPoint, rtpData);
            rtcp = Open(RtcpEndPoint, rtcpData);
            Receive(rtp);
            Receive(rtcp);
        }

        /// <summary>
        /// Closes both sockets and waits up to a second for each pending receive to end.
        /// </summary>
        public void StopReceive()
        {
            if (!receiving)
                return;
            receiving = false;
            foreach (var sc in new[] { rtp, rtcp })
            {
                sc.socket.Close();
                sc.semaphore.WaitOne(1000);
            }
        }

        private static SocketCallback Open(IPEndPoint endPoint, RtpCallbacks.RawDataDelegate callback)
        {
            var socket = new Socket(endPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(endPoint);
            return new SocketCallback
            {
                socket = socket,
                Buffer = new byte[MAX_DATAGRAM],
                callback = callback,
                semaphore = new Semaphore(0, 1),
            };
        }

        private void Receive(SocketCallback sc)
        {
            try
            {
                sc.socket.BeginReceive(sc.Buffer, 0, sc.Buffer.Length, SocketFlags.None, OnReceived, sc);
            }
            catch (Exception)
            {
                sc.semaphore.Release();
            }
        }

        private void OnReceived(IAsyncResult ar)
        {
            var sc = (SocketCallback)ar.AsyncState;
            int count;
            try
            {
                count = sc.socket.EndReceive(ar);
            }
            catch (Exception)
            {
                sc.semaphore.Release();
                return;
            }
            if (count > 0 && sc.callback != null)
            {
                byte[] data = new byte[count];
                Array.Copy(sc.Buffer, data, count);
                try
                {
                    sc.callback(data);
                }
                catch (Exception)
                {
                }
            }
            if (receiving)
                Receive(sc);
            else
                sc.semaphore.Release();
        }
    }
}
