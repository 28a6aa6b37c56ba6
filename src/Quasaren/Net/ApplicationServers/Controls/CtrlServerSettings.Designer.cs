namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class CtrlServerSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.ngbDetails = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.cbACounters = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.lbACounters = new System.Windows.Forms.Label();
            this.ngbDetails.SuspendLayout();
            this.SuspendLayout();

            // 
            // ngbDetails
            // 
            this.ngbDetails.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.ngbDetails.Controls.Add(this.cbACounters);
            this.ngbDetails.Controls.Add(this.lbACounters);
            this.ngbDetails.ForeColor = System.Drawing.Color.Gainsboro;
            this.ngbDetails.Location = new System.Drawing.Point(21, 19);
            this.ngbDetails.Name = "ngbDetails";
            this.ngbDetails.Size = new System.Drawing.Size(282, 77);
            this.ngbDetails.TabIndex = 135;
            this.ngbDetails.TabStop = false;
            // 
            // cbACounters
            // 
            this.cbACounters.Location = new System.Drawing.Point(109, 28);
            this.cbACounters.Name = "cbACounters";
            this.cbACounters.Size = new System.Drawing.Size(151, 24);
            this.cbACounters.TabIndex = 0;
            this.cbACounters.Text = "ACounters";
            this.cbACounters.UseVisualStyleBackColor = true;
            // 
            // lbACounters
            // 
            this.lbACounters.AutoSize = true;
            this.lbACounters.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbACounters.Location = new System.Drawing.Point(15, 30);
            this.lbACounters.Name = "lbACounters";
            this.lbACounters.Size = new System.Drawing.Size(74, 17);
            this.lbACounters.TabIndex = 1;
            this.lbACounters.Text = "ACounters";
            // 
            // CtrlServerSettings
            // 
            this.Controls.Add(this.ngbDetails);
            this.Name = "CtrlServerSettings";
            this.Size = new System.Drawing.Size(332, 118);
            this.ngbDetails.ResumeLayout(false);
            this.ngbDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox ngbDetails;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox cbACounters;
        private System.Windows.Forms.Label lbACounters;
    }
}
