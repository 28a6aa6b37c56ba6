using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.Controls
{
    partial class CtrlCameraList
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ctrlCameraControl1 = new Quasaren.Forms.Controls.CtrlCamera();
            this.ctrlStreamList1 = new Quasaren.Forms.Controls.CtrCameraStreams();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlCameraControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlStreamList1);
            this.splitContainer1.Size = new System.Drawing.Size(514, 338);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.TabIndex = 0;
            // 
            // ctrlCameraControl1
            // 
            this.ctrlCameraControl1.Camera = null;
            this.ctrlCameraControl1.CheckBoxRec = false;
            this.ctrlCameraControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCameraControl1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCameraControl1.Name = "ctrlCameraControl1";
            this.ctrlCameraControl1.Size = new System.Drawing.Size(514, 30);
            this.ctrlCameraControl1.TabIndex = 2;
            this.ctrlCameraControl1.ModifiedByUser += new System.EventHandler(this.ctrlCameraControl1_ModifiedByUser);
            this.ctrlCameraControl1.Load += new System.EventHandler(this.ctrlCameraControl1_Load);
            // 
            // ctrlStreamList1
            // 
            this.ctrlStreamList1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ctrlStreamList1.CameraList = null;
            this.ctrlStreamList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlStreamList1.Location = new System.Drawing.Point(0, 0);
            this.ctrlStreamList1.Name = "ctrlStreamList1";
            this.ctrlStreamList1.SelectedCamera = null;
            this.ctrlStreamList1.Size = new System.Drawing.Size(514, 304);
            this.ctrlStreamList1.TabIndex = 2;
            this.ctrlStreamList1.Load += new System.EventHandler(this.ctrlStreamList1_Load);
            this.ctrlStreamList1.SelectedCameraChanged += new System.EventHandler(this.ctrlStreamList1_SelectedCameraChanged);
            // 
            // CtrlCameraList
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CtrlCameraList";
            this.Size = new System.Drawing.Size(514, 338);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CtrlCamera ctrlCameraControl1;
        public CtrCameraStreams ctrlStreamList1;
    }
}
