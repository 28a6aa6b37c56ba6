/*
 * Wraps the record export control in a dialog and passes the export-interface and selection calls
 * on to it. The constructor checks the logged-in user's group. When neither local nor remote
 * export is allowed, it adds only a red notice label and skips InitializeComponent. In that case
 * recordBackup_Control stays null and the closing guard is never attached. Otherwise it builds the
 * designer layout and then overrides colours, position, border and title. While the control
 * reports that it is exporting, the window refuses to close.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Globalizator;
using Quasaren.Common.Static;
using static Quasaren.Common.Static.StaticTexts;
using RecordBackup_GUI.Controls;
using Quasaren.Common.Enums;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace RecordBackup_GUI
{
    public class RecordBackupForm : Form, IAviExport_GUI, ISelectedElement
    {
        private System.ComponentModel.IContainer components = null;
        private TreeGridColumn Column_Camera;
        private DataGridViewCheckBoxColumn Column_Select;
        private RecordBackup_GUI.Controls.RecordBackup recordBackup_Control;

        string text_ThisFromIsNoAviable = "This form is not available!";
        string text_YouCantCloseThisWindowBeforeExportWillBeFinished = "You can't close this window, before export will be finished.!";

        public RecordBackupForm()
        {
            Globalizator.TranslateStrings(this);
            // Either flag is enough to get the full form; only when both are false is the form
            // left with just the notice.
            if (!IsExportActive() && !IsExportRemoteActive())
            {
                InitializeNoActive();
                return;
            }
            InitializeComponent();
            // These palette colours replace the fixed RGB colours that InitializeComponent
            // assigns, so they must come after it.
            this.recordBackup_Control.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.recordBackup_Control.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            // This CenterScreen position overrides the CenterParent value set in
            // InitializeComponent, just as the Text below replaces its title.
            base.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Text = StaticTexts.text_RecordDataExport;
        }
        /// <summary>
        /// Tests if export controll is accessible to user.
        /// </summary>
        private bool IsExportActive()
        {
            // Each link of the login chain is tested in turn, so a missing root, login, user or
            // group means no access instead of a null reference.
            if (Quasaren.Common.Root.BaseQuasarenRoot== null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin == null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User == null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportActive) return true;
            return false;
        }
        private bool IsExportRemoteActive()
        {
            // Uses the same null chain as IsExportActive but reads the group's remote export flag.
            if (Quasaren.Common.Root.BaseQuasarenRoot == null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin == null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User == null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null) return false;
            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportRemoteActive) return true;
            return false;
        }
        private void InitializeNoActive()
        {
            // This label is the only content of a denied form. It fills the client area and
            // centres the text.
            Label label = new Label();
            label.Text = text_ThisFromIsNoAviable;
            label.Dock = DockStyle.Fill;
            label.AutoSize = false;
            label.ForeColor = System.Drawing.Color.Red;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(label);
        }

        #region IAviExport_GUI Members

        /// <summary>
        /// There is nothing to refresh, so the interface call does nothing.
        /// </summary>
        public void RefreshValues()
        { }

        public void ShowAviForm()
        {
            // Shows the form modally and returns only once it has closed.
            this.ShowDialog();               
        }
        public bool IsDisposedForm()
        {
            return base.IsDisposed;
        }
        #endregion

        #region IAviExport_GUI Members

        public void SetCamera(ICamera value, bool isRemote)
        {
            // The null-conditional call covers the denied case, where the export control was never
            // created.
            this.recordBackup_Control?.SetCamera(value,isRemote);   
        }

        #endregion

        #region IAviExport_GUI Members

        /// <summary>
        /// The export range is not stored here: reads always return DateTime.MinValue and writes
        /// are discarded.
        /// </summary>
        public DateTime ExportFrom
        {
            get { return DateTime.MinValue; }
            set { }
        }

        public DateTime ExportTo
        {
            get { return DateTime.MinValue; }
            set {  }
        }

        #endregion

        /// <summary>
        /// Forbids close during exporting.
        /// </summary>        
        private void AviBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler is attached only inside InitializeComponent, so it runs only when the
            // control exists.
            if (this.recordBackup_Control.IsExporting)
            {
                new NMessageBox().Show(text_YouCantCloseThisWindowBeforeExportWillBeFinished, "", NMessageBoxButtons.OK);
                // Cancelling the event keeps the form open until the control stops exporting.
                e.Cancel = true;
            }
        }
        #region ISelectedElement Members

        public void SelectObject(object sender, object obj)
        {
            // In the denied case, selections are dropped because there is no control to receive
            // them.
            this.recordBackup_Control?.SelectObject(sender, obj);
        }

        public bool IsDisposedObject
        {
            get { return this.IsDisposed; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the export layout with the control docked to fill the form. Column_Camera and
        /// Column_Select are configured here, but this method adds neither to any grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordBackupForm));
            this.Column_Camera = new TreeGridColumn();
            this.recordBackup_Control = new RecordBackup_GUI.Controls.RecordBackup();
            this.Column_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SuspendLayout();
            // 
            // Column_Camera
            // 
            this.Column_Camera.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Camera.DefaultNodeImage = null;
            this.Column_Camera.HeaderText = "Camera";
            this.Column_Camera.Name = "Column_Camera";
            this.Column_Camera.ReadOnly = true;
            this.Column_Camera.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // recordBackup_Control
            // 
            this.recordBackup_Control.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.recordBackup_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordBackup_Control.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.recordBackup_Control.IsExporting = false;
            this.recordBackup_Control.Location = new System.Drawing.Point(0, 0);
            this.recordBackup_Control.Name = "recordBackup_Control";
            this.recordBackup_Control.Size = new System.Drawing.Size(534, 502);
            this.recordBackup_Control.TabIndex = 2;
            // 
            // Column_Select
            // 
            this.Column_Select.HeaderText = "Select";
            this.Column_Select.Name = "Column_Select";
            this.Column_Select.ReadOnly = true;
            // 
            // RecordBackupForm
            // 
            this.ClientSize = new System.Drawing.Size(534, 502);
            this.Controls.Add(this.recordBackup_Control);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RecordBackup1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RecordBackup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AviBackup_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
