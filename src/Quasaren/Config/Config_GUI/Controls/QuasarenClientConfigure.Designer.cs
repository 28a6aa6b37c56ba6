namespace Quasaren.Config.Config_GUI.Controls
{
    partial class QuasarenClientConfigure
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

        private void InitializeComponent()
        {
            this.panel_quasarenDevice = new System.Windows.Forms.Panel();
            this.numericUpDown_quasarenPort = new System.Windows.Forms.NumericUpDown();
            this.label_quasarenPort = new System.Windows.Forms.Label();
            this.ctrlNPicture_update = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_QuasarenConnection = new System.Windows.Forms.Label();
            this.panel_quasarenDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quasarenPort)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_quasarenDevice
            // 
            this.panel_quasarenDevice.Controls.Add(this.numericUpDown_quasarenPort);
            this.panel_quasarenDevice.Controls.Add(this.label_quasarenPort);
            this.panel_quasarenDevice.Controls.Add(this.ctrlNPicture_update);
            this.panel_quasarenDevice.Controls.Add(this.label_QuasarenConnection);
            this.panel_quasarenDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quasarenDevice.Location = new System.Drawing.Point(0, 0);
            this.panel_quasarenDevice.Name = "panel_quasarenDevice";
            this.panel_quasarenDevice.Size = new System.Drawing.Size(350, 149);
            this.panel_quasarenDevice.TabIndex = 5;
            // 
            // numericUpDown_quasarenPort
            // 
            this.numericUpDown_quasarenPort.Location = new System.Drawing.Point(120, 16);
            this.numericUpDown_quasarenPort.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDown_quasarenPort.Name = "numericUpDown_quasarenPort";
            this.numericUpDown_quasarenPort.Size = new System.Drawing.Size(84, 20);
            this.numericUpDown_quasarenPort.TabIndex = 13;
            this.numericUpDown_quasarenPort.Value = new decimal(new int[] { 2300, 0, 0, 0 });
            // 
            // label_quasarenPort
            // 
            this.label_quasarenPort.Location = new System.Drawing.Point(8, 18);
            this.label_quasarenPort.Name = "label_quasarenPort";
            this.label_quasarenPort.Size = new System.Drawing.Size(106, 13);
            this.label_quasarenPort.TabIndex = 12;
            this.label_quasarenPort.Text = "QUASAREN Port";
            this.label_quasarenPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctrlNPicture_update
            // 
            this.ctrlNPicture_update.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_update.Location = new System.Drawing.Point(11, 42);
            this.ctrlNPicture_update.Name = "ctrlNPicture_update";
            this.ctrlNPicture_update.Size = new System.Drawing.Size(121, 22);
            this.ctrlNPicture_update.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_update.TabIndex = 5;
            this.ctrlNPicture_update.Text = "Update";
            this.ctrlNPicture_update.ToolTipString = "";
            // 
            // label_QuasarenConnection
            // 
            this.label_QuasarenConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_QuasarenConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_QuasarenConnection.Location = new System.Drawing.Point(0, 0);
            this.label_QuasarenConnection.Name = "label_QuasarenConnection";
            this.label_QuasarenConnection.Size = new System.Drawing.Size(350, 13);
            this.label_QuasarenConnection.TabIndex = 0;
            this.label_QuasarenConnection.Text = "Quasaren Connection";
            // 
            // QuasarenClientConfigure
            // 
            this.Controls.Add(this.panel_quasarenDevice);
            this.Name = "QuasarenClientConfigure";
            this.Size = new System.Drawing.Size(350, 322);
            this.panel_quasarenDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quasarenPort)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_quasarenDevice;
        private System.Windows.Forms.NumericUpDown numericUpDown_quasarenPort;
        private System.Windows.Forms.Label label_quasarenPort;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_update;
        private System.Windows.Forms.Label label_QuasarenConnection;
    }
}
