/*
 * A dockable window that hosts one servers-configuration control, recolors it from the shared
 * palette and keeps it scrollable at its minimum size. On closing it asks whether to save pending
 * edits in that control, then requests a configuration save whatever the answer. Selection
 * notifications from other windows pass through to the control, unless they came from this form or
 * the form is disposed.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Net.ApplicationServers.Controls;
using Quasaren.Save;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Forms
{
    public partial class FormServersConfig : WeifenLuo.WinFormsUI.Docking.DockContent, ISelectedElement
    {
        public static string text_formServerConfig;

        static FormServersConfig()
        {
            text_formServerConfig = "Servers configuration";
            Globalizator.Globalizator.TranslateStaticStrings(typeof(FormServersConfig), "");
        }

        public FormServersConfig()
        {
            InitializeComponent();

            ctrlServersConfig1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            ctrlServersConfig1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;

            // The form scrolls instead of squeezing the docked control below its minimum size,
            // which the designer sets to 845 by 463.
            AutoScrollMinSize = new Size(ctrlServersConfig1.MinimumSize.Width, ctrlServersConfig1.MinimumSize.Height);

            SetTexts();
        }

        private void SetTexts()
        {
            this.Text = text_formServerConfig;
        }

        private void FormServersConfig_FormClosing(object sender, FormClosingEventArgs e)
        {

            // IsChanged is checked first, so the prompt appears only when an edit is pending;
            // answering No closes without calling Save and the edits are lost.
            if (this.ctrlServersConfig1.IsChanged() && NMessageBox.ShowF(global::Quasaren.Common.Static.StaticTexts.text_changedHasBeenMade, global::Quasaren.Common.Static.StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo, NMessageBoxIcons.Question) == DialogResult.Yes)
            {
                this.ctrlServersConfig1.Save();
            }

            // Runs on every close, even when nothing changed or the user declined to save.
            global::Quasaren.Save.Configuration.SaveConfigurationAsync();

        }

        public void SelectObject(object sender, object obj)
        {
            // Ignoring its own notifications keeps a selection from echoing back to the form that
            // raised it.
            if (sender == this) return;

            if (IsDisposed) return;

            ctrlServersConfig1.SelectObject(sender, obj);
        }

        public bool IsDisposedObject
        {
            get
            {
                return IsDisposed;
            }
        }
    }
}
