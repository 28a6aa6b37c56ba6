namespace Quasaren.BackUpWriter.BackUpWriterCommon.Controls {
    partial class CtrlBackup_VSS {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            cPathBrowser = new Quasaren.BackUpWriter.BackUpWriter_GUI.CtrlBackupPathBrowser();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            cBackupParameters = new CtrlBackupParametersSettings_VSS();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // cPathBrowser
            // 
            cPathBrowser.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            cPathBrowser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cPathBrowser.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            cPathBrowser.IsExport = false;
            cPathBrowser.Location = new System.Drawing.Point(3, 3);
            cPathBrowser.Name = "cPathBrowser";
            cPathBrowser.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.DarkTheme;
            cPathBrowser.Size = new System.Drawing.Size(556, 88);
            cPathBrowser.TabIndex = 0;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(cPathBrowser);
            splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(cBackupParameters);
            splitContainer1.Size = new System.Drawing.Size(600, 362);
            splitContainer1.SplitterDistance = 100;
            splitContainer1.TabIndex = 1;
            // 
            // cBackupParameters
            // 
            cBackupParameters.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            cBackupParameters.DestinationPath = null;
            cBackupParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            cBackupParameters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cBackupParameters.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            cBackupParameters.IsExport = false;
            cBackupParameters.Location = new System.Drawing.Point(0, 0);
            cBackupParameters.MinimumSize = new System.Drawing.Size(100, 100);
            cBackupParameters.Name = "cBackupParameters";
            cBackupParameters.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.DarkTheme;
            cBackupParameters.Size = new System.Drawing.Size(600, 258);
            cBackupParameters.SourcePath = null;
            cBackupParameters.TabIndex = 0;
            // 
            // CtrlBackup_VSS
            // 
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            Controls.Add(splitContainer1);
            Name = "CtrlBackup_VSS";
            Size = new System.Drawing.Size(600, 362);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private BackUpWriter_GUI.CtrlBackupPathBrowser cPathBrowser;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CtrlBackupParametersSettings_VSS cBackupParameters;
    }
}
