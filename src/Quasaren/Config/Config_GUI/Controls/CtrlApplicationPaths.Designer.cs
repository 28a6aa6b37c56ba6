namespace Quasaren.Config.Config_GUI.Controls
{
    partial class CtrlApplicationPaths
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbSD = new System.Windows.Forms.Label();
            this.lbExport = new System.Windows.Forms.Label();
            this.brDefaultExportPath = new Quasaren.Forms.FenvaZa.QuasarenBrowse();
            this.brSD = new Quasaren.Forms.FenvaZa.QuasarenBrowse();
            this.lbRestartQUASARENWarning = new System.Windows.Forms.Label();
            this.btnLoadDefault = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // lbSD
            // 
            this.lbSD.AutoSize = true;
            this.lbSD.Location = new System.Drawing.Point(16, 117);
            this.lbSD.Name = "lbSD";
            this.lbSD.Size = new System.Drawing.Size(20, 13);
            this.lbSD.TabIndex = 6;
            this.lbSD.Text = "SD";
            this.lbSD.Visible = false;
            // 
            // lbExport
            // 
            this.lbExport.AutoSize = true;
            this.lbExport.Location = new System.Drawing.Point(16, 13);
            this.lbExport.Name = "lbExport";
            this.lbExport.Size = new System.Drawing.Size(39, 13);
            this.lbExport.TabIndex = 8;
            this.lbExport.Text = "Export";
            // 
            // brDefaultExportPath
            // 
            this.brDefaultExportPath.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.brDefaultExportPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.brDefaultExportPath.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.brDefaultExportPath.Location = new System.Drawing.Point(37, 45);
            this.brDefaultExportPath.Name = "brDefaultExportPath";
            this.brDefaultExportPath.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark;
            this.brDefaultExportPath.Path = "";
            this.brDefaultExportPath.Size = new System.Drawing.Size(397, 20);
            this.brDefaultExportPath.TabIndex = 7;
            // 
            // brSD
            // 
            this.brSD.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.brSD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.brSD.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.brSD.Location = new System.Drawing.Point(37, 146);
            this.brSD.Name = "brSD";
            this.brSD.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark;
            this.brSD.Path = "";
            this.brSD.Size = new System.Drawing.Size(397, 20);
            this.brSD.TabIndex = 5;
            this.brSD.Visible = false;
            // 
            // lbRestartQUASARENWarning
            // 
            this.lbRestartQUASARENWarning.AutoSize = true;
            this.lbRestartQUASARENWarning.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.lbRestartQUASARENWarning.Location = new System.Drawing.Point(16, 246);
            this.lbRestartQUASARENWarning.Name = "lbRestartQUASARENWarning";
            this.lbRestartQUASARENWarning.Size = new System.Drawing.Size(240, 13);
            this.lbRestartQUASARENWarning.TabIndex = 151;
            this.lbRestartQUASARENWarning.Text = "Path change will be applied after restart of QUASAREN.";
            // 
            // btnLoadDefault
            // 
            this.btnLoadDefault.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.btnLoadDefault.HideText = false;
            this.btnLoadDefault.Location = new System.Drawing.Point(335, 186);
            this.btnLoadDefault.Name = "btnLoadDefault";
            this.btnLoadDefault.Size = new System.Drawing.Size(99, 22);
            this.btnLoadDefault.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnLoadDefault.TabIndex = 152;
            this.btnLoadDefault.Text = "Load defaluts";
            this.btnLoadDefault.ToolTipString = "";
            this.btnLoadDefault.Click += new System.EventHandler(this.btnLoadDefault_Click);
            // 
            // CtrlApplicationPaths
            // 
            this.Controls.Add(this.btnLoadDefault);
            this.Controls.Add(this.lbRestartQUASARENWarning);
            this.Controls.Add(this.lbExport);
            this.Controls.Add(this.brDefaultExportPath);
            this.Controls.Add(this.lbSD);
            this.Controls.Add(this.brSD);
            this.Name = "CtrlApplicationPaths";
            this.Size = new System.Drawing.Size(468, 326);
            this.VisibleChanged += new System.EventHandler(this.CtrlApplicationPaths_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quasaren.Forms.FenvaZa.QuasarenBrowse brSD;
        private System.Windows.Forms.Label lbSD;
        private Quasaren.Forms.FenvaZa.QuasarenBrowse brDefaultExportPath;
        private System.Windows.Forms.Label lbExport;
        private System.Windows.Forms.Label lbRestartQUASARENWarning;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnLoadDefault;
    }
}
