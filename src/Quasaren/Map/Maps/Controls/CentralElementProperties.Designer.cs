using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Controls
{
    partial class CentralElementProperties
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
            this.groupBox_Central = new NGroupBox();
            this.textBox_Dev = new NTextBox();
            this.lab_dev = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.groupBox_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).BeginInit();
            this.panel_Label.SuspendLayout();
            this.groupBox_Icon.SuspendLayout();
            this.groupBox_fontEdit.SuspendLayout();
            this.groupBox_name.SuspendLayout();
            this.groupBox_Central.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Map
            // 
            this.groupBox_Map.Visible = false;
            this.groupBox_Map.ForeColor = BasePalette.Gainsboro;
            // 
            // groupBox_Central
            // 
            this.groupBox_Central.Controls.Add(this.textBox_Dev);
            this.groupBox_Central.Controls.Add(this.lab_dev);
            this.groupBox_Central.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_Central.ForeColor = System.Drawing.Color.FromArgb(200, 200, 201);
            this.groupBox_Central.Location = new System.Drawing.Point(0, 721);
            this.groupBox_Central.Name = "groupBox_Central";
            this.groupBox_Central.Size = new System.Drawing.Size(247, 68);
            this.groupBox_Central.TabIndex = 6;
            this.groupBox_Central.TabStop = false;
            this.groupBox_Central.Text = "Zone";
            this.groupBox_Central.ForeColor = BasePalette.Gainsboro;
            // 
            // textBox_Dev
            // 
            this.textBox_Dev.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Dev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Dev.Location = new System.Drawing.Point(6, 33);
            this.textBox_Dev.Name = "textBox_Dev";
            this.textBox_Dev.ReadOnly = true;
            this.textBox_Dev.Size = new System.Drawing.Size(235, 21);
            this.textBox_Dev.TabIndex = 13;
            // 
            // lab_dev
            // 
            this.lab_dev.AutoSize = true;
            this.lab_dev.Location = new System.Drawing.Point(6, 17);
            this.lab_dev.Name = "lab_dev";
            this.lab_dev.Size = new System.Drawing.Size(43, 13);
            this.lab_dev.TabIndex = 12;
            this.lab_dev.Text = "Device:";
            this.lab_dev.ForeColor = BasePalette.Gainsboro;
            // 
            // CentralElementProperties
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.groupBox_Central);
            this.Name = "CentralElementProperties";
            this.Size = new System.Drawing.Size(247, 792);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CentralElementProperties_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CentralElementProperties_DragEnter);
            this.Controls.SetChildIndex(this.panel_Label, 0);
            this.Controls.SetChildIndex(this.groupBox_name, 0);
            this.Controls.SetChildIndex(this.groupBox_Icon, 0);
            this.Controls.SetChildIndex(this.groupBox_fontEdit, 0);
            this.Controls.SetChildIndex(this.groupBox_Map, 0);
            this.Controls.SetChildIndex(this.groupBox_Central, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.groupBox_Map.ResumeLayout(false);
            this.groupBox_Map.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).EndInit();
            this.panel_Label.ResumeLayout(false);
            this.groupBox_Icon.ResumeLayout(false);
            this.groupBox_Icon.PerformLayout();
            this.groupBox_fontEdit.ResumeLayout(false);
            this.groupBox_name.ResumeLayout(false);
            this.groupBox_name.PerformLayout();
            this.groupBox_Central.ResumeLayout(false);
            this.groupBox_Central.PerformLayout();
            this.ResumeLayout(false);
        }

        private NGroupBox groupBox_Central;
        private NTextBox textBox_Dev;
        private System.Windows.Forms.Label lab_dev;
    }
}
