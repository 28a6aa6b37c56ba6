using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa.Controls
{
    /// <summary>
    /// Picks the sound an action plays: the buzzer, or an audio file chosen by its path.
    /// </summary>
    public class ControlPickAudio : UserControl
    {
        private RadioButton radioBuzzer;
        private RadioButton radioFile;
        private NTextBox textBoxPath;
        private CtrlNPicture btnBrowse;

        public ControlPickAudio()
        {
            InitializeComponent();
            btnBrowse.BackColor = CalsavexPalette.BasePalette.DimGray;
            radioFile.Text = StaticTexts.text_audioFile;
            btnBrowse.Text = StaticTexts.text_browse;
            UpdateControls();
        }

        public bool Buzzer
        {
            get { return radioBuzzer.Checked; }
        }

        public string AudioFilePath
        {
            get { return textBoxPath.Text; }
        }

        /// <summary>
        /// file true picks the audio file at path, false the buzzer.
        /// </summary>
        public void Set(bool file, string path)
        {
            radioFile.Checked = file;
            radioBuzzer.Checked = !file;
            textBoxPath.Text = path ?? string.Empty;
            UpdateControls();
        }

        /// <summary>
        /// Gives the choice: file true with the file's path, or false for the buzzer. False (and
        /// nothing given) when the file is picked but its path is empty.
        /// </summary>
        public bool Get(ref bool file, ref string filename)
        {
            if (radioFile.Checked && string.IsNullOrWhiteSpace(textBoxPath.Text))
                return false;
            file = radioFile.Checked;
            filename = textBoxPath.Text;
            return true;
        }

        private void UpdateControls()
        {
            textBoxPath.Enabled = radioFile.Checked;
            btnBrowse.Enabled = radioFile.Checked;
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = StaticTexts.text_SelectFile;
                dialog.Filter = "Wave (*.wav)|*.wav|" + StaticTexts.text_audioFile + " (*.*)|*.*";
                dialog.FileName = textBoxPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxPath.Text = dialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.radioBuzzer = new RadioButton();
            this.radioFile = new RadioButton();
            this.textBoxPath = new NTextBox();
            this.btnBrowse = new CtrlNPicture();
            this.SuspendLayout();
            // 
            // radioBuzzer
            // 
            this.radioBuzzer.AutoSize = true;
            this.radioBuzzer.Checked = true;
            this.radioBuzzer.Location = new Point(12, 12);
            this.radioBuzzer.Name = "radioBuzzer";
            this.radioBuzzer.TabIndex = 0;
            this.radioBuzzer.Text = "Buzzer";
            this.radioBuzzer.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // radioFile
            // 
            this.radioFile.AutoSize = true;
            this.radioFile.Location = new Point(12, 40);
            this.radioFile.Name = "radioFile";
            this.radioFile.TabIndex = 1;
            this.radioFile.Text = "Audio file";
            this.radioFile.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new Point(30, 66);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new Size(260, 21);
            this.textBoxPath.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(298, 65);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(78, 22);
            this.btnBrowse.Status = CtrlNPicture.ctrlState.Normal;
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // ControlPickAudio
            // 
            this.Controls.Add(this.radioBuzzer);
            this.Controls.Add(this.radioFile);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.btnBrowse);
            this.Name = "ControlPickAudio";
            this.Size = new Size(391, 144);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
