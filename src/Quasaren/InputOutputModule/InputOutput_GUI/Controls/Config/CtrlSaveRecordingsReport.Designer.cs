namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    partial class  CtrlSaveRecordingsReport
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPath = new System.Windows.Forms.Label();
            this.ButtonSetPath = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nTextBox1 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelValidation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelPath.Location = new System.Drawing.Point(15, 50);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(43, 13);
            this.labelPath.TabIndex = 0;
            this.labelPath.Text = "ścieżka";
            // 
            // ButtonSetPath
            // 
            this.ButtonSetPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ButtonSetPath.HideText = false;
            this.ButtonSetPath.Location = new System.Drawing.Point(295, 47);
            this.ButtonSetPath.Name = "ButtonSetPath";
            this.ButtonSetPath.Size = new System.Drawing.Size(43, 22);
            this.ButtonSetPath.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable;
            this.ButtonSetPath.TabIndex = 1;
            this.ButtonSetPath.Text = "ustaw sciezke";
            this.ButtonSetPath.ToolTipString = "";
            this.ButtonSetPath.Click += new System.EventHandler(this.ButtonSetPath_Click);
            // 
            // nTextBox1
            // 
            this.nTextBox1.Location = new System.Drawing.Point(76, 47);
            this.nTextBox1.MaxLength = 128;
            this.nTextBox1.Name = "nTextBox1";
            this.nTextBox1.ReadOnly = true;
            this.nTextBox1.Size = new System.Drawing.Size(213, 20);
            this.nTextBox1.TabIndex = 2;
            this.nTextBox1.TextChanged += new System.EventHandler(this.nTextBox1_TextChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelDescription.Location = new System.Drawing.Point(15, 20);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(109, 13);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "Save recording report";
            // 
            // labelValidation
            // 
            this.labelValidation.AutoSize = true;
            this.labelValidation.ForeColor = System.Drawing.Color.Red;
            this.labelValidation.Location = new System.Drawing.Point(73, 80);
            this.labelValidation.Name = "labelValidation";
            this.labelValidation.Size = new System.Drawing.Size(75, 13);
            this.labelValidation.TabIndex = 4;
            this.labelValidation.Text = "labelValidation";
            // 
            // CtrlSaveRecordingsReport
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.labelValidation);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.nTextBox1);
            this.Controls.Add(this.ButtonSetPath);
            this.Controls.Add(this.labelPath);
            this.Name = "CtrlSaveRecordingsReport";
            this.Size = new System.Drawing.Size(354, 149);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPath;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ButtonSetPath;
        private global::Quasaren.Forms.NBase_GUI.Controls.NTextBox nTextBox1;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelValidation;
    }
}
