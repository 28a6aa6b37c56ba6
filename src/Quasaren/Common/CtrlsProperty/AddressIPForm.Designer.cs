namespace Quasaren.Common.CtrlsProperty
{
    partial class AddressIPForm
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
            Quasaren.Common.Base.AddressIP addressIP1 = new Quasaren.Common.Base.AddressIP();
            addressIPCtrl1 = new AddressIPCtrl();
            SuspendLayout();
            // 
            // addressIPCtrl1
            // 
            addressIP1.AddrTbl = new int[] { 0, 0, 0, 0 };
            addressIP1.Port = 0;
            addressIP1.TypeUrl = "";
            addressIPCtrl1.AddrIP = addressIP1;
            addressIPCtrl1.Location = new System.Drawing.Point(3, 2);
            addressIPCtrl1.Name = "addressIPCtrl1";
            addressIPCtrl1.Size = new System.Drawing.Size(265, 136);
            addressIPCtrl1.TabIndex = 0;
            addressIPCtrl1.Tag = "Address IP configuration";
            // 
            // AddressIPForm
            // 
            ClientSize = new System.Drawing.Size(291, 125);
            Controls.Add(addressIPCtrl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddressIPForm";
            ShowInTaskbar = false;
            Text = "AddressIPForm";
            ResumeLayout(false);
        }

        #endregion

        public AddressIPCtrl addressIPCtrl1;
    }
}
