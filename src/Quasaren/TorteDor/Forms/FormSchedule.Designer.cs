using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.TorteDor.Controls;

namespace Quasaren.TorteDor.Forms
{
    partial class FormSchedule
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSchedule));
            this.scheduleBarContainer2 = new ScheduleBarContainer();
            this.panel_top = new Panel();
            this.label_cameraNameTop = new Label();
            this.label_ScheduleForTop = new Label();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // scheduleBarContainer2
            // 
            this.scheduleBarContainer2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.scheduleBarContainer2.BackColor = BasePalette.Graphite;
            this.scheduleBarContainer2.DevAndCameraName = "";
            this.scheduleBarContainer2.Enabled = false;
            this.scheduleBarContainer2.ForeColor = BasePalette.Gainsboro;
            this.scheduleBarContainer2.Id = -1;
            this.scheduleBarContainer2.Location = new Point(0, 28);
            this.scheduleBarContainer2.Margin = new Padding(0);
            this.scheduleBarContainer2.MaximumSize = new Size(1000, 700);
            this.scheduleBarContainer2.MinimumSize = new Size(1000, 564);
            this.scheduleBarContainer2.Name = "scheduleBarContainer2";
            this.scheduleBarContainer2.Node = null;
            this.scheduleBarContainer2.ResetScheduleVisible = true;
            this.scheduleBarContainer2.Size = new Size(1000, 687);
            this.scheduleBarContainer2.TabIndex = 0;
            // 
            // panel_top
            // 
            this.panel_top.BackColor = Color.Black;
            this.panel_top.Controls.Add(this.label_cameraNameTop);
            this.panel_top.Controls.Add(this.label_ScheduleForTop);
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(1000, 33);
            this.panel_top.TabIndex = 2;
            // 
            // label_cameraNameTop
            // 
            this.label_cameraNameTop.AutoSize = true;
            this.label_cameraNameTop.ForeColor = BasePalette.LightGray;
            this.label_cameraNameTop.Location = new Point(113, 9);
            this.label_cameraNameTop.Name = "label_cameraNameTop";
            this.label_cameraNameTop.Size = new Size(0, 13);
            this.label_cameraNameTop.TabIndex = 1;
            // 
            // label_ScheduleForTop
            // 
            this.label_ScheduleForTop.AutoSize = true;
            this.label_ScheduleForTop.ForeColor = BasePalette.LightGray;
            this.label_ScheduleForTop.Location = new Point(15, 9);
            this.label_ScheduleForTop.Name = "label_ScheduleForTop";
            this.label_ScheduleForTop.Size = new Size(73, 13);
            this.label_ScheduleForTop.TabIndex = 0;
            this.label_ScheduleForTop.Text = "Schedule for: ";
            // 
            // FormSchedule
            // 
            this.AutoScroll = true;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1005, 717);
            this.Controls.Add(this.scheduleBarContainer2);
            this.Controls.Add(this.panel_top);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSchedule";
            this.ShowInTaskbar = false;
            this.TabText = "Schedule";
            this.Text = "Schedule";
            this.FormClosing += new FormClosingEventHandler(this.FormSchedule_FormClosing);
            this.Resize += new System.EventHandler(this.FormSchedule_Resize);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);
        }

        private ScheduleBarContainer scheduleBarContainer2;
        private Panel panel_top;
        public Label label_cameraNameTop;
        private Label label_ScheduleForTop;
    }
}
