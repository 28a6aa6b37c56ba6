using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI.Forms
{
    /// <summary>
    /// Asks for the name of the new record folder and the number of data files to create in it.
    /// OK only with a folder name; the count starts at the default of a new Settings.
    /// </summary>
    public class CreateSpace : Form
    {
        private readonly TextBox textBoxFolder = new TextBox { Dock = DockStyle.Top };
        private readonly NumericUpDown numericFiles = new NumericUpDown { Dock = DockStyle.Top, Minimum = 1, Maximum = 100000 };
        private readonly Label labelSpace = new Label { Dock = DockStyle.Top, Height = 20 };

        public CreateSpace()
        {
            Text = "Create space";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 150);
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;

            int count = new Settings().Count;
            numericFiles.Value = Math.Max(numericFiles.Minimum, Math.Min(numericFiles.Maximum, count));
            numericFiles.ValueChanged += (s, e) => ShowSpace();

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, BackColor = BasePalette.DimGray };
            Button cancel = new Button { Text = StaticTexts.text_Cancel, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, BackColor = BasePalette.DimGray };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ok.Click += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(textBoxFolder.Text))
                    DialogResult = DialogResult.None;
            };

            Controls.Add(labelSpace);
            Controls.Add(numericFiles);
            Controls.Add(new Label { Text = "Number of files", Dock = DockStyle.Top, Height = 18 });
            Controls.Add(textBoxFolder);
            Controls.Add(new Label { Text = "Folder", Dock = DockStyle.Top, Height = 18 });
            Controls.Add(buttons);
            ShowSpace();
        }

        public string Folder
        {
            get { return textBoxFolder.Text.Trim(); }
        }

        public int NumberOfFiles
        {
            get { return (int)numericFiles.Value; }
        }

        private void ShowSpace()
        {
            Settings s = new Settings { Count = NumberOfFiles };
            labelSpace.Text = s.SpaceGB.ToString("N2") + " [GB]";
        }
    }
}
