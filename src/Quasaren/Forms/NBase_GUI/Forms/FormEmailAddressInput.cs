/*
 * Asks the user for an email address in a modal dialog, checks it against a regular expression as
 * it is typed, and reports whether the user confirmed it. One shared instance is created on first
 * use of Instance and reused for every later request. GetEmailAddress prefills the text box, shows
 * the form modally and, once it closes, hands back the lower-cased text. The TextChanged handler
 * keeps the OK button and the warning label in step with the regex. Shown clears the stored
 * outcome, and OK, Enter or Cancel set it before closing.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.ComponentModel;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Globalizator;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.NBase_GUI.Forms
{
    public class FormEmailAddressInput : System.Windows.Forms.Form
    {
        private static FormEmailAddressInput singleton;
        /// <summary>
        /// Outcome of the latest showing, read by GetEmailAddress after ShowDialog returns.
        /// </summary>
        private bool result;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBoxEmail;
        private System.Windows.Forms.Label label_message;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxEmail;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonCancel;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonOk;
        /// <summary>
        /// Default English texts, copied to the controls by SetTexts; text_bad_email is shown in
        /// label_message while the text fails the regex.
        /// </summary>
        private string text_cancel = "Cancel";
        private string text_bad_email = "Bad email address";
        private string text_email_address = "Email address";

        /// <summary>
        /// IgnoreCase lets lower-case letters match the upper-case classes; the final part needs 2
        /// to 4 letters.
        /// </summary>
        public static Regex regEmail = new Regex(@"\b[A-Z0-9_%-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// Created on first access and shared by every caller.
        /// </summary>
        public static FormEmailAddressInput Instance
        {
            get
            {
                if (singleton == null)
                    singleton = new FormEmailAddressInput();
                return singleton;
            }
        }

        private FormEmailAddressInput()
        {
            InitializeComponent();
            nButtonOk.BackColor = CalsavexPalette.BasePalette.DimGray;
            nButtonCancel.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            // OK stays disabled until TextChanged finds a match.
            nButtonOk.Enabled = false;

            // SetTexts runs after translation so any change to the text_ fields reaches the
            // controls.
            Globalizator.Globalizator.TranslateStrings(this, "text");
            SetTexts();
        }

        private void SetTexts()
        {
            nButtonCancel.Text = text_cancel;
            nGroupBoxEmail.Text = text_email_address;
            // The window caption reuses the group box title.
            Text = text_email_address;
        }

        private void textBoxEmail_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit and on the prefill in GetEmailAddress, so the OK button is
            // enabled exactly while the current text matches.
            if (regEmail.IsMatch(textBoxEmail.Text))
            {
                // An empty label is what the Enter handler treats as a valid address.
                label_message.Text = "";
                nButtonOk.Enabled = true;
            }
            else
            {
                label_message.Text = text_bad_email;
                nButtonOk.Enabled = false;
            }
        }

        /// <summary>
        /// The ref value prefills the box and receives the edited address; returns true only after
        /// OK or Enter.
        /// </summary>
        public bool GetEmailAddress(ref string emailAddress)
        {
            // Setting Text raises TextChanged, so the OK state and warning match the prefilled
            // address before the dialog opens.
            textBoxEmail.Text = emailAddress;
            ShowDialog();
            // The address is lower-cased and written back even when the dialog was cancelled;
            // callers should check the return value.
            emailAddress = textBoxEmail.Text.ToLower();
            return this.result;
        }

        private void nButtonOk_Click(object sender, EventArgs e)
        {
            result = true;
            this.Close();
        }

        private void FormEmailAddressInput_Shown(object sender, EventArgs e)
        {
            // The single instance is reused, so the previous outcome is reset here; closing with
            // the window's close button then returns false.
            result = false;
            // On a first open with an empty prefill, TextChanged never fires, so the designer text
            // "Write message" would still be showing; a blank box therefore clears the label.
            if (string.IsNullOrWhiteSpace(textBoxEmail.Text))
                label_message.Text = string.Empty;
        }

        private void nButtonCancel_Click(object sender, EventArgs e)
        {
            result = false;
            this.Close();
        }

        /// <summary>
        /// The label is empty with non-blank text only after a regex match, so Enter confirms in
        /// the same cases where the OK button is enabled.
        /// </summary>
        private void textBoxEmail_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only when the box is not blank and no warning is shown.
            if (e.KeyCode == Keys.Enter)
                if ((!string.IsNullOrWhiteSpace(textBoxEmail.Text)) && (string.IsNullOrWhiteSpace(label_message.Text)))
                {
                    result = true;
                    this.Close();
                }

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nButtonOk = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nButtonCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nGroupBoxEmail = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.label_message = new System.Windows.Forms.Label();
            this.textBoxEmail = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.nGroupBoxEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // nButtonOk
            // 
            this.nButtonOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nButtonOk.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.nButtonOk.Location = new System.Drawing.Point(301, 73);
            this.nButtonOk.Name = "nButtonOk";
            this.nButtonOk.Size = new System.Drawing.Size(67, 22);
            this.nButtonOk.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.nButtonOk.TabIndex = 11;
            this.nButtonOk.Text = "Ok";
            this.nButtonOk.ToolTipString = "";
            this.nButtonOk.Click += new System.EventHandler(this.nButtonOk_Click);
            // 
            // nButtonCancel
            // 
            this.nButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nButtonCancel.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.nButtonCancel.Location = new System.Drawing.Point(374, 73);
            this.nButtonCancel.Name = "nButtonCancel";
            this.nButtonCancel.Size = new System.Drawing.Size(67, 22);
            this.nButtonCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.nButtonCancel.TabIndex = 10;
            this.nButtonCancel.Text = "Cancel";
            this.nButtonCancel.ToolTipString = "";
            this.nButtonCancel.Click += new System.EventHandler(this.nButtonCancel_Click);
            // 
            // nGroupBoxEmail
            // 
            this.nGroupBoxEmail.Controls.Add(this.label_message);
            this.nGroupBoxEmail.Controls.Add(this.textBoxEmail);
            this.nGroupBoxEmail.Location = new System.Drawing.Point(2, 3);
            this.nGroupBoxEmail.Name = "nGroupBoxEmail";
            this.nGroupBoxEmail.Size = new System.Drawing.Size(443, 64);
            this.nGroupBoxEmail.TabIndex = 1;
            this.nGroupBoxEmail.TabStop = false;
            this.nGroupBoxEmail.Text = "nGroupBoxEmail";
            // 
            // label_message
            // 
            this.label_message.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_message.Location = new System.Drawing.Point(7, 46);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(426, 16);
            this.label_message.TabIndex = 10;
            this.label_message.Text = "Write message";
            this.label_message.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(7, 20);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(426, 20);
            this.textBoxEmail.TabIndex = 0;
            this.textBoxEmail.TextChanged += new System.EventHandler(this.textBoxEmail_TextChanged);
            this.textBoxEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxEmail_KeyDown);
            // 
            // FormEmailAddressInput
            // 
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(449, 102);
            this.Controls.Add(this.nButtonOk);
            this.Controls.Add(this.nButtonCancel);
            this.Controls.Add(this.nGroupBoxEmail);
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormEmailAddressInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormEmailAddressInput";
            this.Shown += new System.EventHandler(this.FormEmailAddressInput_Shown);
            this.nGroupBoxEmail.ResumeLayout(false);
            this.nGroupBoxEmail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
