namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    partial class CtrlRegionStatisticsOrCountersVca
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
            this.cbVcaObjectType = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.lSelectVcaType = new System.Windows.Forms.Label();
            this.txtMoveDirection = new System.Windows.Forms.Label();
            this.cbMoveDirection = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.SuspendLayout();
            // 
            // cbVcaObjectType
            // 
            this.cbVcaObjectType.FormattingEnabled = true;
            this.cbVcaObjectType.Location = new System.Drawing.Point(40, 31);
            this.cbVcaObjectType.Name = "cbVcaObjectType";
            this.cbVcaObjectType.Size = new System.Drawing.Size(142, 21);
            this.cbVcaObjectType.TabIndex = 147;
            // 
            // lSelectVcaType
            // 
            this.lSelectVcaType.AutoSize = true;
            this.lSelectVcaType.Location = new System.Drawing.Point(37, 15);
            this.lSelectVcaType.Name = "lSelectVcaType";
            this.lSelectVcaType.Size = new System.Drawing.Size(80, 13);
            this.lSelectVcaType.TabIndex = 148;
            this.lSelectVcaType.Text = "SelectVcaType";
            // 
            // txtMoveDirection
            // 
            this.txtMoveDirection.AutoSize = true;
            this.txtMoveDirection.Location = new System.Drawing.Point(37, 58);
            this.txtMoveDirection.Name = "txtMoveDirection";
            this.txtMoveDirection.Size = new System.Drawing.Size(76, 13);
            this.txtMoveDirection.TabIndex = 150;
            this.txtMoveDirection.Text = "MoveDirection";
            // 
            // cbMoveDirection
            // 
            this.cbMoveDirection.FormattingEnabled = true;
            this.cbMoveDirection.Location = new System.Drawing.Point(40, 74);
            this.cbMoveDirection.Name = "cbMoveDirection";
            this.cbMoveDirection.Size = new System.Drawing.Size(142, 21);
            this.cbMoveDirection.TabIndex = 149;
            // 
            // CtrllCounterTypeVCA
            // 
            this.Controls.Add(this.txtMoveDirection);
            this.Controls.Add(this.cbMoveDirection);
            this.Controls.Add(this.lSelectVcaType);
            this.Controls.Add(this.cbVcaObjectType);
            this.Name = "CtrllCounterTypeVCA";
            this.Size = new System.Drawing.Size(231, 119);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::Quasaren.Forms.NBase_GUI.Controls.NComboBox cbVcaObjectType;
        private System.Windows.Forms.Label lSelectVcaType;
        private System.Windows.Forms.Label txtMoveDirection;
        private global::Quasaren.Forms.NBase_GUI.Controls.NComboBox cbMoveDirection;
    }
}
