namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    partial class CtrlFindTreeGrid
    {
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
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
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFindTreeGrid));
            this.panelFind = new System.Windows.Forms.Panel();
            this.btnFindNext = new NBase_GUI.Controls.CtrlNPicture();
            this.imgButtonCloseFinder = new NBase_GUI.Controls.ImgButton();
            this.labelFound = new System.Windows.Forms.Label();
            this.nTextBox1 = new NBase_GUI.Controls.NTextBox();
            this.panelFind.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFind
            // 
            this.panelFind.Controls.Add(this.btnFindNext);
            this.panelFind.Controls.Add(this.imgButtonCloseFinder);
            this.panelFind.Controls.Add(this.labelFound);
            this.panelFind.Controls.Add(this.nTextBox1);
            this.panelFind.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFind.Location = new System.Drawing.Point(0, 0);
            this.panelFind.Name = "panelFind";
            this.panelFind.Size = new System.Drawing.Size(600, 27);
            this.panelFind.TabIndex = 9;
            // 
            // btnFindNext
            // 
            this.btnFindNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnFindNext.HideText = false;
            this.btnFindNext.Location = new System.Drawing.Point(449, 3);
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(61, 22);
            this.btnFindNext.Status = NBase_GUI.Controls.CtrlNPicture.ctrlState.UP;
            this.btnFindNext.TabIndex = 30;
            this.btnFindNext.Text = "Next";
            this.btnFindNext.ToolTipString = "";
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            this.btnFindNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnFindNext_KeyDown);
            // 
            // imgButtonCloseFinder
            // 
            this.imgButtonCloseFinder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgButtonCloseFinder.BackColor = System.Drawing.Color.Transparent;
            this.imgButtonCloseFinder.Image = ((System.Drawing.Bitmap)(resources.GetObject("imgButtonCloseFinder.Image")));
            this.imgButtonCloseFinder.Location = new System.Drawing.Point(581, 6);
            this.imgButtonCloseFinder.Name = "imgButtonCloseFinder";
            this.imgButtonCloseFinder.Size = new System.Drawing.Size(16, 16);
            this.imgButtonCloseFinder.TabIndex = 29;
            this.imgButtonCloseFinder.Text = "imgButton1";
            this.imgButtonCloseFinder.Click += new System.EventHandler(this.imgButtonCloseFinder_Click);
            // 
            // labelFound
            // 
            this.labelFound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFound.AutoSize = true;
            this.labelFound.Location = new System.Drawing.Point(538, 7);
            this.labelFound.Name = "labelFound";
            this.labelFound.Size = new System.Drawing.Size(24, 13);
            this.labelFound.TabIndex = 1;
            this.labelFound.Text = "1/1";
            // 
            // nTextBox1
            // 
            this.nTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.nTextBox1.Location = new System.Drawing.Point(3, 4);
            this.nTextBox1.MaxLength = 128;
            this.nTextBox1.Name = "nTextBox1";
            this.nTextBox1.Size = new System.Drawing.Size(440, 20);
            this.nTextBox1.TabIndex = 0;
            this.nTextBox1.TextChanged += new System.EventHandler(this.nTextBox1_TextChanged);
            this.nTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nTextBox1_KeyDown);
            // 
            // CtrlFindTreeGrid
            // 
            this.Controls.Add(this.panelFind);
            this.Name = "CtrlFindTreeGrid";
            this.Size = new System.Drawing.Size(600, 27);
            this.panelFind.ResumeLayout(false);
            this.panelFind.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
