using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Firewall_GUI.Forms
{
    /// <summary>
    /// Dialog that enters the begin and end address of one range; OK returns DialogResult.OK.
    /// </summary>
    public class IpWriter : Form
    {
        private TextBox textBox_Begin = new TextBox();
        private TextBox textBox_End = new TextBox();

        public IpWriter()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            table.Controls.Add(new Label { Text = "Begin address", AutoSize = true }, 0, 0);
            table.Controls.Add(textBox_Begin, 1, 0);
            table.Controls.Add(new Label { Text = "End address", AutoSize = true }, 0, 1);
            table.Controls.Add(textBox_End, 1, 1);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            table.Controls.Add(ok, 0, 2);
            table.Controls.Add(cancel, 1, 2);
            textBox_Begin.Width = textBox_End.Width = 160;
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 110);
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
        }

        public string BeginAddress
        {
            get { return textBox_Begin.Text; }
            set { textBox_Begin.Text = value; }
        }

        public string EndAddress
        {
            get { return textBox_End.Text; }
            set { textBox_End.Text = value; }
        }
    }
}
