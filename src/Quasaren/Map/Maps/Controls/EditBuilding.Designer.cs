using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FileDialog;

namespace Quasaren.Map.Maps.Controls
{
    partial class EditBuilding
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
            this.panel_control = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ctrlNPicture_changeFrontView = new CtrlNPicture();
            this.pictureBox_frontView = new System.Windows.Forms.PictureBox();
            this.ctrlNPicture_AddFlor = new CtrlNPicture();
            this.panel_base = new System.Windows.Forms.Panel();
            this.openFileDialog_frontView = new NOpenFileDialog();
            this.openFileDialog_backGroundImage = new NOpenFileDialog();
            this.mapEdit1 = new MapEdit();
            this.panel_control.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_frontView)).BeginInit();
            this.panel_base.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_control
            // 
            this.panel_control.BackColor = BasePalette.DimGray;
            this.panel_control.Controls.Add(this.groupBox2);
            this.panel_control.Controls.Add(this.ctrlNPicture_AddFlor);
            this.panel_control.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_control.Location = new System.Drawing.Point(0, 0);
            this.panel_control.Name = "panel_control";
            this.panel_control.Size = new System.Drawing.Size(151, 378);
            this.panel_control.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ctrlNPicture_changeFrontView);
            this.groupBox2.Controls.Add(this.pictureBox_frontView);
            this.groupBox2.Location = new System.Drawing.Point(12, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 172);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Front view";
            // 
            // ctrlNPicture_changeFrontView
            // 
            this.ctrlNPicture_changeFrontView.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_changeFrontView.Location = new System.Drawing.Point(6, 19);
            this.ctrlNPicture_changeFrontView.Name = "ctrlNPicture_changeFrontView";
            this.ctrlNPicture_changeFrontView.Size = new System.Drawing.Size(55, 15);
            this.ctrlNPicture_changeFrontView.Status = CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_changeFrontView.TabIndex = 4;
            this.ctrlNPicture_changeFrontView.Text = "Change";
            this.ctrlNPicture_changeFrontView.ToolTipString = "";
            this.ctrlNPicture_changeFrontView.Click += new System.EventHandler(this.ctrlNPicture_changeFrontView_Click);
            // 
            // pictureBox_frontView
            // 
            this.pictureBox_frontView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_frontView.Location = new System.Drawing.Point(6, 38);
            this.pictureBox_frontView.Name = "pictureBox_frontView";
            this.pictureBox_frontView.Size = new System.Drawing.Size(168, 128);
            this.pictureBox_frontView.TabIndex = 0;
            this.pictureBox_frontView.TabStop = false;
            // 
            // ctrlNPicture_AddFlor
            // 
            this.ctrlNPicture_AddFlor.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_AddFlor.Location = new System.Drawing.Point(23, 13);
            this.ctrlNPicture_AddFlor.Name = "ctrlNPicture_AddFlor";
            this.ctrlNPicture_AddFlor.Size = new System.Drawing.Size(93, 16);
            this.ctrlNPicture_AddFlor.Status = CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_AddFlor.TabIndex = 3;
            this.ctrlNPicture_AddFlor.Text = "Add flor";
            this.ctrlNPicture_AddFlor.ToolTipString = "";
            this.ctrlNPicture_AddFlor.Click += new System.EventHandler(this.ctrlNPicture_AddFlor_Click);
            // 
            // panel_base
            // 
            this.panel_base.BackColor = System.Drawing.Color.White;
            this.panel_base.Controls.Add(this.mapEdit1);
            this.panel_base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_base.Location = new System.Drawing.Point(151, 0);
            this.panel_base.Name = "panel_base";
            this.panel_base.Size = new System.Drawing.Size(448, 378);
            this.panel_base.TabIndex = 1;
            // 
            // openFileDialog_frontView
            // 
            this.openFileDialog_frontView.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_frontView_FileOk);
            // 
            // mapEdit1
            // 
            this.mapEdit1.AllowDrop = true;
            this.mapEdit1.AutoScroll = true;
            this.mapEdit1.DeplyPaint = 0;
            this.mapEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapEdit1.EditMap = null;
            this.mapEdit1.Location = new System.Drawing.Point(0, 0);
            this.mapEdit1.Name = "mapEdit1";
            this.mapEdit1.Node = null;
            this.mapEdit1.Size = new System.Drawing.Size(448, 378);
            this.mapEdit1.TabIndex = 0;
            // 
            // EditBuilding
            // 
            this.Controls.Add(this.panel_base);
            this.Controls.Add(this.panel_control);
            this.Name = "EditBuilding";
            this.Size = new System.Drawing.Size(599, 378);
            this.panel_control.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_frontView)).EndInit();
            this.panel_base.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_control;
        private CtrlNPicture ctrlNPicture_AddFlor;
        private System.Windows.Forms.Panel panel_base;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox_frontView;
        private CtrlNPicture ctrlNPicture_changeFrontView;
        private NOpenFileDialog openFileDialog_frontView;
        private NOpenFileDialog openFileDialog_backGroundImage;
        private MapEdit mapEdit1;
    }
}
