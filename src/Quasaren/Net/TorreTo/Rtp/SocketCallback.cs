/*
 * Holds a receive buffer, a raw-data callback, a semaphore and a socket together as public fields,
 * with no behaviour.
 */
using System.Net.Sockets;
using System.Threading;
using Seldelor.Utilities.Date;
using System;

namespace Quasaren.Net.TorreTo.Rtp
{
    public class SocketCallback
    {

        public byte[] Buffer;

        public RtpCallbacks.RawDataDelegate callback;

        public Semaphore semaphore;

        public Socket socket;

    }
}
