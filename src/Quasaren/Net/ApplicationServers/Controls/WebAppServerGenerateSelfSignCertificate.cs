/*
 * Shows a dialog that collects the details for a self-signed certificate, asks the certificate
 * provider to generate it, and can then point the web server settings at the new PFX file.
 * Construction builds the controls, replaces their texts with translated ones and fills them from
 * a new CertificateDetails. Each generate click builds a fresh details object from the controls
 * and records whether the provider returned a result. The combined button then copies the PFX path
 * and password into the shared settings and saves them, but only after a successful generation.
 */
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Common.WebServer.Models;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Controls
{
    public class WebAppServerGenerateSelfSignCertificate : Form
    {
        private WebServerSettings _configuration;
        private ICertificateProvider _certificateProvider;
        /// <summary>
        /// Used only by LoadControlsValues to seed the controls.
        /// </summary>
        private CertificateDetails _certDetails;
        /// <summary>
        /// Written by every GenerateCertificate call, including failed ones, so it always reflects
        /// the most recent attempt.
        /// </summary>
        private bool _lastGenerationSucceeded;

        private IContainer components;
        private CtrlNPicture ButtonGenerateCert;
        private Label labelCommonName;
        private Label labelPassword;
        private Label labelExpirationDays;
        private Label labelDNSNames;
        private Label labelIpAddresses;
        private Label labelPathToPfx;
        private Label labelPathToCer;
        private Label labelCerPathValue;
        private Label labelPfxPathValue;
        private TextBox textBoxIPs;
        private TextBox textBoxDns;
        private TextBox textBoxPassword;
        private TextBox textBoxCN;
        private CtrlNPicture ctrlnPicturePfxPath;
        private CtrlNPicture ctrlnPictureCERPath;
        private NumericUpDown numericUpDown1;
        private CtrlNPicture ctrlnPictureGenerateAndLoad;
        private Label labelDays;

        public WebAppServerGenerateSelfSignCertificate()
        {
            InitializeComponent();

            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            // Holds the shared settings object itself, so UseCurrentCertificate changes it in
            // place before saving.
            _configuration = ApplicationSettingsManager.Configuration;

            _certificateProvider = ServiceLocator.GetService<ICertificateProvider>();

            // Must follow InitializeComponent, because it overwrites the texts the designer gave
            // the controls created there.
            Translations();

            _certDetails = new CertificateDetails();

            // Must run after InitializeComponent, since it writes into the controls created there.
            LoadControlsValues();
        }

        private void LoadControlsValues()
        {
            textBoxCN.Text = _certDetails.CommonName;
            textBoxPassword.Text = _certDetails.Password;
            // Entries are joined one per line so that GenerateCertificate can read them back
            // through Lines.
            textBoxIPs.Text = string.Join(Environment.NewLine, _certDetails.IPAddresses);
            textBoxDns.Text = string.Join(Environment.NewLine, _certDetails.DNSNames);
            // Assigning a value outside 1 to 365 makes NumericUpDown throw, so the default
            // ValidDays must stay inside that range.
            numericUpDown1.Value = _certDetails.ValidDays;
            labelCerPathValue.Text = _certDetails.ExportPublicPath;
            labelPfxPathValue.Text = _certDetails.ExportPath;
        }

        private void Translations()
        {
            // The window title below gets this same text.
            ButtonGenerateCert.Text = StaticTexts.text_Certificate_GenerateSelfSignCertificate;
            ctrlnPictureGenerateAndLoad.Text = StaticTexts.text_Certificate_GenerateAndLoadSelfSignCertificate;
            labelPathToCer.Text = StaticTexts.text_Certificate_PathToCer;
            labelPathToPfx.Text = StaticTexts.text_Certificate_PathToPfx;
            Text = StaticTexts.text_Certificate_GenerateSelfSignCertificate;
            labelPassword.Text = StaticTexts.text_password;
            labelIpAddresses.Text = StaticTexts.text_Certificate_IPAddresses;
            labelCommonName.Text = StaticTexts.text_Certificate_CommonName;
            labelDNSNames.Text = StaticTexts.text_Certificate_DnsNames;
            labelExpirationDays.Text = StaticTexts.text_daysToExpire;
            ctrlnPictureCERPath.Text = StaticTexts.text_set;
            ctrlnPicturePfxPath.Text = StaticTexts.text_set;
            labelDays.Text = StaticTexts.text_days;
        }

        private void ButtonGenerateCert_Click(object sender, EventArgs e)
        {
            // Generates only and leaves the server settings untouched.
            GenerateCertificate();
        }

        private void GenerateCertificate()
        {
            // A fresh default is built on every click and filled from the controls, so
            // _certDetails only seeds the controls and is never written back.
            var c = CertificateDetails.CreateDefault();
            c.CommonName = textBoxCN.Text;
            c.Password = textBoxPassword.Text;
            // The control allows 1 to 365, so this cast never overflows or goes to zero.
            c.ValidDays = (int)numericUpDown1.Value;
            // Both paths are read from the labels. Each label shows the value from
            // LoadControlsValues until a browse dialog replaces it.
            c.ExportPath = labelPfxPathValue.Text;
            c.ExportPublicPath = labelCerPathValue.Text;
            c.IPAddresses = textBoxIPs.Lines.Select(line => line.Trim()).Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
            c.DNSNames = textBoxDns.Lines.Select(line => line.Trim()).Where(line => !string.IsNullOrWhiteSpace(line)).ToList();

            // A null result is the only failure signal handled here and is shown as a generic
            // error.
            var res = _certificateProvider.GenerateSelfSignedCertificate(c, null);
            // A failure after an earlier success resets this to false, so a later load step cannot
            // act on a stale success.
            _lastGenerationSucceeded = res != null;

            if (res != null)
            {
                NMessageBox.ShowF(StaticTexts.text_Certificate_success);
            }
            else
            {
                NMessageBox.ShowF(StaticTexts.text_error);
            }
        }

        private void ctrlnPicturePfxPath_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once the choice has been read.
            using (NFolderBrowserDialog dlg = new NFolderBrowserDialog())
            {
                dlg.Description = StaticTexts.text_Certificate_PathToPfx;
                dlg.NewFolderAllowed = true;
                dlg.DeleteFolderAllowed = false;

                // When the dialog is cancelled, the label and the path it holds stay unchanged.
                if (dlg.ShowDialog(this))
                {
                    // Only a folder is picked; the file name is fixed, so both buttons always
                    // yield the same base name with different extensions.
                    var file = System.IO.Path.Combine(dlg.SelectedPath, "quasaren-vss-cert.pfx");
                    labelPfxPathValue.Text = file;
                }
            }
        }

        private void ctrlnPictureCERPath_Click(object sender, EventArgs e)
        {
            using (NFolderBrowserDialog dlg = new NFolderBrowserDialog())
            {
                dlg.Description = StaticTexts.text_Certificate_PathToCer;
                dlg.NewFolderAllowed = true;
                dlg.DeleteFolderAllowed = false;

                if (dlg.ShowDialog(this))
                {
                    // For example, picking D:\certs gives D:\certs\quasaren-vss-cert.cer.
                    var file = System.IO.Path.Combine(dlg.SelectedPath, "quasaren-vss-cert.cer");
                    labelCerPathValue.Text = file;
                }
            }
        }

        /// <summary>
        /// Generation must finish before the settings are switched, because the saved path is read
        /// from the label that GenerateCertificate also used.
        /// </summary>
        private void ctrlnPictureGenerateAndLoad_Click(object sender, EventArgs e)
        {
            GenerateCertificate();
            // Runs only when the provider returned a certificate, so the settings never point at a
            // PFX that was not written.
            if (_lastGenerationSucceeded)
            {
                UseCurrentCertificate();
            }
        }

        private void UseCurrentCertificate()
        {
            // Taken from the label, not from the certificate the provider returned, so it holds
            // whatever path the dialog showed at click time.
            _configuration.CertificatePath = labelPfxPathValue.Text;
            // GenerateCertificate read this same text box earlier in the same click, so the saved
            // password matches the one given to the provider.
            _configuration.Password = textBoxPassword.Text;
            // Turned on here, so a successful load also switches the server to HTTPS.
            _configuration.UseHttps = true;
            // Persists the changes made to the shared configuration just above.
            ApplicationSettingsManager.Save();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. The controls are disposed by the
            // base Form through its Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum and Maximum are assigned before Value, so the starting value of 365 is inside
        /// the allowed range. BeginInit and EndInit bracket the NumericUpDown setup, and
        /// SuspendLayout defers layout until all nineteen controls have been added.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonGenerateCert = new CtrlNPicture();
            labelCommonName = new Label();
            labelPassword = new Label();
            labelExpirationDays = new Label();
            labelDNSNames = new Label();
            labelIpAddresses = new Label();
            labelPathToPfx = new Label();
            labelPathToCer = new Label();
            labelCerPathValue = new Label();
            labelPfxPathValue = new Label();
            textBoxIPs = new TextBox();
            textBoxDns = new TextBox();
            textBoxPassword = new TextBox();
            textBoxCN = new TextBox();
            ctrlnPicturePfxPath = new CtrlNPicture();
            ctrlnPictureCERPath = new CtrlNPicture();
            numericUpDown1 = new NumericUpDown();
            ctrlnPictureGenerateAndLoad = new CtrlNPicture();
            labelDays = new Label();
            ((ISupportInitialize)numericUpDown1).BeginInit();
            SuspendLayout();
            // 
            // ButtonGenerateCert
            // 
            ButtonGenerateCert.BackColor = Color.FromArgb(105, 105, 105);
            ButtonGenerateCert.HideText = false;
            ButtonGenerateCert.Location = new Point(31, 454);
            ButtonGenerateCert.Name = "ButtonGenerateCert";
            ButtonGenerateCert.Size = new Size(357, 22);
            ButtonGenerateCert.Status = CtrlNPicture.ctrlState.Normal;
            ButtonGenerateCert.TabIndex = 0;
            ButtonGenerateCert.Text = "Generate certificate";
            ButtonGenerateCert.ToolTipString = "";
            ButtonGenerateCert.Click += new EventHandler(ButtonGenerateCert_Click);
            // 
            // labelCommonName
            // 
            labelCommonName.AutoSize = true;
            labelCommonName.ForeColor = SystemColors.ControlLightLight;
            labelCommonName.Location = new Point(31, 48);
            labelCommonName.Name = "labelCommonName";
            labelCommonName.Size = new Size(93, 15);
            labelCommonName.TabIndex = 1;
            labelCommonName.Text = "Common Name";
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.ForeColor = SystemColors.ControlLightLight;
            labelPassword.Location = new Point(31, 80);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(57, 15);
            labelPassword.TabIndex = 2;
            labelPassword.Text = "Password";
            // 
            // labelExpirationDays
            // 
            labelExpirationDays.AutoSize = true;
            labelExpirationDays.ForeColor = SystemColors.ControlLightLight;
            labelExpirationDays.Location = new Point(31, 115);
            labelExpirationDays.Name = "labelExpirationDays";
            labelExpirationDays.Size = new Size(86, 15);
            labelExpirationDays.TabIndex = 3;
            labelExpirationDays.Text = "Expiration days";
            // 
            // labelDNSNames
            // 
            labelDNSNames.AutoSize = true;
            labelDNSNames.ForeColor = SystemColors.ControlLightLight;
            labelDNSNames.Location = new Point(31, 151);
            labelDNSNames.Name = "labelDNSNames";
            labelDNSNames.Size = new Size(70, 15);
            labelDNSNames.TabIndex = 4;
            labelDNSNames.Text = "DNS Names";
            // 
            // labelIpAddresses
            // 
            labelIpAddresses.AutoSize = true;
            labelIpAddresses.ForeColor = SystemColors.ControlLightLight;
            labelIpAddresses.Location = new Point(31, 234);
            labelIpAddresses.Name = "labelIpAddresses";
            labelIpAddresses.Size = new Size(66, 15);
            labelIpAddresses.TabIndex = 5;
            labelIpAddresses.Text = "IP Adresses";
            // 
            // labelPathToPfx
            // 
            labelPathToPfx.AutoSize = true;
            labelPathToPfx.ForeColor = SystemColors.ControlLightLight;
            labelPathToPfx.Location = new Point(31, 316);
            labelPathToPfx.Name = "labelPathToPfx";
            labelPathToPfx.Size = new Size(64, 15);
            labelPathToPfx.TabIndex = 6;
            labelPathToPfx.Text = "Path to pfx";
            // 
            // labelPathToCer
            // 
            labelPathToCer.AutoSize = true;
            labelPathToCer.ForeColor = SystemColors.ControlLightLight;
            labelPathToCer.Location = new Point(31, 383);
            labelPathToCer.Name = "labelPathToCer";
            labelPathToCer.Size = new Size(68, 15);
            labelPathToCer.TabIndex = 7;
            labelPathToCer.Text = "Path To Cer";
            // 
            // labelCerPathValue
            // 
            labelCerPathValue.AutoSize = true;
            labelCerPathValue.ForeColor = SystemColors.ControlLightLight;
            labelCerPathValue.Location = new Point(31, 410);
            labelCerPathValue.Name = "labelCerPathValue";
            labelCerPathValue.Size = new Size(23, 15);
            labelCerPathValue.TabIndex = 8;
            labelCerPathValue.Text = "C:\\";
            // 
            // labelPfxPathValue
            // 
            labelPfxPathValue.AutoSize = true;
            labelPfxPathValue.ForeColor = SystemColors.ControlLightLight;
            labelPfxPathValue.Location = new Point(31, 342);
            labelPfxPathValue.Name = "labelPfxPathValue";
            labelPfxPathValue.Size = new Size(23, 15);
            labelPfxPathValue.TabIndex = 9;
            labelPfxPathValue.Text = "C:\\";
            // 
            // textBoxIPs
            // 
            textBoxIPs.Location = new Point(236, 226);
            textBoxIPs.Multiline = true;
            textBoxIPs.Name = "textBoxIPs";
            textBoxIPs.Size = new Size(152, 67);
            textBoxIPs.TabIndex = 10;
            // 
            // textBoxDns
            // 
            textBoxDns.Location = new Point(236, 138);
            textBoxDns.Multiline = true;
            textBoxDns.Name = "textBoxDns";
            textBoxDns.Size = new Size(152, 67);
            textBoxDns.TabIndex = 11;
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new Point(236, 72);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new Size(152, 23);
            textBoxPassword.TabIndex = 12;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // textBoxCN
            // 
            textBoxCN.Location = new Point(236, 40);
            textBoxCN.Name = "textBoxCN";
            textBoxCN.Size = new Size(152, 23);
            textBoxCN.TabIndex = 13;
            textBoxCN.Text = "QUASAREN Local Server";
            // 
            // ctrlnPicturePfxPath
            // 
            ctrlnPicturePfxPath.BackColor = Color.FromArgb(105, 105, 105);
            ctrlnPicturePfxPath.HideText = false;
            ctrlnPicturePfxPath.Location = new Point(251, 309);
            ctrlnPicturePfxPath.Name = "ctrlnPicturePfxPath";
            ctrlnPicturePfxPath.Size = new Size(137, 22);
            ctrlnPicturePfxPath.Status = CtrlNPicture.ctrlState.Normal;
            ctrlnPicturePfxPath.TabIndex = 14;
            ctrlnPicturePfxPath.Text = "Browse";
            ctrlnPicturePfxPath.ToolTipString = "";
            ctrlnPicturePfxPath.Click += new EventHandler(ctrlnPicturePfxPath_Click);
            // 
            // ctrlnPictureCERPath
            // 
            ctrlnPictureCERPath.BackColor = Color.FromArgb(105, 105, 105);
            ctrlnPictureCERPath.HideText = false;
            ctrlnPictureCERPath.Location = new Point(251, 383);
            ctrlnPictureCERPath.Name = "ctrlnPictureCERPath";
            ctrlnPictureCERPath.Size = new Size(137, 22);
            ctrlnPictureCERPath.Status = CtrlNPicture.ctrlState.Normal;
            ctrlnPictureCERPath.TabIndex = 15;
            ctrlnPictureCERPath.Text = "Browse";
            ctrlnPictureCERPath.ToolTipString = "";
            ctrlnPictureCERPath.Click += new EventHandler(ctrlnPictureCERPath_Click);
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new Point(236, 107);
            numericUpDown1.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(57, 23);
            numericUpDown1.TabIndex = 16;
            numericUpDown1.Value = new decimal(new int[] { 365, 0, 0, 0 });
            // 
            // ctrlnPictureGenerateAndLoad
            // 
            ctrlnPictureGenerateAndLoad.BackColor = Color.FromArgb(105, 105, 105);
            ctrlnPictureGenerateAndLoad.HideText = false;
            ctrlnPictureGenerateAndLoad.Location = new Point(31, 482);
            ctrlnPictureGenerateAndLoad.Name = "ctrlnPictureGenerateAndLoad";
            ctrlnPictureGenerateAndLoad.Size = new Size(357, 22);
            ctrlnPictureGenerateAndLoad.Status = CtrlNPicture.ctrlState.Normal;
            ctrlnPictureGenerateAndLoad.TabIndex = 17;
            ctrlnPictureGenerateAndLoad.Text = "Generate certificate and load it";
            ctrlnPictureGenerateAndLoad.ToolTipString = "";
            ctrlnPictureGenerateAndLoad.Click += new EventHandler(ctrlnPictureGenerateAndLoad_Click);
            // 
            // labelDays
            // 
            labelDays.AutoSize = true;
            labelDays.ForeColor = SystemColors.ControlLightLight;
            labelDays.Location = new Point(299, 115);
            labelDays.Name = "labelDays";
            labelDays.Size = new Size(32, 15);
            labelDays.TabIndex = 18;
            labelDays.Text = "Days";
            // 
            // WebAppServerGenerateSelfSignCertificate
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(65, 65, 65);
            ClientSize = new Size(413, 528);
            Controls.Add(labelDays);
            Controls.Add(ctrlnPictureGenerateAndLoad);
            Controls.Add(numericUpDown1);
            Controls.Add(ctrlnPictureCERPath);
            Controls.Add(ctrlnPicturePfxPath);
            Controls.Add(textBoxCN);
            Controls.Add(textBoxPassword);
            Controls.Add(textBoxDns);
            Controls.Add(textBoxIPs);
            Controls.Add(labelPfxPathValue);
            Controls.Add(labelCerPathValue);
            Controls.Add(labelPathToCer);
            Controls.Add(labelPathToPfx);
            Controls.Add(labelIpAddresses);
            Controls.Add(labelDNSNames);
            Controls.Add(labelExpirationDays);
            Controls.Add(labelPassword);
            Controls.Add(labelCommonName);
            Controls.Add(ButtonGenerateCert);
            Name = "WebAppServerGenerateSelfSignCertificate";
            Text = "WebAppServerGenerateSelfSignCertificate";
            ((ISupportInitialize)numericUpDown1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
