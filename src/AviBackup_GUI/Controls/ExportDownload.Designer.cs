namespace AviBackup_GUI.Controls
{
    partial class ExportDownload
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDownload));
            this.label_Title = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBar = new Quasaren.Forms.NBase_GUI.Controls.NProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imgButton1 = new Quasaren.Forms.NBase_GUI.Controls.ImgButton();
            this.btnPause = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nCheckBox1 = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(3, 3);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(27, 13);
            this.label_Title.TabIndex = 24;
            this.label_Title.Text = "Title";
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.labelProgress);
            this.panel1.Controls.Add(this.label_Title);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(317, 69);
            this.panel1.TabIndex = 27;
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProgress.Location = new System.Drawing.Point(3, 37);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(311, 19);
            this.labelProgress.TabIndex = 25;
            this.labelProgress.Text = "0 %";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Angle = 90F;
            this.progressBar.BorderColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.progressBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progressBar.Color1 = System.Drawing.Color.FromArgb(200, 200, 200);
            this.progressBar.Color2 = System.Drawing.Color.FromArgb(200, 200, 200);
            this.progressBar.Location = new System.Drawing.Point(3, 59);
            this.progressBar.Name = "progressBar";
            this.progressBar.Rec = new System.Drawing.Rectangle(0, 0, 1, 10);
            this.progressBar.Size = new System.Drawing.Size(311, 10);
            this.progressBar.TabIndex = 23;
            this.progressBar.Value = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imgButton1
            // 
            this.imgButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgButton1.BackColor = System.Drawing.Color.Transparent;
            this.imgButton1.Image = ((System.Drawing.Bitmap)(resources.GetObject("imgButton1.Image")));
            this.imgButton1.Location = new System.Drawing.Point(368, 3);
            this.imgButton1.Name = "imgButton1";
            this.imgButton1.Size = new System.Drawing.Size(16, 16);
            this.imgButton1.TabIndex = 28;
            this.imgButton1.Text = "imgButton1";
            this.imgButton1.Click += new System.EventHandler(this.imgButton1_Click);
            // 
            // btnPause
            // 
            this.btnPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPause.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.btnPause.HideText = false;
            this.btnPause.Location = new System.Drawing.Point(323, 50);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(61, 22);
            this.btnPause.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnPause.TabIndex = 25;
            this.btnPause.Text = "Start";
            this.btnPause.ToolTipString = "";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // nCheckBox1
            // 
            this.nCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nCheckBox1.AutoSize = true;
            this.nCheckBox1.Location = new System.Drawing.Point(255, 20);
            this.nCheckBox1.MinimumSize = new System.Drawing.Size(0, 18);
            this.nCheckBox1.Name = "nCheckBox1";
            this.nCheckBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nCheckBox1.Size = new System.Drawing.Size(129, 18);
            this.nCheckBox1.TabIndex = 29;
            this.nCheckBox1.Text = "Leave copy on server";
            this.nCheckBox1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nCheckBox1.UseVisualStyleBackColor = true;
            this.nCheckBox1.CheckedChanged += new System.EventHandler(this.nCheckBox1_CheckedChanged);
            this.nCheckBox1.MouseEnter += new System.EventHandler(this.nCheckBox1_MouseEnter);
            this.nCheckBox1.MouseLeave += new System.EventHandler(this.nCheckBox1_MouseLeave);
            this.nCheckBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.nCheckBox1_MouseMove);
            // 
            // ExportDownload
            // 
            this.Controls.Add(this.nCheckBox1);
            this.Controls.Add(this.imgButton1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPause);
            this.Name = "ExportDownload";
            this.Size = new System.Drawing.Size(387, 75);
            this.MouseLeave += new System.EventHandler(this.ExportDownload_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExportDownload_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NProgressBar progressBar;
        private System.Windows.Forms.Label label_Title;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnPause;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Timer timer1;
        private Quasaren.Forms.NBase_GUI.Controls.ImgButton imgButton1;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox nCheckBox1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
