/*
 * A user control that shows and edits the RTSP server held in Root and starts or stops it. The
 * constructor keeps the server only when it is a QuasarenRtspServer; otherwise the left panel
 * stays disabled and every handler skips server work. Load copies AutoRun and Port into the
 * controls, and Save writes them back, calls SaveConfig, then saves the embedded device tree.
 * Start and Restart save before opening the server. A timer that ticks every second polls whether
 * the server is running and updates the status label and the Start and Stop buttons. The interface
 * members pass selection and tree saving on to the device tree.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.Base.Net;
using Quasaren.Net.QuasarenRtspServer.IxtaRo;
using Quasaren.Net.RtspServer;
using System.Drawing;


namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Common
{
    using Root = global::Quasaren.Common.Root;
    using QuasarenRtspServer = global::Quasaren.Net.QuasarenRtspServer.IxtaRo.QuasarenRtspServer;
    public partial class RtspServerControls : System.Windows.Forms.UserControl, IClose,ISave,ISelectedElement
    {
        /// <summary>
        /// Stays null when Root.QuasarenRtspServer is not a QuasarenRtspServer, so every handler
        /// below checks it before use.
        /// </summary>
        QuasarenRtspServer server;
        #region constructor

        public RtspServerControls()
        {
            InitializeComponent();
            this.ctrlNPicture_diagnostic.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_reset.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_close.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Open.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;

            // The type test is also false when Root.QuasarenRtspServer is null, so server stays
            // null and the start, stop, autorun and port controls are disabled.
            if (Root.QuasarenRtspServer is QuasarenRtspServer)
            {
                server = (QuasarenRtspServer)Root.QuasarenRtspServer;
                this.panel2.Enabled = true;
            }
            else
            {
                this.panel2.Enabled = false;
            }
            this.ctrlNPicture_reset.Text = StaticTexts.text_restart;
            
        }

        #endregion constructor

        private void ctrlNPicture_diagnostic_Click(object sender, EventArgs e)
        {
            Root.Windows.ShowRtspDiagnostic();
        }
        #region events methods

        /// <summary>
        /// Only one of Start and Stop is enabled at a time: true enables only Stop, false enables
        /// only Start.
        /// </summary>
        private void SetButtons(bool isOpen)
        {
            this.ctrlNPicture_close.Enabled = isOpen;
            this.ctrlNPicture_Open.Enabled = !isOpen;
        }

        /// <summary>
        /// Button and label state come from this poll, not from the click handlers, so after Start
        /// succeeds Stop becomes enabled on the next tick, up to a second later.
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
            }
        }
        /// <summary>
        /// Save runs first so the port and autorun values in the controls reach the configuration
        /// before Open reads it; it also saves the device tree.
        /// </summary>
        private void ctrlNPicture_Open_Click(object sender, EventArgs e)
        {
            Save();
            if (server != null)
            {
                server.Open();
            }
        }

        private void ctrlNPicture_close_Click(object sender, EventArgs e)
        {
            if (server != null)
            {
                server.Close();
            }
        }

        private void ctrlNPicture_reset_Click(object sender, EventArgs e)
        {
            Save();
            if (server != null)
            {
                server.Open();
            }
        }

        private void ctrlNPicture_Save_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// A stored Port outside the up-down range of 1 to 64000 makes the Value assignment throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void RtspServerControls_Load(object sender, EventArgs e)
        {
            if (server != null)
            {
                this.checkBox_autorun.Checked = server.Configure.AutoRun;
                this.numericUpDown_Port.Value = server.Configure.Port;
            }
        }
        private void ctrlNPicture_AllowList_Click(object sender, EventArgs e)
        {
            if (server != null)
            {
                using (IpListRangeForm ipListRangeForm = new IpListRangeForm())
                {

                }
            }


        }



        private void ctrlNPicture_denyList_Click(object sender, EventArgs e)
        {
            if (server != null)
            {
                using (IpListRangeForm ipListRangeForm = new IpListRangeForm())
                {

                }
            }

        }

        #endregion       
        #region interfaces implementation
        /// <summary>
        /// Selection is handled entirely by the device tree; this control adds nothing of its own.
        /// </summary>
        public void SelectObject(object sender,object obj)
        {
            treeRtspServerDevices1.SelectObject(sender,obj);
        }
        public bool IsDisposedObject
        {
            get
            {
                return this.IsDisposed;
            }
        }
        public void SaveTreeGridView()
        {
            treeRtspServerDevices1.SaveTreeGridView();
        }

        public bool IsChanged()
        {
            return false;

        }

        /// <summary>
        /// The result reflects only whether the device tree exists, not whether the server
        /// configuration was written. The cast of the port to int stays in range because the
        /// up-down limits it to 1 to 64000, so a value of 554 is stored as 554.
        /// </summary>
        public bool Save()
        {
            if (server != null)
            {
                server.Configure.AutoRun = checkBox_autorun.Checked;
                server.Configure.Port = (int)numericUpDown_Port.Value;
                server.SaveConfig();
            }
            if (treeRtspServerDevices1 != null)
            {
                treeRtspServerDevices1.Save();
                return true;
            }
            else
                return false;
        }

        public bool Reset()
        {
            return true;
        }
        #endregion interfaces implementation

        /// <summary>
        /// Each get builds a new empty TreeNode, and set discards its value, so nothing assigned
        /// here is kept.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return new TreeNode();
            }
            set
            {

            }
        }

        /// <summary>
        /// Returns an empty string, consistent with IsChanged reporting no pending changes.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }

        private void nToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void treeRtspServerDevices1_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void treeRtspServerDevices1_Load(object sender, EventArgs e)
        {

        }
    }
}
