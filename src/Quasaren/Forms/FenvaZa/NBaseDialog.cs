using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Forms.FenvaZa
{
    /// <summary>
    /// Small modal dialog with a Save and a Cancel button under its controls. Derived dialogs add
    /// their controls, may move the buttons and handle their Click (setting DialogResult).
    /// </summary>
    public class NBaseDialog : NBaseForm
    {
        protected CtrlNPicture btnSave;
        protected CtrlNPicture btnCancel;

        public NBaseDialog()
        {
            btnSave = new CtrlNPicture();
            btnCancel = new CtrlNPicture();
            SuspendLayout();
            btnSave.BackColor = BasePalette.DimGray;
            btnSave.Location = new Point(12, 78);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(82, 22);
            btnSave.Status = CtrlNPicture.ctrlState.Normal;
            btnSave.Text = StaticTexts.text_SaveText;
            btnCancel.BackColor = BasePalette.DimGray;
            btnCancel.Location = new Point(137, 78);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(82, 22);
            btnCancel.Status = CtrlNPicture.ctrlState.Normal;
            btnCancel.Text = StaticTexts.text_Cancel;
            ClientSize = new Size(283, 108);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            ResumeLayout(false);
        }
    }
}
