using System;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Controls
{
  partial class WatchDogConfigure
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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchDogConfigure));
      this.label_watch_dog_status = new System.Windows.Forms.Label();
      this.label_watch_dog_status_value = new System.Windows.Forms.Label();
      this.ctrlNPicture_start = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
      this.ctrlNPicture_stop = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
      this.SuspendLayout();
      //
      // label_watch_dog_status
      //
      this.label_watch_dog_status.AutoSize = true;
      this.label_watch_dog_status.Location = new System.Drawing.Point(22, 22);
      this.label_watch_dog_status.Name = "label_watch_dog_status";
      this.label_watch_dog_status.Size = new System.Drawing.Size(100, 13);
      this.label_watch_dog_status.TabIndex = 0;
      this.label_watch_dog_status.Text = "Watch dog status : ";
      //
      // label_watch_dog_status_value
      //
      this.label_watch_dog_status_value.AutoSize = true;
      this.label_watch_dog_status_value.Location = new System.Drawing.Point(129, 22);
      this.label_watch_dog_status_value.Name = "label_watch_dog_status_value";
      this.label_watch_dog_status_value.Size = new System.Drawing.Size(49, 13);
      this.label_watch_dog_status_value.TabIndex = 1;
      this.label_watch_dog_status_value.Text = "Invisable";
      //
      // ctrlNPicture_start
      //
      this.ctrlNPicture_start.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
      this.ctrlNPicture_start.Location = new System.Drawing.Point(25, 55);
      this.ctrlNPicture_start.Name = "ctrlNPicture_start";
      this.ctrlNPicture_start.Size = new System.Drawing.Size(89, 20);
      this.ctrlNPicture_start.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
      this.ctrlNPicture_start.TabIndex = 2;
      this.ctrlNPicture_start.Text = "Start";
      this.ctrlNPicture_start.ToolTipString = "";
      this.ctrlNPicture_start.Click += new System.EventHandler(this.ctrlNPicture_start_Click);
      //
      // ctrlNPicture_stop
      //
      this.ctrlNPicture_stop.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
      this.ctrlNPicture_stop.Location = new System.Drawing.Point(120, 55);
      this.ctrlNPicture_stop.Name = "ctrlNPicture_stop";
      this.ctrlNPicture_stop.Size = new System.Drawing.Size(89, 20);
      this.ctrlNPicture_stop.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
      this.ctrlNPicture_stop.TabIndex = 3;
      this.ctrlNPicture_stop.Text = "Stop";
      this.ctrlNPicture_stop.ToolTipString = "";
      this.ctrlNPicture_stop.Click += new System.EventHandler(this.ctrlNPicture_stop_Click);
      //
      // WatchDogConfigure
      //
      this.Controls.Add(this.ctrlNPicture_stop);
      this.Controls.Add(this.ctrlNPicture_start);
      this.Controls.Add(this.label_watch_dog_status_value);
      this.Controls.Add(this.label_watch_dog_status);
      this.Name = "WatchDogConfigure";
      this.Size = new System.Drawing.Size(331, 166);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private Label label_watch_dog_status;
    private Label label_watch_dog_status_value;
    private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_start;
    private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_stop;
    private string text_Start = "Start";
    private string text_Stop = "Stop";
  }
}
