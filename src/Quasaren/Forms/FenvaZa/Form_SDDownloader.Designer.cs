namespace Quasaren.Forms.FenvaZa
{
  partial class Form_SDDownloader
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.label_from = new System.Windows.Forms.Label();
      this.label_to = new System.Windows.Forms.Label();
      this.dateTimePicker_from = new System.Windows.Forms.DateTimePicker();
      this.dateTimePicker_to = new System.Windows.Forms.DateTimePicker();
      this.ctrlNPicture_ok = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
      this.ctrlNPicture_cancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
      this.SuspendLayout();
      // 
      // label_from
      // 
      this.label_from.AutoSize = true;
      this.label_from.Location = new System.Drawing.Point(12, 15);
      this.label_from.Name = "label_from";
      this.label_from.Size = new System.Drawing.Size(30, 13);
      this.label_from.TabIndex = 0;
      this.label_from.Text = "From";
      // 
      // label_to
      // 
      this.label_to.AutoSize = true;
      this.label_to.Location = new System.Drawing.Point(12, 43);
      this.label_to.Name = "label_to";
      this.label_to.Size = new System.Drawing.Size(20, 13);
      this.label_to.TabIndex = 2;
      this.label_to.Text = "To";
      // 
      // dateTimePicker_from
      // 
      this.dateTimePicker_from.CustomFormat = "yyyy-MM-dd HH:mm:ss";
      this.dateTimePicker_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimePicker_from.Location = new System.Drawing.Point(60, 11);
      this.dateTimePicker_from.Name = "dateTimePicker_from";
      this.dateTimePicker_from.Size = new System.Drawing.Size(160, 20);
      this.dateTimePicker_from.TabIndex = 1;
      // 
      // dateTimePicker_to
      // 
      this.dateTimePicker_to.CustomFormat = "yyyy-MM-dd HH:mm:ss";
      this.dateTimePicker_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimePicker_to.Location = new System.Drawing.Point(60, 39);
      this.dateTimePicker_to.Name = "dateTimePicker_to";
      this.dateTimePicker_to.Size = new System.Drawing.Size(160, 20);
      this.dateTimePicker_to.TabIndex = 3;
      // 
      // ctrlNPicture_ok
      // 
      this.ctrlNPicture_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
      this.ctrlNPicture_ok.HideText = false;
      this.ctrlNPicture_ok.Location = new System.Drawing.Point(12, 72);
      this.ctrlNPicture_ok.Name = "ctrlNPicture_ok";
      this.ctrlNPicture_ok.Size = new System.Drawing.Size(100, 22);
      this.ctrlNPicture_ok.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
      this.ctrlNPicture_ok.TabIndex = 4;
      this.ctrlNPicture_ok.Text = "OK";
      this.ctrlNPicture_ok.ToolTipString = "";
      this.ctrlNPicture_ok.Click += new System.EventHandler(this.ctrlNPicture_ok_Click);
      // 
      // ctrlNPicture_cancel
      // 
      this.ctrlNPicture_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
      this.ctrlNPicture_cancel.HideText = false;
      this.ctrlNPicture_cancel.Location = new System.Drawing.Point(120, 72);
      this.ctrlNPicture_cancel.Name = "ctrlNPicture_cancel";
      this.ctrlNPicture_cancel.Size = new System.Drawing.Size(100, 22);
      this.ctrlNPicture_cancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
      this.ctrlNPicture_cancel.TabIndex = 5;
      this.ctrlNPicture_cancel.Text = "Cancel";
      this.ctrlNPicture_cancel.ToolTipString = "";
      this.ctrlNPicture_cancel.Click += new System.EventHandler(this.ctrlNPicture_cancel_Click);
      // 
      // Form_SDDownloader
      // 
      this.ClientSize = new System.Drawing.Size(232, 104);
      this.Controls.Add(this.ctrlNPicture_cancel);
      this.Controls.Add(this.ctrlNPicture_ok);
      this.Controls.Add(this.dateTimePicker_to);
      this.Controls.Add(this.dateTimePicker_from);
      this.Controls.Add(this.label_to);
      this.Controls.Add(this.label_from);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Form_SDDownloader";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Download";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label_from;
    private System.Windows.Forms.Label label_to;
    private System.Windows.Forms.DateTimePicker dateTimePicker_from;
    private System.Windows.Forms.DateTimePicker dateTimePicker_to;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_ok;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_cancel;
  }
}
