using Quasaren.Forms.NBase_GUI;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;

partial class CtrlCfgMessage {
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
        richTextBox_message = new System.Windows.Forms.RichTextBox();
        label_message = new System.Windows.Forms.Label();
        SuspendLayout();
        // 
        // richTextBox_message
        // 
        richTextBox_message.Dock = System.Windows.Forms.DockStyle.Top;
        richTextBox_message.Location = new System.Drawing.Point(0, 18);
        richTextBox_message.MaxLength = 10000;
        richTextBox_message.Name = "richTextBox_message";
        richTextBox_message.Size = new System.Drawing.Size(250, 139);
        richTextBox_message.TabIndex = 0;
        richTextBox_message.Text = "";
        richTextBox_message.KeyUp += richTextBox_message_KeyUp;
        // 
        // label_message
        // 
        label_message.Dock = System.Windows.Forms.DockStyle.Top;
        label_message.Location = new System.Drawing.Point(0, 0);
        label_message.Name = "label_message";
        label_message.Size = new System.Drawing.Size(250, 18);
        label_message.TabIndex = 1;
        label_message.Text = "Write message";
        label_message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // CtrlCfgMessage
        // 
        BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
        Controls.Add(richTextBox_message);
        Controls.Add(label_message);
        ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
        Name = "CtrlCfgMessage";
        Size = new System.Drawing.Size(250, 141);
        ResumeLayout(false);
    }

    #endregion
    private System.Windows.Forms.RichTextBox richTextBox_message;
    private System.Windows.Forms.Label label_message;
}
