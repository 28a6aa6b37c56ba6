/*
 * Window that hosts the camera export control only when the current login's user group grants
 * local or remote export. The constructor checks both permissions; if neither is granted it shows
 * only a centred red message and never builds the designer layout. Otherwise it builds the layout,
 * applies palette colors and fixes the window size and style. Selection and camera calls are
 * passed on to the hosted control, and closing is cancelled with a message while an export is
 * running.
 */
using Quasaren.Forms.NBase_GUI;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common;
using System.Windows.Forms;
using Quasaren.Globalizator;
using DatExport_Engine;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Windows.Forms.Design;

namespace DatBackup_GUI
{
    public partial class DatBackup : Form, IDatExport_GUI, ISelectedElement
    {
        /// <summary>
        /// Hosted user control holding the camera tree and export options. It is null when the
        /// constructor takes the no-access path, so members that forward to it skip the call
        /// when it is absent.
        /// </summary>
        DatBackup_GUI.Controls.DatBackup datBackup1;

        /// <summary>
        /// Follows root, login, user and group in turn; any null link returns false instead of
        /// throwing, so a missing login counts as no permission.
        /// </summary>
        private bool IsExportActive()
        {
            if (Root.BaseQuasarenRoot == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin.User == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportActive)
                return true;
            else return false;

        }
        /// <summary>
        /// Same null-guarded chain as IsExportActive, but reads the remote export flag.
        /// </summary>
        private bool IsExportRemoteActive()
        {
            if (Root.BaseQuasarenRoot == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin.User == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup == null)
                return false;
            else if (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.ExportRemoteActive)
                return true;
            else return false;

        }
        /// <summary>
        /// The label fills the whole client area because no other controls are added on this path.
        /// </summary>
        private void InitializeNoActive()
        {
            Label label = new Label();

            label.Text = text_ThisFromIsNoAviable;
            label.Dock = DockStyle.Fill;
            label.AutoSize = false;
            label.ForeColor = System.Drawing.Color.Red;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(label);
        }
        public DatBackup()
        {
            // Runs before the permission check, so both the no-access label and the title use the
            // text fields after translation.
            Globalizator.TranslateStrings(this);
            // Either permission is enough; a user with remote export only still gets the full
            // form.
            if (!IsExportActive() && !IsExportRemoteActive())
            {
                InitializeNoActive();
                // Returning here skips InitializeComponent, which is why datBackup1 stays null on
                // this path.
                return;
            }
            InitializeComponent();

            this.datBackup1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.datBackup1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

            StartPosition = FormStartPosition.CenterScreen;
            // With no maximize box and a fixed single border, the window keeps the designer client
            // size of 650 by 498.
            MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            Text = text_DatBackup;
        }

        public bool IsDisposedObject => this.IsDisposed;

        public void SelectObject(object sender, object obj)
        {
            datBackup1?.SelectObject(sender, obj);
        }

        public void SetCamera(ICamera value, bool isRemote)
        {
            datBackup1?.SetCamera(value, isRemote);
        }

        string text_DatBackup = "Dat backup";
        string text_ThisFromIsNoAviable = "This form is no available!";
        string text_YouCantCloseThisWindowBeforeExportWillBeFinished = "You can't close this window, before export will be finished.!";
        private void DatBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (datBackup1.IsExporting)
            {
                NMessageBox msb = new NMessageBox();
                msb.Show(text_YouCantCloseThisWindowBeforeExportWillBeFinished, "", NMessageBoxButtons.OK);
                // Cancelling keeps the form open; the user can close it only after IsExporting
                // turns false.
                e.Cancel = true;
            }
        }
    }
}
