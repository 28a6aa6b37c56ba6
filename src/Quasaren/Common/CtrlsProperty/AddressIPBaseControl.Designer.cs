namespace Quasaren.Common.CtrlsProperty
{
    partial class AddressIPBaseControl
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
            groupBoxPort = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            textBox5 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            groupBoxAddress = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            textBox4 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            panel3 = new System.Windows.Forms.Panel();
            textBox1 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            panel2 = new System.Windows.Forms.Panel();
            textBox2 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            panel1 = new System.Windows.Forms.Panel();
            textBox3 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            groupBoxPort.SuspendLayout();
            groupBoxAddress.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxPort
            // 
            groupBoxPort.Controls.Add(textBox5);
            groupBoxPort.Location = new System.Drawing.Point(268, 0);
            groupBoxPort.Name = "groupBoxPort";
            groupBoxPort.Size = new System.Drawing.Size(60, 47);
            groupBoxPort.TabIndex = 5;
            groupBoxPort.TabStop = false;
            groupBoxPort.Text = "Port";
            // 
            // textBox5
            // 
            textBox5.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
            textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox5.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            textBox5.Location = new System.Drawing.Point(6, 19);
            textBox5.Name = "textBox5";
            textBox5.Size = new System.Drawing.Size(47, 20);
            textBox5.TabIndex = 4;
            textBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBox5.KeyDown += textBox5_KeyDown;
            // 
            // groupBoxAddress
            // 
            groupBoxAddress.Controls.Add(textBox4);
            groupBoxAddress.Controls.Add(panel3);
            groupBoxAddress.Controls.Add(textBox1);
            groupBoxAddress.Controls.Add(panel2);
            groupBoxAddress.Controls.Add(textBox2);
            groupBoxAddress.Controls.Add(panel1);
            groupBoxAddress.Controls.Add(textBox3);
            groupBoxAddress.Location = new System.Drawing.Point(0, 0);
            groupBoxAddress.Name = "groupBoxAddress";
            groupBoxAddress.Size = new System.Drawing.Size(262, 47);
            groupBoxAddress.TabIndex = 4;
            groupBoxAddress.TabStop = false;
            groupBoxAddress.Text = "Address IP";
            // 
            // textBox4
            // 
            textBox4.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
            textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox4.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            textBox4.Location = new System.Drawing.Point(209, 19);
            textBox4.Name = "textBox4";
            textBox4.Size = new System.Drawing.Size(47, 20);
            textBox4.TabIndex = 3;
            textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBox4.TextChanged += textBox1_TextChanged;
            textBox4.KeyDown += textBox4_KeyDown;
            // 
            // panel3
            // 
            panel3.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            panel3.Location = new System.Drawing.Point(200, 36);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(3, 3);
            panel3.TabIndex = 1;
            // 
            // textBox1
            // 
            textBox1.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
            textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox1.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            textBox1.Location = new System.Drawing.Point(23, 19);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(47, 20);
            textBox1.TabIndex = 0;
            textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBox1.TextChanged += textBox1_TextChanged;
            textBox1.KeyDown += textBox1_KeyDown;
            // 
            // panel2
            // 
            panel2.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            panel2.Location = new System.Drawing.Point(138, 36);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(3, 3);
            panel2.TabIndex = 1;
            // 
            // textBox2
            // 
            textBox2.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
            textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox2.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            textBox2.Location = new System.Drawing.Point(85, 19);
            textBox2.Name = "textBox2";
            textBox2.Size = new System.Drawing.Size(47, 20);
            textBox2.TabIndex = 1;
            textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBox2.TextChanged += textBox1_TextChanged;
            textBox2.KeyDown += textBox2_KeyDown;
            // 
            // panel1
            // 
            panel1.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            panel1.Location = new System.Drawing.Point(76, 36);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(3, 3);
            panel1.TabIndex = 1;
            // 
            // textBox3
            // 
            textBox3.BackColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gray1;
            textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox3.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            textBox3.Location = new System.Drawing.Point(147, 19);
            textBox3.Name = "textBox3";
            textBox3.Size = new System.Drawing.Size(47, 20);
            textBox3.TabIndex = 2;
            textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBox3.TextChanged += textBox1_TextChanged;
            textBox3.KeyDown += textBox3_KeyDown;
            // 
            // AddressIPBaseControl
            // 
            Controls.Add(groupBoxPort);
            Controls.Add(groupBoxAddress);
            Name = "AddressIPBaseControl";
            Size = new System.Drawing.Size(333, 48);
            groupBoxPort.ResumeLayout(false);
            groupBoxPort.PerformLayout();
            groupBoxAddress.ResumeLayout(false);
            groupBoxAddress.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        protected Forms.NBase_GUI.Controls.NGroupBox groupBoxPort;
        protected Forms.NBase_GUI.Controls.NTextBox textBox5;
        protected Forms.NBase_GUI.Controls.NGroupBox groupBoxAddress;
        protected Forms.NBase_GUI.Controls.NTextBox textBox4;
        protected System.Windows.Forms.Panel panel3;
        protected Forms.NBase_GUI.Controls.NTextBox textBox1;
        protected System.Windows.Forms.Panel panel2;
        protected Forms.NBase_GUI.Controls.NTextBox textBox2;
        protected System.Windows.Forms.Panel panel1;
        protected Forms.NBase_GUI.Controls.NTextBox textBox3;
    }
}
