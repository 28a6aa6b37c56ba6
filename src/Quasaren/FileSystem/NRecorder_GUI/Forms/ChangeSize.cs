using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI.Forms
{
    /// <summary>
    /// Changes the number of data files of an open record: OK gives the record the space of the
    /// chosen count (Record.SetNewSpace adds or removes files).
    /// </summary>
    public class ChangeSize : Form
    {
        private IRecorder record;
        private readonly NumericUpDown numericFiles = new NumericUpDown { Dock = DockStyle.Top, Minimum = 1, Maximum = 100000 };
        private readonly Label labelSpace = new Label { Dock = DockStyle.Top, Height = 20 };
        private readonly Label labelCurrent = new Label { Dock = DockStyle.Top, Height = 20 };

        public ChangeSize()
        {
            Text = "Change size";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(320, 130);
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            numericFiles.ValueChanged += (s, e) => ShowSpace();

            Button ok = new Button { Text = "OK", Dock = DockStyle.Right, BackColor = BasePalette.DimGray };
            Button cancel = new Button { Text = StaticTexts.text_Cancel, DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, BackColor = BasePalette.DimGray };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            CancelButton = cancel;
            ok.Click += Ok_Click;

            Controls.Add(labelSpace);
            Controls.Add(numericFiles);
            Controls.Add(labelCurrent);
            Controls.Add(buttons);
        }

        public IRecorder Record
        {
            get { return record; }
            set
            {
                record = value;
                if (record != null && record.Setting != null)
                {
                    labelCurrent.Text = "Files: " + record.Setting.Count + "  (" + record.Setting.SpaceGB.ToString("N2") + " [GB])";
                    numericFiles.Value = Math.Max(numericFiles.Minimum, Math.Min(numericFiles.Maximum, record.Setting.Count));
                }
                ShowSpace();
            }
        }

        private void ShowSpace()
        {
            labelSpace.Text = new Settings { Count = (int)numericFiles.Value }.SpaceGB.ToString("N2") + " [GB]";
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            if (record != null && record.Setting != null && (int)numericFiles.Value != record.Setting.Count)
            {
                double newSpace = new Settings { Count = (int)numericFiles.Value }.Space;
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (!record.SetNewSpace(newSpace, null))
                        MessageBox.Show(this, "The size of the record was not changed.", Text);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
