using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Globalizator;

namespace Quasaren.Map.Maps.Controls
{
   partial class LinkElementProperties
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
         this.groupBox_link = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
         this.label_linkName = new System.Windows.Forms.Label();
         this.ctrlNPicture_clean = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
         this.pictureBox_link = new System.Windows.Forms.PictureBox();
         this.panel1 = new System.Windows.Forms.Panel();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
         this.groupBox_Map.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).BeginInit();
         this.panel_Label.SuspendLayout();
         this.groupBox_Icon.SuspendLayout();
         this.groupBox_fontEdit.SuspendLayout();
         this.groupBox_name.SuspendLayout();
         this.groupBox_link.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox_link)).BeginInit();
         this.SuspendLayout();
         // 
         // pictureBox_Icon
         // 
         this.pictureBox_Icon.Visible = false;
         // 
         // groupBox_Map
         // 
         this.groupBox_Map.Location = new System.Drawing.Point(0, 536);
         this.groupBox_Map.Size = new System.Drawing.Size(225, 206);
         this.groupBox_Map.Visible = false;
         this.groupBox_Map.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
         // 
         // textBox_name
         // 
         this.textBox_name.Size = new System.Drawing.Size(219, 21);
         // 
         // panel_Label
         // 
         this.panel_Label.Size = new System.Drawing.Size(225, 36);
         this.panel_Label.TabIndex = 0;
         // 
         // label_Label
         // 
         this.label_Label.Size = new System.Drawing.Size(225, 22);
         this.label_Label.Text = "Link";
         this.label_Label.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
         // 
         // groupBox_Icon
         // 
         this.groupBox_Icon.Size = new System.Drawing.Size(225, 347);
         this.groupBox_Icon.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
         // 
         // groupBox_fontEdit
         // 
         this.groupBox_fontEdit.Size = new System.Drawing.Size(225, 91);
         this.groupBox_fontEdit.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
         // 
         // groupBox_name
         // 
         this.groupBox_name.Size = new System.Drawing.Size(225, 41);
         this.groupBox_name.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
         // 
         // groupBox_link
         // 
         this.groupBox_link.Controls.Add(this.label_linkName);
         this.groupBox_link.Controls.Add(this.ctrlNPicture_clean);
         this.groupBox_link.Controls.Add(this.pictureBox_link);
         this.groupBox_link.Dock = System.Windows.Forms.DockStyle.Top;
         this.groupBox_link.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(201)))));
         this.groupBox_link.Location = new System.Drawing.Point(0, 742);
         this.groupBox_link.Name = "groupBox_link";
         this.groupBox_link.Size = new System.Drawing.Size(225, 91);
         this.groupBox_link.TabIndex = 3;
         this.groupBox_link.TabStop = false;
         this.groupBox_link.Text = "Link";
         this.groupBox_link.DragDrop += new System.Windows.Forms.DragEventHandler(this.groupBox_link_DragDrop);
         this.groupBox_link.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
        
         // 
         // label_linkName
         // 
         this.label_linkName.Location = new System.Drawing.Point(9, 20);
         this.label_linkName.Name = "label_linkName";
         this.label_linkName.Size = new System.Drawing.Size(113, 40);
         this.label_linkName.TabIndex = 13;
         this.label_linkName.Text = "Null";
         this.label_linkName.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
         // 
         // ctrlNPicture_clean
         // 
         this.ctrlNPicture_clean.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
         this.ctrlNPicture_clean.Location = new System.Drawing.Point(24, 63);
         this.ctrlNPicture_clean.Name = "ctrlNPicture_clean";
         this.ctrlNPicture_clean.Size = new System.Drawing.Size(98, 22);
         this.ctrlNPicture_clean.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Pressed;
         this.ctrlNPicture_clean.TabIndex = 12;
         this.ctrlNPicture_clean.Text = "Clean";
         this.ctrlNPicture_clean.ToolTipString = "";
         this.ctrlNPicture_clean.Click += new System.EventHandler(this.ctrlNPicture_clean_Click);

         // 
         // pictureBox_link
         // 
         this.pictureBox_link.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
         this.pictureBox_link.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
         this.pictureBox_link.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pictureBox_link.Location = new System.Drawing.Point(128, 13);
         this.pictureBox_link.Name = "pictureBox_link";
         this.pictureBox_link.Size = new System.Drawing.Size(91, 72);
         this.pictureBox_link.TabIndex = 10;
         this.pictureBox_link.TabStop = false;
         this.pictureBox_link.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_link_Paint);

         // 
         // panel1
         // 
         this.panel1.AllowDrop = true;
         this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
         this.panel1.Location = new System.Drawing.Point(0, 515);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(225, 21);
         this.panel1.TabIndex = 4;
         this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.LinkElementProperties_DragOver);
         this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.LinkElementProperties_DragEnter);
         // 
         // LinkElementProperties
         // 
         this.AllowDrop = true;
         this.Controls.Add(this.groupBox_link);
         this.Controls.Add(this.panel1);
         this.Name = "LinkElementProperties";
         this.Size = new System.Drawing.Size(225, 891);
         this.DragOver += new System.Windows.Forms.DragEventHandler(this.LinkElementProperties_DragOver);
         this.DragDrop += new System.Windows.Forms.DragEventHandler(this.LinkElementProperties_DragDrop);
         this.DragEnter += new System.Windows.Forms.DragEventHandler(this.LinkElementProperties_DragEnter);
         this.Controls.SetChildIndex(this.panel_Label, 0);
         this.Controls.SetChildIndex(this.groupBox_name, 0);
         this.Controls.SetChildIndex(this.groupBox_Icon, 0);
         this.Controls.SetChildIndex(this.groupBox_fontEdit, 0);
         this.Controls.SetChildIndex(this.panel1, 0);
        
         this.Controls.SetChildIndex(this.groupBox_Map, 0);
         this.Controls.SetChildIndex(this.groupBox_link, 0);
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
         this.groupBox_link.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox_link)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
   }
}
