/*
 * Provides a user-name and password entry inside a fixed split container, with the text boxes in
 * the right panel and the two labels plus a reveal button in the left panel. Name and Password
 * read and write the text boxes directly. HidePasswordChar controls masking and the reveal button
 * together. Pressing the button unmasks the password only while it is held, and releasing it or
 * leaving it restores masking through the same property. ShowLabels collapses the whole left
 * panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Properties;

namespace Quasaren.Forms.FenvaZa.Controls
{
	public class NDeviceLogin : NBaseControl
    {
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtPassword;
        private System.Windows.Forms.Label lbPassword;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtUser;
        private System.Windows.Forms.Label lbUser;

        private System.Windows.Forms.SplitContainer Container;
        private Quasaren.Forms.NBase_GUI.Controls.ImgButton btnPassView;

        /// <summary>
        /// Mirrors the left panel's state: false means Panel1 is collapsed.
        /// </summary>
        bool showLabels = true;
        /// <summary>
        /// While true the password is masked and the reveal button is shown; false shows the text
        /// and hides the button.
        /// </summary>
        bool hidePasswordChar = true;

        private System.ComponentModel.IContainer components = null;

        public NDeviceLogin()
		{
			InitializeComponent();
            
            // Only the foreground image is cleared, so the icon set as the designer's
            // BackgroundImage is still drawn.
            this.btnPassView.Image = null;

            // Name hides Control.Name, so this line and the designer's this.Name assignment both
            // write to the user box. Clearing it here removes that value and the " " placeholder,
            // and the next line does the same for the "Password" placeholder.
            Name = "";
            Password = "";

            // Stops the user from dragging the splitter, so label and box widths change only
            // through SplitterPosition.
            this.Container.IsSplitterFixed = true;

            this.lbUser.Text = Quasaren.Common.Static.StaticTexts.text_user;
            this.lbPassword.Text = Quasaren.Common.Static.StaticTexts.text_password;
            
		}

        public string Name
        {
            get{ return this.txtUser.Text; }
            set{ this.txtUser.Text = value; }
        }

        public string Password
        {
            get{ return this.txtPassword.Text; }
            set{ this.txtPassword.Text = value; }
        }

        /// <summary>
        /// Passes straight to SplitterDistance. Both panels have a 50-pixel minimum, so with the
        /// default 282-pixel width a value must leave at least 50 pixels on each side.
        /// </summary>
        [DescriptionAttribute("Splitter position")]
        [CategoryAttribute("Calsavex")]
        public int SplitterPosition
        {
            get => Container.SplitterDistance;
            set => Container.SplitterDistance = value;
        }

        [DescriptionAttribute("ShowLabels")]
        [CategoryAttribute("Calsavex")]
        public bool ShowLabels
        {
            get => this.showLabels;
            set
            {
                // The field is stored first because InitializeShowLabels reads it rather than the
                // argument.
                this.showLabels = value;
                InitializeShowLabels();
            }
        }

        void InitializeShowLabels()
        {
            // Both labels and the reveal button sit in Panel1, so hiding the labels also hides the
            // button.
            this.Container.Panel1Collapsed = !this.showLabels;
        }

        [DescriptionAttribute("HidePasswordChar")]
        [CategoryAttribute("Calsavex")]
        public bool HidePasswordChar
        {
            get => this.hidePasswordChar;
            set
            {
                this.hidePasswordChar = value;
                InitializeHidePasswordChar();
            }
        }

        void InitializeHidePasswordChar()
        {
            this.txtPassword.UseSystemPasswordChar = this.hidePasswordChar;
            this.btnPassView.Visible = this.hidePasswordChar;
        }

        /// <summary>
        /// Unmasks the text box directly without touching hidePasswordChar, so the reveal lasts
        /// only while the mouse button is held.
        /// </summary>
        private void btnPassView_MouseDown(object sender, MouseEventArgs e)
        {
            this.txtPassword.UseSystemPasswordChar = false;
        }

        private void btnPassView_MouseUp(object sender, MouseEventArgs e)
        {
            // Going through the property sets the field, masking and button visibility back in
            // step.
            this.HidePasswordChar = true;
        }

        private void btnPassView_MouseLeave(object sender, EventArgs e)
        {
            // Releasing the mouse outside the button raises no MouseUp here, so leaving the button
            // also restores masking.
            this.HidePasswordChar = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
			this.txtPassword = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.lbPassword = new System.Windows.Forms.Label();
			this.txtUser = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			this.lbUser = new System.Windows.Forms.Label();
			this.Container = new System.Windows.Forms.SplitContainer();
			this.btnPassView = new Quasaren.Forms.NBase_GUI.Controls.ImgButton();
			((System.ComponentModel.ISupportInitialize)(this.Container)).BeginInit();
			this.Container.Panel1.SuspendLayout();
			this.Container.Panel2.SuspendLayout();
			this.Container.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword.Location = new System.Drawing.Point(3, 29);
			this.txtPassword.MaxLength = 128;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(161, 24);
			this.txtPassword.TabIndex = 1;
			this.txtPassword.Text = "Password";
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// lbPassword
			// 
			this.lbPassword.Location = new System.Drawing.Point(3, 31);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(92, 13);
			this.lbPassword.TabIndex = 7;
			this.lbPassword.Text = "Password";
			this.lbPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUser
			// 
			this.txtUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUser.Location = new System.Drawing.Point(3, 3);
			this.txtUser.MaxLength = 128;
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(161, 24);
			this.txtUser.TabIndex = 0;
			this.txtUser.Text = " ";
			// 
			// lbUser
			// 
			this.lbUser.Location = new System.Drawing.Point(3, 5);
			this.lbUser.Name = "lbUser";
			this.lbUser.Size = new System.Drawing.Size(106, 13);
			this.lbUser.TabIndex = 5;
			this.lbUser.Text = "User";
			this.lbUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Container
			// 
			this.Container.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Container.Location = new System.Drawing.Point(0, 0);
			this.Container.Name = "Container";
			// 
			// Container.Panel1
			// 
			this.Container.Panel1.Controls.Add(this.btnPassView);
			this.Container.Panel1.Controls.Add(this.lbUser);
			this.Container.Panel1.Controls.Add(this.lbPassword);
			this.Container.Panel1MinSize = 50;
			// 
			// Container.Panel2
			// 
			this.Container.Panel2.Controls.Add(this.txtUser);
			this.Container.Panel2.Controls.Add(this.txtPassword);
			this.Container.Panel2MinSize = 50;
			this.Container.Size = new System.Drawing.Size(282, 53);
			this.Container.SplitterDistance = 123;
			this.Container.SplitterWidth = 1;
			this.Container.TabIndex = 4;
			this.Container.TabStop = false;
			// 
			// btnPassView
			// 
			this.btnPassView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPassView.BackColor = System.Drawing.Color.Transparent;
			this.btnPassView.BackgroundImage = Quasaren.Forms.FenvaZa.Properties.Resources.oko_normal;
			this.btnPassView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnPassView.Image = null;
			this.btnPassView.Location = new System.Drawing.Point(101, 33);
			this.btnPassView.Name = "btnPassView";
			this.btnPassView.Size = new System.Drawing.Size(19, 20);
			this.btnPassView.TabIndex = 8;
			this.btnPassView.Text = "`1";
			this.btnPassView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPassView_MouseDown);
			this.btnPassView.MouseLeave += new System.EventHandler(this.btnPassView_MouseLeave);
			this.btnPassView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPassView_MouseUp);
			// 
			// NDeviceLogin
			// 
			this.Controls.Add(this.Container);
			this.Name = "NDeviceLogin";
			this.Size = new System.Drawing.Size(282, 53);
			this.Container.Panel1.ResumeLayout(false);
			this.Container.Panel2.ResumeLayout(false);
			this.Container.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Container)).EndInit();
			this.Container.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion
    }
}
