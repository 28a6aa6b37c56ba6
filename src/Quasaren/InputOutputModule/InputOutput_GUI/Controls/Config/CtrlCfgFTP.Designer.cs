namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;

partial class CtrlCfgFTP {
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
        nGroupBoxFile = new global::Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
        listBoxFiles = new System.Windows.Forms.ListBox();
        nButtonOpen = new global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        openFileDialog = new global::Quasaren.Forms.FileDialog.NOpenFileDialog();
        nGroupBoxFile.SuspendLayout();
        SuspendLayout();
        // 
        // nGroupBoxFile
        // 
        nGroupBoxFile.Controls.Add(listBoxFiles);
        nGroupBoxFile.Controls.Add(nButtonOpen);
        nGroupBoxFile.Dock = System.Windows.Forms.DockStyle.Fill;
        nGroupBoxFile.Location = new System.Drawing.Point(0, 0);
        nGroupBoxFile.Name = "nGroupBoxFile";
        nGroupBoxFile.Size = new System.Drawing.Size(371, 162);
        nGroupBoxFile.TabIndex = 2;
        nGroupBoxFile.TabStop = false;
        nGroupBoxFile.Text = "nGroupBox1";
        // 
        // listBoxFiles
        // 
        listBoxFiles.FormattingEnabled = true;
        listBoxFiles.Location = new System.Drawing.Point(6, 19);
        listBoxFiles.Name = "listBoxFiles";
        listBoxFiles.Size = new System.Drawing.Size(358, 95);
        listBoxFiles.TabIndex = 10;
        // 
        // nButtonOpen
        // 
        nButtonOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
        nButtonOpen.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
        nButtonOpen.Location = new System.Drawing.Point(9, 122);
        nButtonOpen.Name = "nButtonOpen";
        nButtonOpen.Size = new System.Drawing.Size(67, 22);
        nButtonOpen.Status = global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enable;
        nButtonOpen.TabIndex = 9;
        nButtonOpen.Text = "Open";
        nButtonOpen.ToolTipString = "";
        nButtonOpen.Click += nButtonOpen_Click;
        // 
        // openFileDialog
        // 
        openFileDialog.Multiselect = true;
        // 
        // CtrlCfgFTP
        // 
        BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
        Controls.Add(nGroupBoxFile);
        ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
        Name = "CtrlCfgFTP";
        Size = new System.Drawing.Size(371, 162);
        nGroupBoxFile.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion
    private global::Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBoxFile;
    private System.Windows.Forms.ListBox listBoxFiles;
    private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonOpen;
    private global::Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog;
}
