namespace Quasaren.Config.Config_GUI.Controls
{
    partial class CtrlModemSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlModemSettings));
            this.nGroupBox_com = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.numericUpDown_port = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbBaud = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.ctrlNPicture_Test = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.pictureBox_helpKeyProduct = new System.Windows.Forms.PictureBox();
            this.nGroupBox_com.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpKeyProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // nGroupBox_com
            // 
            this.nGroupBox_com.Controls.Add(this.numericUpDown_port);
            this.nGroupBox_com.Controls.Add(this.label21);
            this.nGroupBox_com.Controls.Add(this.label10);
            this.nGroupBox_com.Controls.Add(this.cbBaud);
            this.nGroupBox_com.Location = new System.Drawing.Point(3, 3);
            this.nGroupBox_com.Name = "nGroupBox_com";
            this.nGroupBox_com.Size = new System.Drawing.Size(142, 129);
            this.nGroupBox_com.TabIndex = 41;
            this.nGroupBox_com.TabStop = false;
            this.nGroupBox_com.Text = "Modem configuration";
            // 
            // numericUpDown_port
            // 
            this.numericUpDown_port.Location = new System.Drawing.Point(15, 40);
            this.numericUpDown_port.Name = "numericUpDown_port";
            this.numericUpDown_port.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_port.TabIndex = 45;
            this.numericUpDown_port.ValueChanged += new System.EventHandler(this.numericUpDown_port_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(30, 13);
            this.label21.TabIndex = 44;
            this.label21.Text = "COM";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 43;
            this.label10.Text = "Baudrate";
            // 
            // cbBaud
            // 
            this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaud.FormattingEnabled = true;
            this.cbBaud.Location = new System.Drawing.Point(15, 90);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(82, 21);
            this.cbBaud.TabIndex = 42;
            this.cbBaud.SelectedIndexChanged += new System.EventHandler(this.cbBaud_SelectedIndexChanged);
            // 
            // ctrlNPicture_Test
            // 
            this.ctrlNPicture_Test.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_Test.HideText = false;
            this.ctrlNPicture_Test.Location = new System.Drawing.Point(11, 148);
            this.ctrlNPicture_Test.Name = "ctrlNPicture_Test";
            this.ctrlNPicture_Test.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_Test.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_Test.TabIndex = 42;
            this.ctrlNPicture_Test.Text = "Test";
            this.ctrlNPicture_Test.ToolTipString = "";
            this.ctrlNPicture_Test.Click += new System.EventHandler(this.ctrlNPicture_Test_Click);
            // 
            // pictureBox_helpKeyProduct
            // 
            this.pictureBox_helpKeyProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_helpKeyProduct.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_helpKeyProduct.Image")));
            this.pictureBox_helpKeyProduct.Location = new System.Drawing.Point(96, 148);
            this.pictureBox_helpKeyProduct.Name = "pictureBox_helpKeyProduct";
            this.pictureBox_helpKeyProduct.Size = new System.Drawing.Size(25, 22);
            this.pictureBox_helpKeyProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_helpKeyProduct.TabIndex = 52;
            this.pictureBox_helpKeyProduct.TabStop = false;
            this.pictureBox_helpKeyProduct.Click += new System.EventHandler(this.pictureBox_helpKeyProduct_Click);
            // 
            // CtrlModemSettings
            // 
            this.Controls.Add(this.pictureBox_helpKeyProduct);
            this.Controls.Add(this.ctrlNPicture_Test);
            this.Controls.Add(this.nGroupBox_com);
            this.Name = "CtrlModemSettings";
            this.Size = new System.Drawing.Size(166, 181);
            this.nGroupBox_com.ResumeLayout(false);
            this.nGroupBox_com.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpKeyProduct)).EndInit();
            this.ResumeLayout(false);
        }

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_com;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label10;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbBaud;
        private System.Windows.Forms.NumericUpDown numericUpDown_port;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Test;
        private System.Windows.Forms.PictureBox pictureBox_helpKeyProduct;
    }
}
