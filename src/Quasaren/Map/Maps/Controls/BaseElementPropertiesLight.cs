/*
 * Configures a lighter variant of the element properties panel: it runs string translation, shows
 * only the map group box with icon and font editing hidden, gives the three group boxes Gainsboro
 * text and relabels label_Label with text_Level.
 */
using Quasaren.Globalizator;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.ComponentModel;

namespace Quasaren.Map.Maps.Controls
{
    public class BaseElementPropertiesLight : BaseElementProperties
    {
        private string text_Level = "Level";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BaseElementPropertiesLight()
            : base()
        {
            // Translation runs before text_Level is copied to label_Label below, so the label
            // shows whatever text_Level holds at that point.
            Globalizator.Globalizator.TranslateStrings(this, "");

            InitializeComponent();

            groupBox_Map.ForeColor = BasePalette.Gainsboro;
            groupBox_Icon.ForeColor = BasePalette.Gainsboro;
            groupBox_fontEdit.ForeColor = BasePalette.Gainsboro;

            label_Label.Text = text_Level;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            ((ISupportInitialize)(pictureBox_Icon)).BeginInit();
            groupBox_Map.SuspendLayout();
            ((ISupportInitialize)(pictureBox_mapBackground)).BeginInit();
            ((ISupportInitialize)(numericUpDown_mapHeight)).BeginInit();
            ((ISupportInitialize)(numericUpDown_map_width)).BeginInit();
            panel_Label.SuspendLayout();
            groupBox_Icon.SuspendLayout();
            groupBox_fontEdit.SuspendLayout();
            groupBox_name.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox_Map
            // 
            groupBox_Map.Visible = true;
            groupBox_Map.ForeColor = BasePalette.Gainsboro;
            // 
            // groupBox_Icon
            // 
            groupBox_Icon.Visible = false;
            groupBox_Icon.ForeColor = BasePalette.Gainsboro;
            // 
            // groupBox_fontEdit
            // 
            groupBox_fontEdit.Visible = false;
            groupBox_fontEdit.ForeColor = BasePalette.Gainsboro;
            // 
            // BaseElementPropertiesLight
            // 
            Name = "BaseElementPropertiesLight";

            ((ISupportInitialize)(pictureBox_Icon)).EndInit();
            groupBox_Map.ResumeLayout(false);
            groupBox_Map.PerformLayout();
            ((ISupportInitialize)(pictureBox_mapBackground)).EndInit();
            ((ISupportInitialize)(numericUpDown_mapHeight)).EndInit();
            ((ISupportInitialize)(numericUpDown_map_width)).EndInit();
            panel_Label.ResumeLayout(false);
            groupBox_Icon.ResumeLayout(false);
            groupBox_Icon.PerformLayout();
            groupBox_fontEdit.ResumeLayout(false);
            groupBox_name.ResumeLayout(false);
            groupBox_name.PerformLayout();
            ResumeLayout(false);

        }
    }
}
