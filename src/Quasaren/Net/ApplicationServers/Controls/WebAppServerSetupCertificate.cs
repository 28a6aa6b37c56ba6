/*
 * Dialog that edits the certificate path and optional password on
 * ApplicationSettingsManager.Configuration. A null password means no password, and the checkbox
 * mirrors that. On saving, the textbox text is stored only while the box is checked. Changes reach
 * storage only through Save, which writes the fields and calls ApplicationSettingsManager.Save
 * before closing, while Cancel just closes.
 */
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Forms.FileDialog;
using System;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Controls
{    public partial class WebAppServerSetupCertificate : Form 
    {
        private IWebServerSettings _configuration;        
        public WebAppServerSetupCertificate()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;

            _configuration = ApplicationSettingsManager.Configuration;

            // Translations sets the path label to a placeholder, so LoadControlsValues must run
            // after it to show the configured path instead.
            Translations();
            LoadControlsValues();
        }

        /// <summary>
        /// Both branches overwrite the text set just above. A null password clears the textbox and
        /// unchecks the box, and any other value, including an empty string, checks it.
        /// </summary>
        private void LoadControlsValues()
        {
            labelPathValue.Text = _configuration.CertificatePath;
            nTextBoxPassword.Text = _configuration.Password;

            if (_configuration.Password == null)
            {
                nCheckBox1.Checked = false;
                nTextBoxPassword.Text = null;
            }
            else
            {
                nCheckBox1.Checked = true;
                nTextBoxPassword.Text = _configuration.Password;
            }            
        }

        private void SaveConfigration()
        {
            _configuration.CertificatePath = labelPathValue.Text;
            _configuration.Password = nCheckBox1.Checked ? nTextBoxPassword.Text : null;            
            ApplicationSettingsManager.Save();
        }

        private void Translations()
        {
            Text = StaticTexts.text_Certificate_SetupCertificatePath;
            ButtonLoadCertificate.Text = StaticTexts.text_OpenFile;
            labelCertificateFilePath.Text = StaticTexts.text_Certificate_SetupCertificatePath;
            labelPathValue.Text = @"C:\";
            labelPathDescription.Text = StaticTexts.text_path;
            nCheckBox1.Text = StaticTexts.text_SetPassword;
            ButtonCancel.Text = StaticTexts.text_Cancel;
            buttonSave.Text = StaticTexts.text_SaveText;
        }

        private void ButtonLoadCertificate_Click(object sender, EventArgs e)
        {
            NOpenFileDialog d = new NOpenFileDialog
            {
                Title = StaticTexts.text_OpenFile,
                Filter = "PFX Files (*.pfx)|*.pfx",

            };

            // Only a confirmed dialog updates the label, and the chosen path is not stored until
            // Save is clicked.
            if (d.ShowDialog())
            {
                var filename = d.FileName;
                labelPathValue.Text = filename;
            }

        }

        /// <summary>
        /// Writes the password into the configuration at once, then redraws the controls from it,
        /// so unchecking clears the textbox. Cancel only closes the dialog and does not revert this
        /// write.
        /// </summary>
        private void nCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (nCheckBox1.Checked)
            {
                _configuration.Password = nTextBoxPassword.Text;
            }
            else
            {
                _configuration.Password = null;
            }
            LoadControlsValues();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveConfigration();
            Close();
        }
    }
}
