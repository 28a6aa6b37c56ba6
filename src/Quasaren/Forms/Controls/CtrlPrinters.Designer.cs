namespace Quasaren.Forms.Controls
{
    partial class CtrlPrinters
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
            this.labelPrinters = new System.Windows.Forms.Label();
            this.comboBoxPrinters = new System.Windows.Forms.ComboBox();
            this.nButtonPrintOk = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nButtonPrintCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.labelImages = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPrinters
            // 
            this.labelPrinters.AutoSize = true;
            this.labelPrinters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.labelPrinters.Location = new System.Drawing.Point(27, 23);
            this.labelPrinters.Name = "labelPrinters";
            this.labelPrinters.Size = new System.Drawing.Size(42, 13);
            this.labelPrinters.TabIndex = 6;
            this.labelPrinters.Text = "Printers";
            // 
            // comboBoxPrinters
            // 
            this.comboBoxPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPrinters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.comboBoxPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxPrinters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboBoxPrinters.FormattingEnabled = true;
            this.comboBoxPrinters.Location = new System.Drawing.Point(30, 48);
            this.comboBoxPrinters.Name = "comboBoxPrinters";
            this.comboBoxPrinters.Size = new System.Drawing.Size(264, 21);
            this.comboBoxPrinters.TabIndex = 7;
            this.comboBoxPrinters.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinters_SelectedIndexChanged);
            // 
            // nButtonPrintOk
            // 
            this.nButtonPrintOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nButtonPrintOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.nButtonPrintOk.HideText = false;
            this.nButtonPrintOk.Location = new System.Drawing.Point(213, 84);
            this.nButtonPrintOk.Name = "nButtonPrintOk";
            this.nButtonPrintOk.Size = new System.Drawing.Size(80, 22);
            this.nButtonPrintOk.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.nButtonPrintOk.TabIndex = 13;
            this.nButtonPrintOk.Text = "OK";
            this.nButtonPrintOk.ToolTipString = "";
            this.nButtonPrintOk.Click += new System.EventHandler(this.nButtonPrintOk_Click);
            // 
            // nButtonPrintCancel
            // 
            this.nButtonPrintCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nButtonPrintCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.nButtonPrintCancel.HideText = false;
            this.nButtonPrintCancel.Location = new System.Drawing.Point(127, 84);
            this.nButtonPrintCancel.Name = "nButtonPrintCancel";
            this.nButtonPrintCancel.Size = new System.Drawing.Size(80, 22);
            this.nButtonPrintCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.nButtonPrintCancel.TabIndex = 14;
            this.nButtonPrintCancel.Text = "Cancel";
            this.nButtonPrintCancel.ToolTipString = "";
            this.nButtonPrintCancel.Click += new System.EventHandler(this.nButtonPrintCancel_Click);
            // 
            // labelImages
            // 
            this.labelImages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.labelImages.Location = new System.Drawing.Point(166, 12);
            this.labelImages.Name = "labelImages";
            this.labelImages.Size = new System.Drawing.Size(128, 24);
            this.labelImages.TabIndex = 15;
            this.labelImages.Text = "Screenshots to print:";
            this.labelImages.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CtrlPrinters
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.labelImages);
            this.Controls.Add(this.nButtonPrintCancel);
            this.Controls.Add(this.nButtonPrintOk);
            this.Controls.Add(this.comboBoxPrinters);
            this.Controls.Add(this.labelPrinters);
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Name = "CtrlPrinters";
            this.Size = new System.Drawing.Size(332, 130);
            this.Load += new System.EventHandler(this.CtrlPrinters_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPrinters;
        private System.Windows.Forms.ComboBox comboBoxPrinters;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonPrintOk;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonPrintCancel;
        private System.Windows.Forms.Label labelImages;
    }
}
