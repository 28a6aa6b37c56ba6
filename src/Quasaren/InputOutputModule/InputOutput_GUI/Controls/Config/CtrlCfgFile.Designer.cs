namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;

partial class CtrlCfgFile {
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
        nButtonOpen = new global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        textBoxPath = new global::Quasaren.Forms.NBase_GUI.Controls.NTextBox();
        label_message = new System.Windows.Forms.Label();
        openFileDialog = new global::Quasaren.Forms.FileDialog.NOpenFileDialog();
        nGroupBoxFile.SuspendLayout();
        SuspendLayout();
        // 
        // nGroupBoxFile
        // 
        nGroupBoxFile.Controls.Add(nButtonOpen);
        nGroupBoxFile.Controls.Add(textBoxPath);
        nGroupBoxFile.Controls.Add(label_message);
        nGroupBoxFile.Dock = System.Windows.Forms.DockStyle.Fill;
        nGroupBoxFile.Location = new System.Drawing.Point(0, 0);
        nGroupBoxFile.Name = "nGroupBoxFile";
        nGroupBoxFile.Size = new System.Drawing.Size(377, 73);
        nGroupBoxFile.TabIndex = 0;
        nGroupBoxFile.TabStop = false;
        nGroupBoxFile.Text = "nGroupBox1";
        // 
        // nButtonOpen
        // 
        nButtonOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
        nButtonOpen.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        nButtonOpen.HideText = false;
        nButtonOpen.Location = new System.Drawing.Point(6, 45);
        nButtonOpen.Name = "nButtonOpen";
        nButtonOpen.Size = new System.Drawing.Size(67, 22);
        nButtonOpen.Status = global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enable;
        nButtonOpen.TabIndex = 9;
        nButtonOpen.Text = "Open";
        nButtonOpen.ToolTipString = "";
        nButtonOpen.Click += nButtonOpen_Click;
        // 
        // textBoxPath
        // 
        textBoxPath.Location = new System.Drawing.Point(7, 20);
        textBoxPath.MaxLength = 128;
        textBoxPath.Name = "textBoxPath";
        textBoxPath.Size = new System.Drawing.Size(358, 20);
        textBoxPath.TabIndex = 0;
        textBoxPath.TextChanged += textBoxPath_TextChanged;
        // 
        // label_message
        // 
        label_message.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        label_message.Location = new System.Drawing.Point(7, 43);
        label_message.Name = "label_message";
        label_message.Size = new System.Drawing.Size(358, 16);
        label_message.TabIndex = 10;
        label_message.Text = "Write message";
        label_message.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // CtrlCfgFile
        // 
        BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        Controls.Add(nGroupBoxFile);
        ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        Name = "CtrlCfgFile";
        Size = new System.Drawing.Size(377, 73);
        nGroupBoxFile.ResumeLayout(false);
        nGroupBoxFile.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
    private global::Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBoxFile;
    private global::Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxPath;
    private global::Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog;
    private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonOpen;
    private System.Windows.Forms.Label label_message;
}
