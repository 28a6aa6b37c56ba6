namespace Quasaren.FileSystem.NExplorer.Control
{
    partial class ControlDisk
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            Quasaren.Forms.Controls.NButtonSettring nButtonSettring1 = new Quasaren.Forms.Controls.NButtonSettring();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDisk));
            this.nButton_Load = new Quasaren.Forms.Controls.NDivisionButton();
            this.SuspendLayout();
            // 
            // nButton_Load
            // 
            this.nButton_Load.Alignment = System.Drawing.StringAlignment.Center;
            this.nButton_Load.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.nButton_Load.LineAlignment = System.Drawing.StringAlignment.Center;
            this.nButton_Load.Location = new System.Drawing.Point(78, 85);
            this.nButton_Load.Name = "nButton_Load";
            nButtonSettring1.BackColor = System.Drawing.Color.Orange;
            nButtonSettring1.BackImage = ((System.Drawing.Image)(resources.GetObject("nButtonSettring1.BackImage")));
            this.nButton_Load.Normal = nButtonSettring1;
            this.nButton_Load.NText = "Load";
            this.nButton_Load.Size = new System.Drawing.Size(102, 39);
            this.nButton_Load.TabIndex = 0;
            this.nButton_Load.ToolTipString = "Ala ma kota";
            this.nButton_Load.Click += new System.EventHandler(this.nButton_Load_Click);
            // 
            // ControlDisk
            // 
            this.Controls.Add(this.nButton_Load);
            this.Name = "ControlDisk";
            this.Size = new System.Drawing.Size(354, 504);
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.Forms.Controls.NDivisionButton nButton_Load;
    }
}
