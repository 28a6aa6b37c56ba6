/*
 * A grid row showing one server session. The static ID_ fields hold column indexes and must be set
 * before any row is filled, since every cell write indexes by them. Assigning Session fills the
 * fixed columns once and takes the first traffic sample. Repeated Refersh calls then update the
 * last-frame age, the byte totals and the send and receive bandwidth. Bandwidth is the byte delta
 * since the previous sample, passed through an Average built with 3, and shown in bits per second.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Calculate;
using Quasaren.Common.Base;


namespace Quasaren.Net.QuasarenServer.ZalveMex
{
    public class QuasarenServerSessionRow : DataGridViewRow
    {
        public static int ID_LP;
        public static int ID_IP;
        public static int ID_CAMERA;
        public static int ID_TIMESTAMP;
        public static int ID_USER;
        public static int ID_LASTFRAME;
        public static int ID_RECEIVE;
        public static int ID_SEND;
        public static int ID_BANDWIDTH_SEND;
        public static int ID_BANDWIDTH_RECV;
        public static int ID_CLIENT_TYPE;


        private Average bandSendAvarage = new Quasaren.Common.Base.Average(3);
        private Average bandRecvAvarage = new Quasaren.Common.Base.Average(3);
        long bandSend = 0;
        long bandRecv = 0;
        long lastTotalSend = 0;
        long lastTotalRecv = 0;
        DateTime timeStat = DateTime.Now;

        // Session или DeviceSession
        IServerSession session;
        /// <summary>
        /// Whole seconds since the last received frame, truncated: at 10,000,000 ticks per second,
        /// 25,000,000 elapsed ticks shows 2.
        /// </summary>
        void SetConnectionLastFrame()
        {
            var nowTick = DateTime.Now.Ticks;
            var lastTick = session.LastRecivingFrame.Ticks;
            var ld = nowTick - lastTick;
            int s = Convert.ToInt32(ld / 10000000);
            this.Cells[ID_LASTFRAME].Value = s;
        }
        void SetRecivindAndSendTotal()
        {
            long sendTotal = session.SendTotal;
            long recivTotal = session.ReciveTotal;

            Cells[ID_RECEIVE].Value = DiskSize.ConvertBytesToUserString(recivTotal);
            Cells[ID_SEND].Value = DiskSize.ConvertBytesToUserString(sendTotal);

            var timeNow = DateTime.Now;
            // Skips the rate update when both samples share one clock reading, which avoids a
            // divide by zero; the previous rates are reused.
            if ((timeNow - timeStat).TotalMilliseconds > 0)
            {
                // Bytes per second equals 1000 × byte delta / elapsed ms; for example, 500,000
                // bytes over 2,000 ms gives 250,000.
                bandSend = (long)(1000 * (sendTotal - lastTotalSend) / (timeNow - timeStat).TotalMilliseconds);
                bandRecv = (long)(1000 * (recivTotal - lastTotalRecv) / (timeNow - timeStat).TotalMilliseconds);
            }
            // The first sample measures from row construction with last totals of zero, so it
            // counts every byte moved so far.
            timeStat = timeNow; lastTotalSend = sendTotal; lastTotalRecv = recivTotal;

            bandSendAvarage.AddValue((int)bandSend);
            bandRecvAvarage.AddValue((int)bandRecv);

            // Multiplying by 8 turns bytes into bits: 250,000 B/s becomes 2,000,000 bps before
            // unit scaling.
            Cells[ID_BANDWIDTH_RECV].Value = DiskSize.GetValueWithUnits((long)(bandRecvAvarage.Result * 8), true, "bps");
            Cells[ID_BANDWIDTH_SEND].Value = DiskSize.GetValueWithUnits((long)(bandSendAvarage.Result * 8), true, "bps");
        }
        public IServerSession Session
        {
            get
            {
                return session;
            }
            set
            {
                session = value;
                if (session != null)
                {
                    // IP, timestamp and user are written only here; Refersh does not update them.
                    // The endpoint text includes the port.
                    Cells[ID_IP].Value = session.TcpClient.Client.RemoteEndPoint.ToString();
                    var quasarenSession = session as QuasarenServer_Engine.QuasarenDeviceSession;
                    Cells[ID_TIMESTAMP].Value = session.ConnectionStamp;
                    Cells[ID_USER].Value = session.User;
                    Cells[ID_CLIENT_TYPE].Value = Session?.ClientType ?? "";
                    SetConnectionLastFrame();
                    SetRecivindAndSendTotal();
                }
            }
        }
        public void Refersh()
        {
            SetConnectionLastFrame();
            SetRecivindAndSendTotal();
            Cells[ID_CLIENT_TYPE].Value = Session?.ClientType ?? "";
        }
    }
}
