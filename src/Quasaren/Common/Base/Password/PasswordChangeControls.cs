/*
 * Provides a drop-down editor that changes a Password from a property grid. PasswordChangeEditor
 * builds a PasswordChangeControls, hands it the Password being edited and shows it as a drop-down.
 * Both text boxes refresh the Change button, which is enabled only while the two entries match.
 * Accepting encodes the first entry into the Password and disposes the control, which ends the
 * drop-down.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Quasaren.Common.Base.Password
{
    public class PasswordChangeControls : UserControl
    {
        private Password pass;
        public Password Pass
        {
            get { return pass; }
            set { pass = value; }
        }

        public PasswordChangeControls()
        {
            InitializeComponent();
            button_accept.BackColor = BasePalette.DimGray;
        }

        /// <summary>
        /// Compares the two entries exactly; two empty boxes also count as matching.
        /// </summary>
        private bool IsThisSamePassword()
        {
            if (textBox_pass1.Text == textBox_pass2.Text) return true;
            else return false;
        }

        /// <summary>
        /// Matching entries are currently the only requirement, so an empty password passes.
        /// </summary>
        private bool PasswordOK()
        {
            if (!IsThisSamePassword()) return false;
            else return true;
        }

        /// <summary>
        /// Called from both TextChanged handlers, so the button follows every keystroke in either
        /// box.
        /// </summary>
        private void RefreshAccept()
        {
            if (PasswordOK()) button_accept.Enabled = true;
            else button_accept.Enabled = false;
        }

        private void textBox_pass1_TextChanged(object sender, EventArgs e)
        {
            RefreshAccept();
        }

        private void textBox_pass2_TextChanged(object sender, EventArgs e)
        {
            RefreshAccept();
        }

        /// <summary>
        /// The password is always stored encoded (crypt true), and the Password is changed in
        /// place, so the caller sees the new value without a reassignment.
        /// </summary>
        private void button_accept_Click(object sender, EventArgs e)
        {
            if (pass != null)
            {
                pass.SetPassword(textBox_pass1.Text, true);
            }
            else
            {
                MessageBox.Show("Variable pass isn't set");
            }
            // Disposing the control also closes the drop-down opened by EditValue.
            Dispose();
        }

        #region UI
        private System.ComponentModel.IContainer components = null;
        private NTextBox textBox_pass1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private NTextBox textBox_pass2;
        private System.Windows.Forms.Button button_accept;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox_pass1 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_pass2 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.button_accept = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_pass1
            // 
            this.textBox_pass1.Location = new System.Drawing.Point(16, 16);
            this.textBox_pass1.Name = "textBox_pass1";
            this.textBox_pass1.Size = new System.Drawing.Size(279, 20);
            this.textBox_pass1.TabIndex = 1;
            this.textBox_pass1.UseSystemPasswordChar = true;
            this.textBox_pass1.TextChanged += new System.EventHandler(this.textBox_pass1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "New password:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Replay new password:";
            // 
            // textBox_pass2
            // 
            this.textBox_pass2.Location = new System.Drawing.Point(16, 56);
            this.textBox_pass2.Name = "textBox_pass2";
            this.textBox_pass2.Size = new System.Drawing.Size(279, 20);
            this.textBox_pass2.TabIndex = 3;
            this.textBox_pass2.UseSystemPasswordChar = true;
            this.textBox_pass2.TextChanged += new System.EventHandler(this.textBox_pass2_TextChanged);
            // 
            // button_accept
            // 
            this.button_accept.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.button_accept.Enabled = false;
            this.button_accept.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_accept.ForeColor = System.Drawing.Color.White;
            this.button_accept.Location = new System.Drawing.Point(220, 82);
            this.button_accept.Name = "button_accept";
            this.button_accept.Size = new System.Drawing.Size(75, 23);
            this.button_accept.TabIndex = 5;
            this.button_accept.Text = "Change";
            this.button_accept.UseVisualStyleBackColor = false;
            this.button_accept.Click += new System.EventHandler(this.button_accept_Click);
            // 
            // PasswordChangeControls
            // 
            this.Controls.Add(this.button_accept);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_pass2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_pass1);
            this.Name = "PasswordChangeControls";
            this.Size = new System.Drawing.Size(298, 109);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }



    /// <summary>
    /// Password change editor
    /// </summary>
    public class PasswordChangeEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// Recreated on every EditValue call.
        /// </summary>
        private PasswordChangeControls ui = null;


        /// <summary>
        /// When the editor service is unavailable, the value is returned untouched and no UI is
        /// shown.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider sp, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)sp.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc == null)
            {
                return value;
            }

            // Throws InvalidCastException if the edited property is not a Password.
            Password pass = (Password)value;
            ui = new PasswordChangeControls();
            ui.Pass = pass;
            ui.BorderStyle = BorderStyle.FixedSingle;

            // DropDownControl blocks until the drop-down closes, so the return below runs after
            // the user has finished.
            edSvc.DropDownControl(ui);
            // The same instance is returned, because any change was already made to it by
            // SetPassword.
            return pass;
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }

    }
}
