/*
 * Shows one Check Permissions button and reports in a message box whether the process runs in the
 * administrator role. The IClose and ISave members keep no state: they report no changes, no node
 * and empty change text, and Reset and Save report success without doing any work. A host that
 * closes or saves this panel therefore has nothing to undo or write.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Config.Config_GUI.Controls
{
    public class CtrlDevelop : NBaseControl, Quasaren.Common.Interfaces.IClose, Quasaren.Common.Interfaces.ISave
    {
        NFolderBrowserDialog fBrowserDialog;

        string PathNew = "";
        CtrlNPicture btnCheckPermissions;
        private System.ComponentModel.IContainer components = null;

        public CtrlDevelop()
        {
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
        }

        #region IClose Members

        /// <summary>
        /// Always false, so a host checking for unsaved edits never finds any on this panel.
        /// </summary>
        public bool IsChanged()
        {
            return false;
        }

        public bool Reset()
        {
            return true;
        }

        /// <summary>
        /// The getter always yields null and the setter discards its value, so the panel keeps no
        /// tree node.
        /// </summary>
        public TreeNode Node
        {
            get { return null; }
            set { }
        }

        public string GetInfoChange()
        {
            string info = "";

            return info;
        }
        #endregion

        #region ISave Members

        public bool Save()
        {
            return true;
        }

      
        #endregion

        /// <summary>
        /// Only picks between an information and a warning message based on IsInAdminRole; no
        /// setting is read or changed.
        /// </summary>
        private void btnCheckPermissions_Click(object sender, EventArgs e)
        {
            if (QuasarenUtilities.WindowsOS.UserOS.IsInAdminRole())
                MessageBox.Show("You run this application as administrator.", StaticTexts.text_CaptionInformation);
            else
                MessageBox.Show(StaticTexts.text_ThisApplicationRequiresAdminPrivileges,
                    StaticTexts.text_CaptionWarning);


        }

        #region Windows generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCheckPermissions = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // btnCheckPermissions
            // 
            this.btnCheckPermissions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnCheckPermissions.HideText = false;
            this.btnCheckPermissions.Location = new System.Drawing.Point(13, 18);
            this.btnCheckPermissions.Name = "btnCheckPermissions";
            this.btnCheckPermissions.Size = new System.Drawing.Size(106, 22);
            this.btnCheckPermissions.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.btnCheckPermissions.TabIndex = 17;
            this.btnCheckPermissions.Text = "Check Permissions";
            this.btnCheckPermissions.ToolTipString = "";
            this.btnCheckPermissions.Click += new System.EventHandler(this.btnCheckPermissions_Click);
            // 
            // CtrlDevelop
            // 
            this.Controls.Add(this.btnCheckPermissions);
            this.Name = "CtrlDevelop";
            this.Size = new System.Drawing.Size(470, 195);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
