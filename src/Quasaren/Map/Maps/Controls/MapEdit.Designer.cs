namespace Quasaren.Map.Maps.Controls
{
    partial class MapEdit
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
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.contextMenuStrip1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.nToolStripMenuItem_delete = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox_map = new System.Windows.Forms.PictureBox();
            this.openFileDialog_openFileBackGround = new Quasaren.Forms.FileDialog.NOpenFileDialog();
            this.panel_control = new System.Windows.Forms.Panel();
            this.selectedElementProperties_element = new SelectedElementProperties();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_map)).BeginInit();
            this.panel_control.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItem_delete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 26);
            // 
            // nToolStripMenuItem_delete
            // 
            this.nToolStripMenuItem_delete.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_delete.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_delete.BorderAngle = 110F;
            this.nToolStripMenuItem_delete.Name = "nToolStripMenuItem_delete";
            this.nToolStripMenuItem_delete.OffAngle = 110F;
            this.nToolStripMenuItem_delete.OffAngleFont = 90F;
            this.nToolStripMenuItem_delete.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_delete.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_delete.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_delete.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_delete.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_delete.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_delete.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_delete.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_delete.OnAngle = 110F;
            this.nToolStripMenuItem_delete.OnAngleFont = 90F;
            this.nToolStripMenuItem_delete.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_delete.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_delete.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_delete.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_delete.SF = stringFormat1;
            this.nToolStripMenuItem_delete.Size = new System.Drawing.Size(107, 22);
            this.nToolStripMenuItem_delete.StaryImagePositionX = 5;
            this.nToolStripMenuItem_delete.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_delete.StaryTextPositionX = 25;
            this.nToolStripMenuItem_delete.Text = "Delete";
            this.nToolStripMenuItem_delete.TextOff = "Delete";
            this.nToolStripMenuItem_delete.TextOn = "Delete";
            this.nToolStripMenuItem_delete.Click += new System.EventHandler(this.nToolStripMenuItem_delete_Click);
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel1.Controls.Add(this.pictureBox_map);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(249, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 425);
            this.panel1.TabIndex = 1;
            this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox_map_DragDrop);
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox_map_DragEnter);
            this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureBox_map_DragOver);
            // 
            // pictureBox_map
            // 
            this.pictureBox_map.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox_map.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_map.Name = "pictureBox_map";
            this.pictureBox_map.Size = new System.Drawing.Size(228, 233);
            this.pictureBox_map.TabIndex = 0;
            this.pictureBox_map.TabStop = false;
            this.pictureBox_map.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox_map_DragDrop);
            this.pictureBox_map.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox_map_DragEnter);
            this.pictureBox_map.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureBox_map_DragOver);
            this.pictureBox_map.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_map_Paint);
            this.pictureBox_map.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_map_MouseDown);
            this.pictureBox_map.MouseLeave += new System.EventHandler(this.pictureBox_map_MouseLeave);
            this.pictureBox_map.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_map_MouseMove);
            this.pictureBox_map.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_map_MouseUp);
            // 
            // openFileDialog_openFileBackGround
            // 
            this.openFileDialog_openFileBackGround.Filter = "Image files|*.jpg;*.jpeg;*.bmp;*.png";
            this.openFileDialog_openFileBackGround.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_openFileBackGround_FileOk);
            // 
            // panel_control
            // 
            this.panel_control.AllowDrop = true;
            this.panel_control.AutoScroll = true;
            this.panel_control.Controls.Add(this.selectedElementProperties_element);
            this.panel_control.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_control.Location = new System.Drawing.Point(0, 0);
            this.panel_control.Name = "panel_control";
            this.panel_control.Size = new System.Drawing.Size(249, 425);
            this.panel_control.TabIndex = 1;
            // 
            // selectedElementProperties_element
            // 
            this.selectedElementProperties_element.AllowDrop = true;
            this.selectedElementProperties_element.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.selectedElementProperties_element.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectedElementProperties_element.Element = null;
            this.selectedElementProperties_element.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.selectedElementProperties_element.ForeColor = System.Drawing.Color.White;
            this.selectedElementProperties_element.Location = new System.Drawing.Point(0, 0);
            this.selectedElementProperties_element.MinimumSize = new System.Drawing.Size(0, 779);
            this.selectedElementProperties_element.Name = "selectedElementProperties_element";
            this.selectedElementProperties_element.Node = null;
            this.selectedElementProperties_element.Size = new System.Drawing.Size(232, 779);
            this.selectedElementProperties_element.TabIndex = 3;
            this.selectedElementProperties_element.EventRefreshPicture += new SelectedElementProperties.DelegateRefreshPicture(this.selectedElementProperties_element_EventRefreshPicture);
            // 
            // MapEdit
            // 
            this.AllowDrop = true;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_control);
            this.Name = "MapEdit";
            this.Size = new System.Drawing.Size(713, 425);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_map)).EndInit();
            this.panel_control.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_map;
        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu contextMenuStrip1;
        private Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog_openFileBackGround;
        private SelectedElementProperties selectedElementProperties_element;
        private System.Windows.Forms.Panel panel_control;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_delete;
    }
}
