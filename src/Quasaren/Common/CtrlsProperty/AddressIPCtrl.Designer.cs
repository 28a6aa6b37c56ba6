namespace Quasaren.Common.CtrlsProperty
{
    partial class AddressIPCtrl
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
            btnApply = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            cbUrlType = new System.Windows.Forms.ComboBox();
            labUrlType = new System.Windows.Forms.Label();
            groupBoxPort.SuspendLayout();
            groupBoxAddress.SuspendLayout();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            // 
            // panel2
            // 
            panel2.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            // 
            // panel1
            // 
            panel1.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            // 
            // btnApply
            // 
            btnApply.Location = new System.Drawing.Point(205, 56);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(60, 22);
            btnApply.TabIndex = 4;
            btnApply.Text = "Apply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(270, 56);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(60, 22);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // cbUrlType
            // 
            cbUrlType.FormattingEnabled = true;
            cbUrlType.Location = new System.Drawing.Point(52, 57);
            cbUrlType.Name = "cbUrlType";
            cbUrlType.Size = new System.Drawing.Size(92, 21);
            cbUrlType.TabIndex = 5;
            cbUrlType.TextChanged += cbUrlType_TextChanged;
            // 
            // labUrlType
            // 
            labUrlType.AutoSize = true;
            labUrlType.Location = new System.Drawing.Point(3, 61);
            labUrlType.Name = "labUrlType";
            labUrlType.Size = new System.Drawing.Size(43, 13);
            labUrlType.TabIndex = 6;
            labUrlType.Text = "Url type";
            // 
            // AddressIPCtrl
            // 
            Controls.Add(labUrlType);
            Controls.Add(cbUrlType);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            Name = "AddressIPCtrl";
            Size = new System.Drawing.Size(332, 82);
            Tag = "Address IP configuration";
            Controls.SetChildIndex(groupBoxAddress, 0);
            Controls.SetChildIndex(groupBoxPort, 0);
            Controls.SetChildIndex(btnApply, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(cbUrlType, 0);
            Controls.SetChildIndex(labUrlType, 0);
            groupBoxPort.ResumeLayout(false);
            groupBoxPort.PerformLayout();
            groupBoxAddress.ResumeLayout(false);
            groupBoxAddress.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public System.Windows.Forms.Design.IWindowsFormsEditorService edSvc;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.ComboBox cbUrlType;
        private System.Windows.Forms.Label labUrlType;


        private string[] urlTypes = { "rtsp://", "http://" };


        public bool ShowUrlType
        {
            get { return cbUrlType.Visible; }
            set
            {
                labUrlType.Visible = value;
                cbUrlType.Visible = value;
            }
        }

        public override Quasaren.Common.Base.AddressIP AddrIP
        {
            get
            {
                return base.AddrIP;
            }
            set
            {
                base.AddrIP = value;
                if (cbUrlType != null)
                {
                    if (!cbUrlType.Items.Contains(addrIP.TypeUrl)) cbUrlType.Items.Add(addrIP.TypeUrl);
                    int index = cbUrlType.FindString(addrIP.TypeUrl);
                    if (addrIP.TypeUrl == "") index = cbUrlType.Items.Count - 1;
                    if (index > -1) cbUrlType.SelectedIndex = index;
                }
            }
        }
    }
}
