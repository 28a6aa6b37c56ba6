/*
 * Grid row showing one server session. Assigning Session fills the address, camera, timestamp,
 * user, client type, state and traffic cells, and Refersh later updates only the state, last-frame
 * age and traffic totals. Column positions come from the static ID_ fields. These default to zero
 * and must be set to the grid's column indexes before any row is filled.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Common.Calculate;
using Quasaren.Net.RtspServer;
using Quasaren.Common.Interfaces;

namespace Quasaren.Net.QuasarenRtspServer.ZalriRen
{
    public class ServerSessionRow : DataGridViewRow
    {
        public static int ID_LP;
        public static int ID_IP;
        public static int ID_CAMERA;
        public static int ID_TIMESTAMP;
        public static int ID_USER;
        public static int ID_STATE;
        public static int ID_LASTFRAME;
        public static int ID_RECEIVE;
        public static int ID_SEND;
        public static int ID_RTP;
        public static int ID_FRAMES;
        public static int ID_BUFFERS;
        public static int ID_CLIENTTYPE;

        private IServerSession session;

        private void SetConnectionLastFrame()
        {
            // Ticks are 100 ns, so dividing by 10,000,000 gives whole seconds, truncated:
            // 25,000,000 ticks give 2. Convert.ToInt32 throws OverflowException if the gap exceeds
            // Int32.MaxValue seconds.
            long now = DateTime.Now.Ticks;
            long lastFrame = session.LastRecivingFrame.Ticks;
            long period = now - lastFrame;
            int sec = Convert.ToInt32(period / 10000000); //to convert from form of ticks to sec 
            Cells[ID_LASTFRAME].Value = sec;
        }

        private void SetRecivindAndSendTotal()
        {
            Cells[ID_RECEIVE].Value = DiskSize.ConvertBytesToUserString(session.ReciveTotal);
            Cells[ID_SEND].Value = DiskSize.ConvertBytesToUserString(session.SendTotal);
            // In test mode, RTSP sessions also show the RTP packet count, frames sent with their
            // info text, and buffer info; other sessions leave those cells unchanged.
            if (Quasaren.Common.Static.Version.TestMode)
            {
                IRtspSession tmSes = Session as IRtspSession;
                if (tmSes != null)
                {
                    Cells[ID_RTP].Value = tmSes.PacketSent.ToString();
                    Cells[ID_FRAMES].Value = ((IVideoSession)tmSes).FramesSent.ToString() + " ( " + tmSes.FramesSentInfo + ")";
                    Cells[ID_BUFFERS].Value = tmSes.BuffersInfo;
                }
            }
        }

        private void UpdateStreamState()
        {
            IRtspSession ses = Session as IRtspSession;
            // Sessions that are not an IRtspSession are always shown as live.
            if (ses != null)
                Cells[ID_STATE].Value = ses.IsAVPused ? StaticTexts.text_Pause : StaticTexts.text_Live;
            else
                Cells[ID_STATE].Value = StaticTexts.text_Live;
        }

        public IServerSession Session
        {
            get { return session; }
            set
            {
                session = value;
                // Assigning null stores null but leaves all cells unchanged.
                if (session != null)
                {
                    // Empty text is shown when the client, socket or endpoint is missing.
                    string tmIP = session.TcpClient?.Client?.RemoteEndPoint?.ToString();
                    if(tmIP != null)
                        Cells[ID_IP].Value = tmIP;
                    else
                        Cells[ID_IP].Value = "";

                    IVideoSession vs = session as IVideoSession;
                    // For a session that is not an IVideoSession both parts are null, and the cell
                    // reads " ()".
                    string tmNameCam = $"{vs?.Path} ({vs?.Camera})";
                    Cells[ID_CAMERA].Value = tmNameCam;
                    Cells[ID_TIMESTAMP].Value = session.ConnectionStamp;
                    Cells[ID_USER].Value = session.User;
                    Cells[ID_CLIENTTYPE].Value = session.ClientType;
                    UpdateStreamState();
                    SetConnectionLastFrame();
                    SetRecivindAndSendTotal();
                    }
                }
        }

        /// <summary>
        /// Needs a non-null Session; the IP, camera, user and timestamp cells are not refreshed
        /// here.
        /// </summary>
        public void Refersh()
        {
            SetConnectionLastFrame();
            SetRecivindAndSendTotal();
            UpdateStreamState();
        }
    }
}
