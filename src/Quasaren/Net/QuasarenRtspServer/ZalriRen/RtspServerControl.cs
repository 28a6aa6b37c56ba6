/*
 * A dockable window that hosts the RTSP server settings controls above an OK/Cancel/Save bar. OK
 * saves and closes, Save only saves, and Cancel closes without saving. Every close, including
 * Cancel, still runs SaveTreeGridView through FormClosing. Selection changes from other views are
 * forwarded to the hosted controls.
 */
namespace Quasaren.Net.QuasarenRtspServer.ZalriRen {
    using System;
    using System.Windows.Forms;
    using Quasaren.Net.QuasarenRtspServer.ZalriRen.Common;
    using Quasaren.Common.Interfaces;
    using Quasaren.Forms.NBase_GUI.CalsavexPalette;
    using Quasaren.Globalizator;

    public partial class RtspServerControl : WeifenLuo.WinFormsUI.Docking.DockContent, Quasaren.Common.Interfaces.ISelectedElement {
        public RtspServerControl() {
            // String translation runs before the controls exist, while TranslateControls at the
            // end runs after they are created and coloured.
            Globalizator.TranslateStrings(this, "");
            InitializeComponent();

            rtspServerControls1.BackColor = BasePalette.Graphite;
            rtspServerControls1.ForeColor = BasePalette.GraySelect;
            okCanceSave1.BackColor = BasePalette.Transparent;
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.GraySelect;
            Globalizator.TranslateControls(this);
        }

        public void SelectObject(object sender, object obj) {
            // Selections raised by this window itself are ignored so they do not loop back, and
            // nothing is forwarded once the window is disposed.
            if (sender == this) return;
            if (IsDisposed) return;
            rtspServerControls1.SelectObject(sender, obj);
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e) {
            Close();
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e) {
            rtspServerControls1.Save();
            Close();
        }

        private void okCanceSave1_SaveClick(object sender, EventArgs e) {
            rtspServerControls1.Save();
        }

        private void RtspServerControl_FormClosing(object sender, FormClosingEventArgs e) {
            rtspServerControls1.SaveTreeGridView();
        }

        public bool IsDisposedObject {
            get {
                return IsDisposed;
            }
        }
    }
}
