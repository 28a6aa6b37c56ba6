/*
 * A settings and status page for the server engine. On load it binds to Root.QuasarenServer only
 * when that object is the QuasarenServer engine type; otherwise it disables itself and leaves
 * server null. A one-second timer then polls the engine for its running state and connection
 * count, updating the status label and enabling one of Start or Stop. The buttons forward to the
 * engine's Open and Close. Save copies the autorun and port fields back into the engine's
 * configuration before persisting it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Base;

using Quasaren.Forms.NBase_GUI;

using Quasaren.Net.Server;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;
using Quasaren.Net.QuasarenRtspServer.ZalriRen;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;


namespace Quasaren.Net.QuasarenServer.ZalveMex.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class ServerControl : UserControl, IClose, ISave
    {
        /// <summary>
        /// Stays null when Root.QuasarenServer is not this engine type; every handler checks for
        /// null before use.
        /// </summary>
        QuasarenServer_Engine.QuasarenServer server;


        public ServerControl()
        {
            InitializeComponent();
            ctrlNPicture_reset.BackColor = CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_close.BackColor = CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_Open.BackColor = CalsavexPalette.BasePalette.DimGray;

            BackColor = CalsavexPalette.BasePalette.Graphite;
            ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        }
        /// <summary>
        /// Keeps Start and Stop mutually exclusive: with isOpen true only Stop can be clicked, with
        /// false only Start.
        /// </summary>
        void SetButtons(bool isOpen)
        {
            ctrlNPicture_close.Enabled = isOpen;
            ctrlNPicture_Open.Enabled = !isOpen;
        }
        /// <summary>
        /// Fires every 1000 ms, since the timer is enabled in InitializeComponent; ticks while
        /// server is still null do nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (server != null)
            {
                if (server.IsServerRunning())
                {
                    label_serverIs_.Text = StaticTexts.text_serverIsRunning;
                    label_serverIs_.ForeColor = Color.Gainsboro;
                    SetButtons(true);
                }
                else
                {
                    label_serverIs_.Text = StaticTexts.text_serverIsntRunning;
                    label_serverIs_.ForeColor = Color.Gold;
                    SetButtons(false);
                }
                // The count label is refreshed on every bound tick, whether or not the server is
                // running.
                label_QuasarenConnectionCount_Value.Text = server.GetAcctuallyConnectionCount().ToString();
            }
        }

        private void ctrlNPicture_Open_Click(object sender, EventArgs e)
        {
            if (server != null)
                server.Open();
        }

        private void ctrlNPicture_close_Click(object sender, EventArgs e)
        {
            if (server != null)
                server.Close();
        }

        /// <summary>
        /// Restart forwards to Open, the same call that Start makes.
        /// </summary>
        private void ctrlNPicture_reset_Click(object sender, EventArgs e)
        {
            if (server != null)
                server.Open();
        }

        /// <summary>
        /// Binding happens here, so Root.QuasarenServer is read when the control is first loaded
        /// rather than when it is constructed.
        /// </summary>
        private void ServerControl_Load(object sender, EventArgs e)
        {
            // The page is disabled unless the root server is this engine's QuasarenServer.
            if (Root.QuasarenServer is QuasarenServer_Engine.QuasarenServer)
            {
                server = (QuasarenServer_Engine.QuasarenServer)Root.QuasarenServer;
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
            // Field values come from the engine configuration only when bound; otherwise the
            // designer defaults stay (port 554, autorun unchecked).
            if (server != null)
            {
                checkBox_autorun.Checked = server.Configure.AutoRun;
                // The control is bounded 1..65535, so a stored port outside that range makes this
                // assignment throw ArgumentOutOfRangeException.
                numericUpDown_Port.Value = server.Configure.Port;
            }

        }

        private void ctrlNPicture_AllowList_Click(object sender, EventArgs e)
        {
            if (server != null)
            {
                using (var frm = new IpListRangeForm())
                {
                }
            }
        }



        private void ctrlNPicture_denyList_Click(object sender, EventArgs e)
        {
            if (server != null)
            {
                using (var frm = new IpListRangeForm())
                {
                }
            }
        }

        public bool IsChanged()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Writes both controls into the engine configuration and returns SaveConfig's result;
        /// returns false without saving when no engine is bound.
        /// </summary>
        public bool Save()
        {
            if (server != null)
            {
                server.Configure.AutoRun = checkBox_autorun.Checked;
                // The decimal always fits an int because the control's range is 1..65535.
                server.Configure.Port = (int)numericUpDown_Port.Value;
                return server.SaveConfig();
            }
            return false;
        }

        /// <summary>
        /// Calls Open on the bound engine and reports true even when no engine is bound.
        /// </summary>
        public bool Reset()
        {
            if (server != null)
            {
                server.Open();
            }
            return true;
        }

        public TreeNode Node { get { return null; } set { } }
        public string GetInfoChange() => "";
    }
}
