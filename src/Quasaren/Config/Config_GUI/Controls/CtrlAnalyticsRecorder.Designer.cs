namespace Quasaren.Config.Config_GUI.Controls
{
    partial class CtrlAnalyticsRecorder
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

        private void InitializeComponent()
        {
            this.AnalyticsRules = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.cblAnalytic = new System.Windows.Forms.CheckedListBox();
            this.AnalyticsRules.SuspendLayout();
            this.SuspendLayout();
            // 
            // AnalyticsRules
            // 
            this.AnalyticsRules.Controls.Add(this.cblAnalytic);
            this.AnalyticsRules.Location = new System.Drawing.Point(13, 13);
            this.AnalyticsRules.Name = "AnalyticsRules";
            this.AnalyticsRules.Size = new System.Drawing.Size(291, 238);
            this.AnalyticsRules.TabIndex = 115;
            this.AnalyticsRules.TabStop = false;
            this.AnalyticsRules.Text = "Recording rules";
            // 
            // cblAnalytic
            // 
            this.cblAnalytic.FormattingEnabled = true;
            this.cblAnalytic.Location = new System.Drawing.Point(7, 20);
            this.cblAnalytic.Name = "checkedListBoxAnalytics";
            this.cblAnalytic.Size = new System.Drawing.Size(278, 212);
            this.cblAnalytic.TabIndex = 0;
            this.cblAnalytic.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cblAnalytic_ItemCheck);
            // 
            // CtrlAnalyticsRecorder
            // 
            this.Controls.Add(this.AnalyticsRules);
            this.Name = "CtrlAnalytic";
            this.Size = new System.Drawing.Size(508, 406);
            this.AnalyticsRules.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox AnalyticsRules;
        private System.Windows.Forms.CheckedListBox cblAnalytic;
    }
}
