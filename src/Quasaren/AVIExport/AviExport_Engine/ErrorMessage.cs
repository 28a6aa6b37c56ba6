using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;

namespace Quasaren.AVIExport.AviExport_Engine
{
    /// <summary>
    /// The dialog the legacy AVI export (AviExport) shows when an export broke off and its files were
    /// removed: the broken-export text and an OK button.
    /// </summary>
    public class ErrorMessage : Form
    {
        public ErrorMessage()
        {
            Text = StaticTexts.text_error;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 110);

            Label label = new Label { Text = StaticTexts.text_aviExportBroken, Location = new Point(12, 12), Size = new Size(336, 50) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 75), Size = new Size(75, 23) };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
