using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Controls
{
    partial class CameraElementPropertiesLight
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.groupBox_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).BeginInit();
            this.panel_Label.SuspendLayout();
            this.groupBox_Icon.SuspendLayout();
            this.groupBox_fontEdit.SuspendLayout();
            this.groupBox_name.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Map
            // 
            this.groupBox_Map.Location = new System.Drawing.Point(0, 515);
            this.groupBox_Map.ForeColor = BasePalette.Gainsboro;
            // 
            // checkBox_drawBackGroundAsAIcon
            // 
            this.checkBox_drawBackGroundAsAIcon.Visible = false;
            this.checkBox_drawBackGroundAsAIcon.ForeColor = BasePalette.Gainsboro;
            // 
            // CameraElementPropertiesLight
            // 
            this.Name = "CameraElementPropertiesLight";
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
            this.ResumeLayout(false);
        }
    }
}
