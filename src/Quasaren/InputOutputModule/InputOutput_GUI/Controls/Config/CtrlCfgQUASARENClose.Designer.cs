namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;

partial class CtrlCfgQUASARENClose {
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
        labelSec = new System.Windows.Forms.Label();
        numericUpDownSecond = new System.Windows.Forms.NumericUpDown();
        radioButtonAfter = new System.Windows.Forms.RadioButton();
        radioButtonInstant = new System.Windows.Forms.RadioButton();
        labelShutdown = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)numericUpDownSecond).BeginInit();
        SuspendLayout();
        // 
        // labelSec
        // 
        labelSec.AutoSize = true;
        labelSec.Location = new System.Drawing.Point(188, 85);
        labelSec.Name = "labelSec";
        labelSec.Size = new System.Drawing.Size(14, 13);
        labelSec.TabIndex = 16;
        labelSec.Text = "S";
        // 
        // numericUpDownSecond
        // 
        numericUpDownSecond.Location = new System.Drawing.Point(139, 81);
        numericUpDownSecond.Name = "numericUpDownSecond";
        numericUpDownSecond.Size = new System.Drawing.Size(43, 20);
        numericUpDownSecond.TabIndex = 15;
        // 
        // radioButtonAfter
        // 
        radioButtonAfter.AutoSize = true;
        radioButtonAfter.Location = new System.Drawing.Point(27, 81);
        radioButtonAfter.Name = "radioButtonAfter";
        radioButtonAfter.Size = new System.Drawing.Size(46, 17);
        radioButtonAfter.TabIndex = 14;
        radioButtonAfter.TabStop = true;
        radioButtonAfter.Text = "after";
        radioButtonAfter.UseVisualStyleBackColor = true;
        // 
        // radioButtonInstant
        // 
        radioButtonInstant.AutoSize = true;
        radioButtonInstant.Location = new System.Drawing.Point(27, 58);
        radioButtonInstant.Name = "radioButtonInstant";
        radioButtonInstant.Size = new System.Drawing.Size(63, 17);
        radioButtonInstant.TabIndex = 13;
        radioButtonInstant.TabStop = true;
        radioButtonInstant.Text = "instantly";
        radioButtonInstant.UseVisualStyleBackColor = true;
        // 
        // labelShutdown
        // 
        labelShutdown.AutoSize = true;
        labelShutdown.Location = new System.Drawing.Point(24, 20);
        labelShutdown.Name = "labelShutdown";
        labelShutdown.Size = new System.Drawing.Size(84, 13);
        labelShutdown.TabIndex = 12;
        labelShutdown.Text = "Shutdown mode";
        // 
        // CtrlCfgQUASARENClose
        // 
        BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        Controls.Add(labelSec);
        Controls.Add(numericUpDownSecond);
        Controls.Add(radioButtonAfter);
        Controls.Add(radioButtonInstant);
        Controls.Add(labelShutdown);
        ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        Name = "CtrlCfgQUASARENClose";
        Size = new System.Drawing.Size(407, 202);
        ((System.ComponentModel.ISupportInitialize)numericUpDownSecond).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    private System.Windows.Forms.Label labelSec;
    private System.Windows.Forms.NumericUpDown numericUpDownSecond;
    private System.Windows.Forms.RadioButton radioButtonAfter;
    private System.Windows.Forms.RadioButton radioButtonInstant;
    private System.Windows.Forms.Label labelShutdown;
}
