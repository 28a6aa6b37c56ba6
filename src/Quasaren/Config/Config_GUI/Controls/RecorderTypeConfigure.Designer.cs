namespace Quasaren.Config.Config_GUI.Controls
{
    partial class RecorderTypeConfigure
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Käytetyt resurssit puhdistetaan.
        /// </summary>
        /// <param name="disposing">jos true, hallinnoidut resurssit suljetaan; muussa tapauksessa false.</param>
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
        /// Älä muokkaa tämän metodin sisältöä koodieditorilla.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_RecType1 = new System.Windows.Forms.RadioButton();
            this.radioButton_RecType2 = new System.Windows.Forms.RadioButton();
            this.label_RecorderTypeControls = new System.Windows.Forms.Label();
            this.label_recInfoByType1 = new System.Windows.Forms.Label();
            this.label_recInfoByType2 = new System.Windows.Forms.Label();
            this.label_important = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // radioButton_RecType1
            // 
            this.radioButton_RecType1.AutoSize = true;
            this.radioButton_RecType1.Location = new System.Drawing.Point(14, 41);
            this.radioButton_RecType1.Name = "radioButton_RecType1";
            this.radioButton_RecType1.Size = new System.Drawing.Size(105, 17);
            this.radioButton_RecType1.TabIndex = 0;
            this.radioButton_RecType1.TabStop = true;
            this.radioButton_RecType1.Text = "Recorder Type 1";
            this.radioButton_RecType1.UseVisualStyleBackColor = true;
            // 
            // radioButton_RecType2
            // 
            this.radioButton_RecType2.AutoSize = true;
            this.radioButton_RecType2.Location = new System.Drawing.Point(12, 173);
            this.radioButton_RecType2.Name = "radioButton_RecType2";
            this.radioButton_RecType2.Size = new System.Drawing.Size(105, 17);
            this.radioButton_RecType2.TabIndex = 1;
            this.radioButton_RecType2.TabStop = true;
            this.radioButton_RecType2.Text = "Recorder Type 2";
            this.radioButton_RecType2.UseVisualStyleBackColor = true;
            // 
            // label_RecorderTypeControls
            // 
            this.label_RecorderTypeControls.AutoSize = true;
            this.label_RecorderTypeControls.Location = new System.Drawing.Point(13, 14);
            this.label_RecorderTypeControls.Name = "label_RecorderTypeControls";
            this.label_RecorderTypeControls.Size = new System.Drawing.Size(119, 13);
            this.label_RecorderTypeControls.TabIndex = 2;
            this.label_RecorderTypeControls.Text = "Recorder Type Controls";
            // 
            // label_recInfoByType1
            // 
            this.label_recInfoByType1.Location = new System.Drawing.Point(40, 72);
            this.label_recInfoByType1.Name = "label_recInfoByType1";
            this.label_recInfoByType1.Size = new System.Drawing.Size(297, 66);
            this.label_recInfoByType1.TabIndex = 4;
            // 
            // label_recInfoByType2
            // 
            this.label_recInfoByType2.Location = new System.Drawing.Point(40, 208);
            this.label_recInfoByType2.Name = "label_recInfoByType2";
            this.label_recInfoByType2.Size = new System.Drawing.Size(297, 77);
            this.label_recInfoByType2.TabIndex = 5;
            // 
            // label_important
            // 
            this.label_important.Location = new System.Drawing.Point(40, 304);
            this.label_important.Name = "label_important";
            this.label_important.Size = new System.Drawing.Size(297, 182);
            this.label_important.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.panel1.Location = new System.Drawing.Point(12, 141);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(325, 1);
            this.panel1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.panel2.Location = new System.Drawing.Point(12, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(325, 1);
            this.panel2.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.panel3.Location = new System.Drawing.Point(12, 288);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(325, 1);
            this.panel3.TabIndex = 9;
            // 
            // RecorderTypeConfigure
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_important);
            this.Controls.Add(this.label_recInfoByType2);
            this.Controls.Add(this.label_recInfoByType1);
            this.Controls.Add(this.label_RecorderTypeControls);
            this.Controls.Add(this.radioButton_RecType2);
            this.Controls.Add(this.radioButton_RecType1);
            this.ForeColor =  Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "RecorderTypeConfigure";
            this.Size = new System.Drawing.Size(357, 528);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton_RecType1;
        private System.Windows.Forms.RadioButton radioButton_RecType2;
        private System.Windows.Forms.Label label_RecorderTypeControls;
        private System.Windows.Forms.Label label_recInfoByType1;
        private System.Windows.Forms.Label label_recInfoByType2;
        private System.Windows.Forms.Label label_important;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
