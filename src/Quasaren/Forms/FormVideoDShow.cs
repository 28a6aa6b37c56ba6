/*
 * Dockable window that shows video from an NVideoPanel drawing into the fill-docked panel1. The
 * panel is created when a dock state change leaves the window visible, and it is disposed when the
 * window is hidden. Creating it raises DshowCreeated so that subscribers can reach dsPanel. If a
 * native handle is created while a panel exists, the panel is bound to panel1's handle and a reset
 * is queued for the next dock state change. The Reset menu item resets the panel directly, and
 * both InsertDataToStream overloads only return NoImplemented.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Video.DShowVideoPanel;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;

namespace Quasaren.Forms
{
    public class FormVideoDShow : DockContent
    {
        /// <summary>
        /// Null before the first visible dock state and after each hide.
        /// </summary>
        public NVideoPanel dsPanel;
        private NContextMenu nContextMenu1;
        private NToolStripMenuItem menuItemReset;
        private Panel panel1;
        private IContainer components = null;

        #region Constructor
        public FormVideoDShow()
        {
            InitializeComponent();
            menuItemReset.OffSecondColorFont = BasePalette.Silver;
            menuItemReset.OnSecondColorFont = BasePalette.LightGray;
        }
        #endregion

        #region EventHandler
        public event EventHandler DshowCreeated;
        #endregion

        #region Fields
        /// <summary>
        /// Set by OnHandleCreated and cleared at the end of every OnDockStateChanged.
        /// </summary>
        private bool bResetNeeded = false;
        #endregion


        #region Windows Form Events
        private void FormVideoDShow_Load(object sender, EventArgs e)
        {
        }
        private void menuItemReset_Click(object sender, EventArgs e)
        {
            dsPanel.Reset();
        }
        #endregion

        #region Methods

        private void FormVideoDShow_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        private void FormVideoDShow_Resize(object sender, EventArgs e)
        {
        }
        #endregion
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs on every handle creation, including recreation, so an existing panel is bound
            // to panel1's current handle.
            if (dsPanel != null)
            {
                this.dsPanel.SetVideoHandle(panel1.Handle);
                bResetNeeded = true;
            }
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }
        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
        }
        private void FormVideoDShow_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        protected override void OnDockStateChanged(EventArgs e)
        {
            base.OnDockStateChanged(e);
            if (!IsHidden)
            {
                if (dsPanel == null)
                {
                    // The panel is given panel1's handle as its drawing target.
                    dsPanel = new Quasaren.Video.DShowVideoPanel.NVideoPanel(panel1.Handle, 64);
                    // Raised with null event args, so handlers get only the sender.
                    if (DshowCreeated != null)
                        DshowCreeated(this, null);
                }
                // Applies a reset queued by OnHandleCreated once the panel exists and the window
                // is visible.
                if (bResetNeeded && dsPanel != null)
                    dsPanel.Reset();
            }
            else
            {
                // Hiding releases the panel, so showing the window again builds a new one and
                // raises DshowCreeated again.
                if (dsPanel != null)
                    dsPanel.Dispose();
                dsPanel = null;
            }
            // Cleared on both branches, so a queued reset is dropped if the window is hidden
            // first.
            bResetNeeded = false;
        }

        /// <summary>
        /// Accepts no data; the caller gets NoImplemented for any stream.
        /// </summary>
        public ReturnCode InsertDataToStream(int stream, DataFrame df)
        {
            return ReturnCode.NoImplemented;
        }

        public ReturnCode InsertDataToStream(int stream, byte[] buff)
        {
            return ReturnCode.NoImplemented;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            StringFormat stringFormat1 = new StringFormat();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormVideoDShow));
            this.nContextMenu1 = new NContextMenu(this.components);
            this.menuItemReset = new NToolStripMenuItem();
            this.panel1 = new Panel();
            this.nContextMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new ToolStripItem[] {
            this.menuItemReset});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new Size(114, 26);
            // 
            // menuItemReset
            // 
            this.menuItemReset.Border1 = Color.Black;
            this.menuItemReset.Border2 = Color.White;
            this.menuItemReset.BorderAngle = 110F;
            this.menuItemReset.Name = "menuItemReset";
            this.menuItemReset.OffAngle = 110F;
            this.menuItemReset.OffAngleFont = 90F;
            this.menuItemReset.OffEnabledFirstColorFont = Color.Black;
            this.menuItemReset.OffEnabledSecondColorFont = Color.White;
            this.menuItemReset.OffEnableFirstColor = Color.DarkGray;
            this.menuItemReset.OffEnableSecondColor = Color.WhiteSmoke;
            this.menuItemReset.OffFirstColor = Color.Black;
            this.menuItemReset.OffFirstColorFont = Color.Gray;
            this.menuItemReset.OffSecondColor = Color.Black;
            this.menuItemReset.OffSecondColorFont = BasePalette.Silver;
            this.menuItemReset.OnAngle = 110F;
            this.menuItemReset.OnAngleFont = 90F;
            this.menuItemReset.OnFirstColor = Color.Black;
            this.menuItemReset.OnFirstColorFont = Color.White;
            this.menuItemReset.OnSecondColor = Color.FromArgb(244, 149, 43);
            this.menuItemReset.OnSecondColorFont = BasePalette.LightGray;
            stringFormat1.Alignment = StringAlignment.Far;
            stringFormat1.HotkeyPrefix = HotkeyPrefix.None;
            stringFormat1.LineAlignment = StringAlignment.Center;
            stringFormat1.Trimming = StringTrimming.Character;
            this.menuItemReset.SF = stringFormat1;
            this.menuItemReset.Size = new Size(113, 22);
            this.menuItemReset.StaryImagePositionX = 5;
            this.menuItemReset.StaryShutCatPositionX = 120;
            this.menuItemReset.StaryTextPositionX = 25;
            this.menuItemReset.Text = "Reset";
            this.menuItemReset.TextOff = "Reset";
            this.menuItemReset.TextOn = "Reset";
            this.menuItemReset.Click += new EventHandler(this.menuItemReset_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(292, 266);
            this.panel1.TabIndex = 1;
            // 
            // FormVideoDShow
            // 
            this.ClientSize = new Size(292, 266);
            this.ContextMenuStrip = this.nContextMenu1;
            this.Controls.Add(this.panel1);
            this.HideOnClose = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormVideoDShow";
            this.TabText = "Video D3D";
            this.Text = "Video D3D";
            this.FormClosed += new FormClosedEventHandler(this.FormVideoDShow_FormClosed);
            this.Resize += new EventHandler(this.FormVideoDShow_Resize);
            this.FormClosing += new FormClosingEventHandler(this.FormVideoDShow_FormClosing);
            this.Load += new EventHandler(this.FormVideoDShow_Load);
            this.nContextMenu1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
