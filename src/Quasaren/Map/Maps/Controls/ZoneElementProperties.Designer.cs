namespace Quasaren.Map.Maps.Controls
{
    using Forms = global::Quasaren.Forms;
    partial class ZoneElementProperties
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox_Zone = new Forms.NBase_GUI.Controls.NGroupBox();
            numericUpDown_zoneNb = new System.Windows.Forms.NumericUpDown();
            label6 = new System.Windows.Forms.Label();
            textBox_Dev = new Forms.NBase_GUI.Controls.NTextBox();
            lab_dev = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_Icon)).BeginInit();
            groupBox_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_mapBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_mapHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_map_width)).BeginInit();
            panel_Label.SuspendLayout();
            groupBox_Icon.SuspendLayout();
            groupBox_fontEdit.SuspendLayout();
            groupBox_name.SuspendLayout();
            groupBox_Zone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_zoneNb).BeginInit();
            SuspendLayout();
            // 
            // groupBox_Map
            // 
            groupBox_Map.Visible = false;
            pictureBox_mapBackground.DragDrop += groupBox_Zone_DragDrop;
            pictureBox_mapBackground.DragEnter += groupBox_Zone_DragEnter;
            // 
            // label_Label
            // 
            label_Label.AllowDrop = true;
            label_Label.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            // 
            // groupBox_Zone
            // 
            groupBox_Zone.Controls.Add(numericUpDown_zoneNb);
            groupBox_Zone.Controls.Add(label6);
            groupBox_Zone.Controls.Add(textBox_Dev);
            groupBox_Zone.Controls.Add(lab_dev);
            groupBox_Zone.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox_Zone.ForeColor = System.Drawing.Color.FromArgb(200, 200, 201);
            groupBox_Zone.Location = new System.Drawing.Point(0, 721);
            groupBox_Zone.Name = "groupBox_Zone";
            groupBox_Zone.Size = new System.Drawing.Size(247, 89);
            groupBox_Zone.TabIndex = 5;
            groupBox_Zone.TabStop = false;
            groupBox_Zone.Text = "Zone";
            groupBox_Zone.DragEnter += groupBox_Zone_DragEnter;
            groupBox_Zone.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            // 
            // numericUpDown_zoneNb
            // 
            numericUpDown_zoneNb.Location = new System.Drawing.Point(36, 60);
            numericUpDown_zoneNb.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            numericUpDown_zoneNb.Name = "numericUpDown_zoneNb";
            numericUpDown_zoneNb.ReadOnly = true;
            numericUpDown_zoneNb.Size = new System.Drawing.Size(55, 21);
            numericUpDown_zoneNb.TabIndex = 15;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 62);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(24, 13);
            label6.TabIndex = 14;
            label6.Text = "Nb:";
            label6.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            // 
            // textBox_Dev
            // 
            textBox_Dev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textBox_Dev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox_Dev.Location = new System.Drawing.Point(6, 33);
            textBox_Dev.Name = "textBox_Dev";
            textBox_Dev.ReadOnly = true;
            textBox_Dev.Size = new System.Drawing.Size(235, 21);
            textBox_Dev.TabIndex = 13;
            // 
            // lab_dev
            // 
            lab_dev.AutoSize = true;
            lab_dev.Location = new System.Drawing.Point(6, 17);
            lab_dev.Name = "lab_dev";
            lab_dev.Size = new System.Drawing.Size(43, 13);
            lab_dev.TabIndex = 12;
            lab_dev.Text = "Device:";
            lab_dev.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            // 
            // ZoneElementProperties
            // 
            AllowDrop = true;
            Controls.Add(groupBox_Zone);
            Name = "ZoneElementProperties";
            Size = new System.Drawing.Size(247, 813);
            DragDrop += groupBox_Zone_DragDrop;
            DragEnter += groupBox_Zone_DragEnter;
            Controls.SetChildIndex(panel_Label, 0);
            Controls.SetChildIndex(groupBox_name, 0);
            Controls.SetChildIndex(groupBox_Icon, 0);
            Controls.SetChildIndex(groupBox_fontEdit, 0);
            Controls.SetChildIndex(groupBox_Map, 0);
            Controls.SetChildIndex(groupBox_Zone, 0);
            ((System.ComponentModel.ISupportInitialize)(pictureBox_Icon)).EndInit();
            groupBox_Map.ResumeLayout(false);
            groupBox_Map.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox_mapBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_mapHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_map_width)).EndInit();
            panel_Label.ResumeLayout(false);
            groupBox_Icon.ResumeLayout(false);
            groupBox_Icon.PerformLayout();
            groupBox_fontEdit.ResumeLayout(false);
            groupBox_name.ResumeLayout(false);
            groupBox_name.PerformLayout();
            groupBox_Zone.ResumeLayout(false);
            groupBox_Zone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_zoneNb).EndInit();
            ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lab_dev;
        private System.Windows.Forms.Label label6;
        private global::Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_Dev;        
        private System.Windows.Forms.NumericUpDown numericUpDown_zoneNb;
        private global::Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_Zone;

    }
}
