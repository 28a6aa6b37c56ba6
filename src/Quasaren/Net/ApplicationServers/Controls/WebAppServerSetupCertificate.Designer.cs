namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class WebAppServerSetupCertificate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            nTextBoxPassword = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ButtonLoadCertificate = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            labelPathValue = new System.Windows.Forms.Label();
            nCheckBox1 = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            labelCertificateFilePath = new System.Windows.Forms.Label();
            ButtonCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            buttonSave = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            labelPathDescription = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // nTextBoxPassword
            // 
            nTextBoxPassword.Location = new System.Drawing.Point(271, 115);
            nTextBoxPassword.MaxLength = 128;
            nTextBoxPassword.Name = "nTextBoxPassword";
            nTextBoxPassword.PasswordChar = '*';
            nTextBoxPassword.Size = new System.Drawing.Size(124, 23);
            nTextBoxPassword.TabIndex = 0;
            nTextBoxPassword.UseSystemPasswordChar = true;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // ButtonLoadCertificate
            // 
            ButtonLoadCertificate.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ButtonLoadCertificate.HideText = false;
            ButtonLoadCertificate.Location = new System.Drawing.Point(271, 57);
            ButtonLoadCertificate.Name = "ButtonLoadCertificate";
            ButtonLoadCertificate.Size = new System.Drawing.Size(124, 22);
            ButtonLoadCertificate.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Inactive;
            ButtonLoadCertificate.TabIndex = 1;
            ButtonLoadCertificate.Text = "Load certificate";
            ButtonLoadCertificate.ToolTipString = "";
            ButtonLoadCertificate.Click += ButtonLoadCertificate_Click;
            // 
            // labelPathValue
            // 
            labelPathValue.AutoSize = true;
            labelPathValue.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            labelPathValue.Location = new System.Drawing.Point(89, 87);
            labelPathValue.Name = "labelPathValue";
            labelPathValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            labelPathValue.Size = new System.Drawing.Size(42, 15);
            labelPathValue.TabIndex = 2;
            labelPathValue.Text = "C:\\test";
            labelPathValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nCheckBox1
            // 
            nCheckBox1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            nCheckBox1.Location = new System.Drawing.Point(24, 114);
            nCheckBox1.Name = "nCheckBox1";
            nCheckBox1.Size = new System.Drawing.Size(205, 24);
            nCheckBox1.TabIndex = 4;
            nCheckBox1.Text = "Setup password";
            nCheckBox1.UseVisualStyleBackColor = true;
            nCheckBox1.CheckedChanged += nCheckBox1_CheckedChanged;
            // 
            // labelCertificateFilePath
            // 
            labelCertificateFilePath.AutoSize = true;
            labelCertificateFilePath.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            labelCertificateFilePath.Location = new System.Drawing.Point(24, 57);
            labelCertificateFilePath.Name = "labelCertificateFilePath";
            labelCertificateFilePath.Size = new System.Drawing.Size(107, 15);
            labelCertificateFilePath.TabIndex = 5;
            labelCertificateFilePath.Text = "Certificate file path";
            // 
            // ButtonCancel
            // 
            ButtonCancel.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ButtonCancel.HideText = false;
            ButtonCancel.Location = new System.Drawing.Point(102, 202);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(137, 22);
            ButtonCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Inactive;
            ButtonCancel.TabIndex = 6;
            ButtonCancel.Text = "Cancel";
            ButtonCancel.ToolTipString = "";
            ButtonCancel.Click += ButtonCancel_Click;
            // 
            // buttonSave
            // 
            buttonSave.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            buttonSave.HideText = false;
            buttonSave.Location = new System.Drawing.Point(258, 202);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(137, 22);
            buttonSave.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Inactive;
            buttonSave.TabIndex = 7;
            buttonSave.Text = "Save";
            buttonSave.ToolTipString = "";
            buttonSave.Click += buttonSave_Click;
            // 
            // labelPathDescription
            // 
            labelPathDescription.AutoSize = true;
            labelPathDescription.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            labelPathDescription.Location = new System.Drawing.Point(24, 87);
            labelPathDescription.Name = "labelPathDescription";
            labelPathDescription.Size = new System.Drawing.Size(31, 15);
            labelPathDescription.TabIndex = 8;
            labelPathDescription.Text = "Path";
            // 
            // WebAppServerSetupCertificate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            ClientSize = new System.Drawing.Size(407, 236);
            Controls.Add(labelPathDescription);
            Controls.Add(buttonSave);
            Controls.Add(ButtonCancel);
            Controls.Add(labelCertificateFilePath);
            Controls.Add(nCheckBox1);
            Controls.Add(labelPathValue);
            Controls.Add(ButtonLoadCertificate);
            Controls.Add(nTextBoxPassword);
            Name = "WebAppServerSetupCertificate";
            Text = "SetupCertificate";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private global::Quasaren.Forms.NBase_GUI.Controls.NTextBox nTextBoxPassword;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ButtonLoadCertificate;
        private System.Windows.Forms.Label labelPathValue;
        private global::Quasaren.Forms.NBase_GUI.Controls.NCheckBox nCheckBox1;
        private System.Windows.Forms.Label labelCertificateFilePath;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ButtonCancel;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture buttonSave;
        private System.Windows.Forms.Label labelPathDescription;
    }
}
