/*
 * Shows one playback session as a DataGridView row. The Session setter fills the cells that stay
 * fixed for a connection: remote endpoint, client type and connection time. Refersh updates the
 * rest: seconds since the last received frame, byte totals, login and camera. The row must already
 * hold at least eleven cells, since the column constants run from 0 to 10.
 */
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Interface;
using System;
using System.Windows.Forms;
using Interfaces = Quasaren.Common.Interfaces;
using CalculateDiskSize = Quasaren.Common.Calculate.DiskSize;
using Static = Quasaren.Common.Static;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_GUI
{
    public class ServerSessionRow : DataGridViewRow
    {
        private IPlaybackSession session;

        /// <summary>
        /// These cell indexes are shared by every row; column 0 is never written by this class.
        /// </summary>
        internal static int Column_LP = 0;
        internal static int Column_IP = 1;
        internal static int Column_Who = 2;
        internal static int Column_Login = 3;
        internal static int Column_Camera = 4;
        internal static int Column_PlayerStamp = 5;
        internal static int Column_TimeConection = 6;
        internal static int Column_LastFrame = 7;
        internal static int Column_Recive = 8;
        internal static int Column_Send = 9;

        internal static int Column_ClientType = 10;

        /// <summary>
        /// Ticks are 100 ns, so dividing by 10,000,000 gives whole seconds, truncated: a
        /// 25,000,000-tick gap shows 2. Convert.ToInt32 throws OverflowException once the gap
        /// passes int.MaxValue seconds.
        /// </summary>
        private void SetConnectionLastFrame()
        {
            long dt = DateTime.Now.Ticks;
            long time = session.LastRecivingFrame.Ticks;
            long tspanTicks = dt - time;

            int seconds = Convert.ToInt32(tspanTicks / (10000000));

            this.Cells[Column_LastFrame].Value = seconds;
        }

        private void SetRecivindAndSendTotal()
        {
            this.Cells[Column_Recive].Value = CalculateDiskSize
                .ConvertBytesToUserString(session.ReciveTotal);

            this.Cells[Column_Send].Value = CalculateDiskSize
                .ConvertBytesToUserString(session.SendTotal);

            this.Cells[Column_TimeConection].Value = session.ConnectionStamp;

            IPlaybackSession playSession = session;

            if (playSession != null)
            {
                this.Cells[Column_Who].Value = playSession.Login;

                if (playSession.IsLogged == true)
                {
                    this.Cells[Column_Login].Value = Static.StaticTexts.text_Yes;
                }
                else
                {
                    this.Cells[Column_Login].Value = Static.StaticTexts.text_No;
                }

                // DateTime.MinValue means there is no start stamp yet, and in that case the cell
                // keeps whatever it held before.
                if (playSession.LastSetStartStamp != DateTime.MinValue)
                {
                    this.Cells[Column_PlayerStamp].Value = playSession.LastSetStartStamp.ToString("yyyy-MM-dd HH:mm:ss");
                }

                this.Cells[Column_Camera].Value = playSession.Path + " " + playSession.Camera;
            }
        }

        public IPlaybackSession Session
        {
            get => session;
            set
            {
                session = value;

                if (session != null)
                {
                    // IP and client type are set only when a TcpClient exists. Assigning a null
                    // Session leaves every earlier cell value in place.
                    if (session.TcpClient != null)
                    {
                        this.Cells[Column_IP].Value = session.TcpClient.Client.RemoteEndPoint.ToString();
                        this.Cells[Column_ClientType].Value = session.ClientType;
                    }

                    this.Cells[Column_TimeConection].Value = session.ConnectionStamp;
                }
            }
        }

        /// <summary>
        /// Needs a non-null Session first, because SetConnectionLastFrame reads it without a check.
        /// Call it repeatedly to keep the changing columns current.
        /// </summary>
        public void Refersh()
        {
            SetConnectionLastFrame();
            SetRecivindAndSendTotal();
        }
    }
}
