using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa
{
  partial class FormSelectOutput
  {
    private NumericUpDown numericUpDown_partition;
    private NumericUpDown numericUpDown_output;
    private Label label_partition;
    private Label label_commandOutput;
    private CtrlNPicture ctrlNPicture_change;
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      numericUpDown_partition = new NumericUpDown();
      numericUpDown_output = new NumericUpDown();
      label_partition = new Label();
      label_commandOutput = new Label();
      ctrlNPicture_change = new CtrlNPicture();
      ((ISupportInitialize)numericUpDown_partition).BeginInit();
      ((ISupportInitialize)numericUpDown_output).BeginInit();
      SuspendLayout();
      // 
      // numericUpDown_partition
      // 
      numericUpDown_partition.Location = new Point(145, 12);
      numericUpDown_partition.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_partition.Name = "numericUpDown_partition";
      numericUpDown_partition.Size = new Size(50, 20);
      numericUpDown_partition.TabIndex = 2;
      numericUpDown_partition.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // numericUpDown_output
      // 
      numericUpDown_output.Location = new Point(145, 41);
      numericUpDown_output.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_output.Name = "numericUpDown_output";
      numericUpDown_output.Size = new Size(50, 20);
      numericUpDown_output.TabIndex = 3;
      numericUpDown_output.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // label_partition
      // 
      label_partition.AutoSize = true;
      label_partition.ForeColor = BasePalette.Gainsboro;
      label_partition.Location = new Point(65, 14);
      label_partition.Name = "label_partition";
      label_partition.Size = new Size(48, 13);
      label_partition.TabIndex = 4;
      label_partition.Text = "Partition:";
      // 
      // label_commandOutput
      // 
      label_commandOutput.AutoSize = true;
      label_commandOutput.ForeColor = BasePalette.Gainsboro;
      label_commandOutput.Location = new Point(23, 44);
      label_commandOutput.Name = "label_commandOutput";
      label_commandOutput.Size = new Size(90, 13);
      label_commandOutput.TabIndex = 5;
      label_commandOutput.Text = "Command output:";
      // 
      // ctrlNPicture_change
      // 
      ctrlNPicture_change.BackColor = BasePalette.DimGray;
      ctrlNPicture_change.Location = new Point(221, 83);
      ctrlNPicture_change.Name = "ctrlNPicture_change";
      ctrlNPicture_change.Size = new Size(74, 22);
      ctrlNPicture_change.Status = CtrlNPicture.ctrlState.Normal;
      ctrlNPicture_change.TabIndex = 12;
      ctrlNPicture_change.Text = "Ok";
      ctrlNPicture_change.ToolTipString = "";
      ctrlNPicture_change.Click += new System.EventHandler(ctrlNPicture_change_Click);
      // 
      // FormSelectOutput
      // 
      BackColor = BasePalette.Graphite;
      ClientSize = new Size(303, 114);
      Controls.Add(ctrlNPicture_change);
      Controls.Add(label_commandOutput);
      Controls.Add(label_partition);
      Controls.Add(numericUpDown_output);
      Controls.Add(numericUpDown_partition);
      DoubleBuffered = true;
      Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
      ForeColor = BasePalette.Gainsboro;
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FormSelectOutput";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      ((ISupportInitialize)numericUpDown_partition).EndInit();
      ((ISupportInitialize)numericUpDown_output).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
