/*
 * Hosts the AVI backup control in a dialog window, but only when the logged-in user's owner group
 * allows local or remote export. Both permission checks walk from the root object down to the
 * owner group and return false at the first null link, so a missing login counts as no permission.
 * Without either permission the window shows a red notice instead of the control. Closing is
 * refused while the control reports an export in progress.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Globalizator;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI;
using Seldelor.Utilities;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Forms;

namespace AviBackup_GUI
{
    public partial class AviBackup : Form, IAviExport_GUI, ISelectedElement
    {

        

        /// <summary>
        /// Any null link in the chain gives false rather than an exception; true needs every link
        /// present and ExportActive set.
        /// </summary>
        private bool IsExportActive()
        {
            if (Root.BaseQuasarenRoot == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin.User == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportActive == false) return false;
            return true;
        }
        /// <summary>
        /// Same null-guarded walk as IsExportActive, but it reads ExportRemoteActive.
        /// </summary>
        private bool IsExportRemoteActive()
        {
            if (Root.BaseQuasarenRoot == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin.User == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null) return false;
            if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportRemoteActive == false) return false;
            return true;
        }

        /// <summary>
        /// Fills the whole client area with a centred red label, which becomes the window's only
        /// content.
        /// </summary>
        private void InitializeNoActive()
        {
            Label label;
            label = new Label();
            label.Text = text_ThisFromIsNoAviable;
            label.Dock = DockStyle.Fill;
            label.AutoSize = false;
            label.ForeColor = Color.Red;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these texts already hold their
        /// values when Globalizator.TranslateStrings receives the form.
        /// </summary>
        private string text_AviBackup = "Avi backup";
        private string text_ThisFromIsNoAviable = "This form is no available!";
        private string text_YouCantCloseThisWindowBeforeExportWillBeFinished = "You can't close this window, before export will be finished.!";

        #region Form
        private TreeGridColumn Column_Camera;
        private DataGridViewCheckBoxColumn Column_Select;
        #endregion Form

        public AviBackup()
        {
            Globalizator.TranslateStrings(this);

            // Either permission is enough to build the full form.
            if ((IsExportActive() == false) && (IsExportRemoteActive() == false))
            {
                InitializeNoActive();
                // InitializeComponent is skipped, so aviBackup1 stays null and the closing handler
                // is never attached; SetCamera and SelectObject then do nothing.
                return;
            }

            InitializeComponent();
            // Palette colours replace the fixed colours that InitializeComponent assigned to the
            // control.
            aviBackup1.BackColor = BasePalette.Graphite;
            aviBackup1.ForeColor = BasePalette.Gainsboro;
            // Replaces the designer's CenterParent position. The fixed border with no maximise box
            // keeps the window at its designed size.
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;

            Text = text_AviBackup;
        }


        public void RefreshValues()
        {
            
        }
        /// <summary>
        /// ShowDialog is modal, so the caller waits until the window closes.
        /// </summary>
        public void ShowAviForm()
        {
            ShowDialog();
        }

        public bool IsDisposedForm()
        {
            return IsDisposed;
        }

        public void SetCamera(ICamera value, bool isRemote)
        {
            aviBackup1?.SetCamera(value, isRemote);
        }

        /// <summary>
        /// Reads always give DateTime.MinValue and writes are discarded, so no range can be set
        /// through this form.
        /// </summary>
        public DateTime ExportFrom 
        { 
            get
            {
                return DateTime.MinValue;
            }
            set
            {
                // not used
            }
        }

        public DateTime ExportTo
        {
            get
            {
                return DateTime.MinValue;
            }
            set
            {
                // not used
            }
        }


        /// <summary>
        /// The user gets an OK-only message. Setting e.Cancel then keeps the window open.
        /// </summary>
        private void AviBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (aviBackup1.IsExporting)
            {
                NMessageBox n = new NMessageBox();
                n.Show(text_YouCantCloseThisWindowBeforeExportWillBeFinished, "", NMessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        #region ISelectedElement Members

        public void SelectObject(object sender, object obj)
        {
            aviBackup1?.SelectObject(sender, obj);
        }

        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }

        #endregion

    }
}
