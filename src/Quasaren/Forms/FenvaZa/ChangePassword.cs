/*
 * Lets the user enter the current password, a new password and its confirmation, and shows the OK
 * control only when all three checks pass. Every change in the new or confirm box goes through one
 * handler, which copies the new text into the password field, updates the confirm labels, scores
 * the strength for the progress bar and caption, and then re-runs CheckAll. The caller sets
 * CurrentPassword; when it is empty, the current-password box is disabled and that check always
 * passes. Clicking the OK control closes with DialogResult.OK, while a Ctrl+Alt+Q chord in the
 * current-password box closes the form and sets AllowClose instead.
 */
using Quasaren.Common.Base.Password;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Windows.Input;

namespace Quasaren.Forms.FenvaZa
{
    /// <summary>
    ///     Displays a dialog for changing the password. 
    /// </summary>
    public class ChangePassword : Form
    {
        #region Fields

        #region Private

        /// <summary>
        /// Strength captions, indexed by score divided by 7 and clamped to the last entry, and
        /// filled in the constructor from the text_ fields below.
        /// </summary>
        private string[] strings;
        private string text_Bad = "Bad";
        private string text_VeryWeak = "Very Weak";
        private string text_Weak = "Weak";
        private string text_Medium = "Medium";
        private string text_Good = "Good";
        private string text_VeryGood = "Very Good";
        private string text_StrongPassword = "Strong Password";

        /// <summary>
        /// Holds the stored password in the form that Password.CryptPassword produces, because
        /// CheckCurrentPassword compares that output against it.
        /// </summary>
        private string currentPassword;
        /// <summary>
        /// Takes the latest text of the new-password box on every change, even while confirmation
        /// fails.
        /// </summary>
        private string password;
        private Label label_newPassword;
        private Label label_confirmPassword;
        private NTextBox textBox_newPassword;

        private NTextBox textBox_confirm;
        private CtrlNPicture ctrlNPicture_change;
        private NProgressBar nProgressBar1;
        private Label label_confirmOk;
        private Label label_ConfirmWrong;
        private Label label_PasswordStreng;
        private Label label_PasswordStrengValue;
        private NTextBox textBox_currentPassword;
        private Label label_currentPassword;
        private Label label_oldPasswordError;
        private Label label_currentPasswordOK;
        /// <summary>
        /// Set only by the Ctrl+Alt+Q shortcut and read through AllowClose.
        /// </summary>
        private bool allowClose = false;

        /// <summary> 
        ///    Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion //Private

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Constructor. 
        /// </summary>
        public ChangePassword()
        {
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");            
            InitializeComponent();

            label_currentPasswordOK.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            nProgressBar1.BackColor = CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_change.BackColor = CalsavexPalette.BasePalette.DimGray;
            BackColor = CalsavexPalette.BasePalette.Graphite;
            ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            // The array is filled after TranslateStrings has run, so it holds whatever values the
            // text_ fields have at this point.
            strings = new string[7];
            // Runs after InitializeComponent, so this border style replaces the FixedSingle set
            // there.
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            strings[0] = text_Bad;
            strings[1] = text_VeryWeak;
            strings[2] = text_Weak;
            strings[3] = text_Medium;
            strings[4] = text_Good;
            strings[5] = text_VeryGood;
            strings[6] = text_StrongPassword;
            

            Quasaren.Globalizator.Globalizator.TranslateControls(this);

            // These are assigned after TranslateControls, so the StaticTexts values replace
            // whatever that call put on these four labels.
            label_currentPasswordOK.Text = StaticTexts.text_OK;
            label_oldPasswordError.Text = StaticTexts.text_error;
            
            label_currentPassword.Text = StaticTexts.text_currentPassword;
            label_newPassword.Text = StaticTexts.text_password;
        }
        #endregion //Constructors

        #region Private methode
        private void SetLabelCurrentPassword(bool isOK)
        {
            label_currentPasswordOK.Visible = isOK;
            label_oldPasswordError.Visible = !isOK;
        }

        /// <summary>
        /// Returns true when no current password is stored and disables its box; otherwise it
        /// encrypts the typed text with CryptPassword, compares the result with the stored value
        /// and shows the OK or error label to match.
        /// </summary>
        private bool CheckCurrentPassword()
        {
            if (string.IsNullOrEmpty(currentPassword))
            {
                textBox_currentPassword.Enabled = false;
                return true;
            }
            string pass = Quasaren.Common.Base.Password.Password.CryptPassword(textBox_currentPassword.Text);
            if (pass == currentPassword)
            {
                SetLabelCurrentPassword(true);
                return true;
            }
            SetLabelCurrentPassword(false);
            return false;
        }

       

        /// <summary>
        /// Shows the OK control only when the confirm box matches the new box, the current password
        /// checks out and the new password is not empty. Because &amp;&amp; short-circuits,
        /// CheckCurrentPassword and its labels update only once the two new-password boxes match.
        /// </summary>
        private void CheckAll()
        {
            if ((textBox_confirm.Text == textBox_newPassword.Text) &&
                CheckCurrentPassword() &&
                !string.IsNullOrEmpty(textBox_newPassword.Text)
                )
            {
                ctrlNPicture_change.Visible = true;
            }
            else
                ctrlNPicture_change.Visible = false;
        }

        private void SetLabelConfirm(bool isOk)
        {
            label_confirmOk.Visible = isOk;
            label_ConfirmWrong.Visible = !isOk;
        }

        /// <summary>
        /// Shows the wrong label when the boxes differ or the new password is empty, so two empty
        /// boxes count as not confirmed.
        /// </summary>
        private bool CheckConfirm()
        {
            if ((textBox_confirm.Text != textBox_newPassword.Text) | (textBox_newPassword.Text == ""))
            {
                SetLabelConfirm(false);
                return false;
            }
            else
            {
                SetLabelConfirm(true);
                return true;
            }
        }

        /// <summary>
        /// Scores from 0 to 80: two points per character up to 20, six per special character up to
        /// 30, one per digit up to 10, plus 10 if any lowercase a–z and 10 if any uppercase A–Z
        /// appear. For "Abc12!" the score is 12 + 6 + 2 + 10 + 10 = 40.
        /// </summary>
        private int CalculateStrongPassword(string pass)
        {
            int result = 0;

            //Längd
            int passtemp = pass.Length * 2;
            if (passtemp > 20)
            {
                passtemp = 20;
            }
            result = result + passtemp;

            //innehåller ~!@#$%^&*()<>?,.{}[]:;
            string[] temp = pass.Split('~', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '<', '>', '?',
                ',', '.', '{', '}', '[', ']', ':', ';', '?');
            // Split returns one more piece than the separators it finds, even when they are
            // adjacent or at the ends, so Length - 1 counts the special characters. An empty
            // string gives one piece and scores 0.
            passtemp = (temp.Length - 1) * 6;
            if (passtemp > 30)
                passtemp = 30;
            result = result + passtemp;

            //innehåller siffror
            string[] numbers = pass.Split('1', '2', '3', '4', '5', '6', '7', '8', '9', '0');
            passtemp = numbers.Length - 1;
            if (passtemp > 10)
                passtemp = 10;
            result = result + passtemp;

            //innehåller små bokstäver
            string[] bigLetters = pass.Split('q', 'w', 'e', 'r', 't', 'y', 'u', 'i', 'o', 'p', 'a', 's', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'z', 'x', 'c', 'v', 'b', 'n', 'm');
            // Only presence counts here, not how many letters; letters outside a–z, such as
            // accented ones, add nothing.
            if ((bigLetters.Length - 1) > 0)
            {
                result = result + 10;
            }

            //innehåller stora bokstäver
            string[] smallLetters = pass.Split('Q', 'W', 'E', 'R', 'T', 'Y', 'U', 'I', 'O', 'P', 'A', 'S', 'D', 'F', 'G', 'H', 'J', 'K', 'L', 'Z', 'X', 'C', 'V', 'B', 'N', 'M');
            if ((smallLetters.Length - 1) > 0)
            {
                result = result + 10;
            }

            return result;
        }

        #endregion //Private methode

        #region Public properties

        /// <summary>
        /// Called to set the current used password. 
        /// </summary>
        public string CurrentPassword
        {
            set
            {
                // A null or empty value disables the current-password box, and
                // CheckCurrentPassword then passes without comparing.
                currentPassword = value;
                if (string.IsNullOrEmpty(currentPassword))
                {
                    textBox_currentPassword.Enabled = false;
                }
            }
            get
            {
                return currentPassword;
            }
        }
        /// <summary>
        /// Check key state
        /// </summary>
        public bool IsServiceShortcut
        {
            get
            {
                // Reads the live keyboard state through System.Windows.Input rather than from
                // event arguments, so it reports the keys held at the moment of the call; only
                // left Ctrl and left Alt count.
                if ((Keyboard.IsKeyDown(Key.LeftCtrl)) && (Keyboard.IsKeyDown(Key.LeftAlt)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Do its allow to close
        /// </summary>
        public bool AllowClose
        {
            get { return this.allowClose; }
        }

        /// <summary>
        /// The the new password that has been decided.
        /// </summary>
        public string Password
        {
            // Holds the new-password text even when the dialog closes another way; it matches the
            // confirm box only when closing went through the OK control, which CheckAll keeps
            // hidden otherwise.
            get
            {
                return password;
            }
        }
        #endregion //Public

        #region EventHanding
       
        /// <summary>
        /// Wired to both the new and the confirm box, so typing in either re-runs confirmation,
        /// strength and CheckAll. The score is scaled by 2.5 for the bar and divided by 7 for the
        /// caption. A score of 40 gives a bar value of 100 and index 5, Very Good; a score of 80
        /// gives index 11, which is clamped to 6.
        /// </summary>
        private void textBox_newPassword_TextChanged(object sender, EventArgs e)
        {
            password = textBox_newPassword.Text;
            CheckConfirm();

            int calculateStrongPassvalue = CalculateStrongPassword(textBox_newPassword.Text);
            nProgressBar1.Value = Convert.ToInt32(calculateStrongPassvalue * 2.5);
            int index = Convert.ToInt32(calculateStrongPassvalue / 7);
            if (index > (strings.Length - 1))
            {
                index = strings.Length - 1;
            }
            label_PasswordStrengValue.Text = (strings[index]);
            
            CheckAll();
        }

        private void ctrlNPicture_change_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the caller read OK; this control is visible
            // only while CheckAll passes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void textBox_currentPassword_TextChanged(object sender, EventArgs e)
        {
            CheckAll();
        }

        /// <summary>
        /// Closes the form when Q is held together with left Ctrl and left Alt, setting allowClose
        /// first; this path does not set DialogResult.
        /// </summary>
        private void textBox_currentPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //some exstra service shortcut
            if (System.Windows.Input.Keyboard.IsKeyDown(Key.Q))
            {
                if (IsServiceShortcut)
                {
                    this.allowClose = true;
                    this.Close();
                }
            }
        }
        #endregion //EventHandling

        #region Component Designer

        /// <summary> Clean up any resources being used. </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and places the controls. The OK control and the check labels start hidden, the
        /// three password boxes mask input and cap it at 128 characters, and the confirm box shares
        /// the new-password change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_newPassword = new System.Windows.Forms.Label();
            this.label_confirmPassword = new System.Windows.Forms.Label();
            this.textBox_newPassword = new NTextBox();
            this.textBox_confirm = new NTextBox();
            this.label_confirmOk = new System.Windows.Forms.Label();
            this.label_ConfirmWrong = new System.Windows.Forms.Label();
            this.label_PasswordStreng = new System.Windows.Forms.Label();
            this.label_PasswordStrengValue = new System.Windows.Forms.Label();
            this.textBox_currentPassword = new NTextBox();
            this.label_currentPassword = new System.Windows.Forms.Label();
            this.label_oldPasswordError = new System.Windows.Forms.Label();
            this.label_currentPasswordOK = new System.Windows.Forms.Label();
            this.nProgressBar1 = new Quasaren.Forms.NBase_GUI.Controls.NProgressBar();
            this.ctrlNPicture_change = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // label_newPassword
            // 
            this.label_newPassword.AutoSize = true;
            this.label_newPassword.Location = new System.Drawing.Point(12, 41);
            this.label_newPassword.Name = "label_newPassword";
            this.label_newPassword.Size = new System.Drawing.Size(81, 13);
            this.label_newPassword.TabIndex = 0;
            this.label_newPassword.Text = "New password:";
            // 
            // label_confirmPassword
            // 
            this.label_confirmPassword.AutoSize = true;
            this.label_confirmPassword.Location = new System.Drawing.Point(12, 70);
            this.label_confirmPassword.Name = "label_confirmPassword";
            this.label_confirmPassword.Size = new System.Drawing.Size(97, 13);
            this.label_confirmPassword.TabIndex = 1;
            this.label_confirmPassword.Text = "Confirm password:";
            // 
            // textBox_newPassword
            // 
            this.textBox_newPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_newPassword.Location = new System.Drawing.Point(132, 39);
            this.textBox_newPassword.MaxLength = 128;
            this.textBox_newPassword.Name = "textBox_newPassword";
            this.textBox_newPassword.Size = new System.Drawing.Size(242, 21);
            this.textBox_newPassword.TabIndex = 2;
            this.textBox_newPassword.UseSystemPasswordChar = true;
            this.textBox_newPassword.TextChanged += new System.EventHandler(this.textBox_newPassword_TextChanged);
            // 
            // textBox_confirm
            // 
            this.textBox_confirm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_confirm.Location = new System.Drawing.Point(132, 66);
            this.textBox_confirm.MaxLength = 128;
            this.textBox_confirm.Name = "textBox_confirm";
            this.textBox_confirm.Size = new System.Drawing.Size(242, 21);
            this.textBox_confirm.TabIndex = 3;
            this.textBox_confirm.UseSystemPasswordChar = true;
            this.textBox_confirm.TextChanged += new System.EventHandler(this.textBox_newPassword_TextChanged);
            // 
            // label_confirmOk
            // 
            this.label_confirmOk.AutoSize = true;
            this.label_confirmOk.Location = new System.Drawing.Point(129, 94);
            this.label_confirmOk.Name = "label_confirmOk";
            this.label_confirmOk.Size = new System.Drawing.Size(62, 13);
            this.label_confirmOk.TabIndex = 13;
            this.label_confirmOk.Text = "Confirm ok.";
            this.label_confirmOk.Visible = false;
            // 
            // label_ConfirmWrong
            // 
            this.label_ConfirmWrong.AutoSize = true;
            this.label_ConfirmWrong.Font = new Font(
                    "Tahoma",  // FontFamaly
                    8.25f,    // Font Size
                    FontStyle.Bold,    // FontStyle
                    GraphicsUnit.Point,    // GraphicsUnit
                    Convert.ToByte(238)); // GDI+ CharSet
            this.label_ConfirmWrong.ForeColor = System.Drawing.Color.Red;
            this.label_ConfirmWrong.Location = new System.Drawing.Point(129, 94);
            this.label_ConfirmWrong.Name = "label_ConfirmWrong";
            this.label_ConfirmWrong.Size = new System.Drawing.Size(92, 13);
            this.label_ConfirmWrong.TabIndex = 14;
            this.label_ConfirmWrong.Text = "Confirm wrong.";
            this.label_ConfirmWrong.Visible = false;
            // 
            // label_PasswordStreng
            // 
            this.label_PasswordStreng.AutoSize = true;
            this.label_PasswordStreng.Location = new System.Drawing.Point(13, 132);
            this.label_PasswordStreng.Name = "label_PasswordStreng";
            this.label_PasswordStreng.Size = new System.Drawing.Size(91, 13);
            this.label_PasswordStreng.TabIndex = 15;
            this.label_PasswordStreng.Text = "Password streng:";
            this.label_PasswordStreng.Visible = false;
            // 
            // label_PasswordStrengValue
            // 
            this.label_PasswordStrengValue.AutoSize = true;
            this.label_PasswordStrengValue.Location = new System.Drawing.Point(110, 132);
            this.label_PasswordStrengValue.Name = "label_PasswordStrengValue";
            this.label_PasswordStrengValue.Size = new System.Drawing.Size(26, 13);
            this.label_PasswordStrengValue.TabIndex = 16;
            this.label_PasswordStrengValue.Text = "Low";
            // 
            // textBox_currentPassword
            // 
            this.textBox_currentPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_currentPassword.Location = new System.Drawing.Point(132, 12);
            this.textBox_currentPassword.MaxLength = 128;
            this.textBox_currentPassword.Name = "textBox_currentPassword";
            this.textBox_currentPassword.Size = new System.Drawing.Size(242, 21);
            this.textBox_currentPassword.TabIndex = 1;
            this.textBox_currentPassword.UseSystemPasswordChar = true;
            this.textBox_currentPassword.TextChanged += new System.EventHandler(this.textBox_currentPassword_TextChanged);
            this.textBox_currentPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_currentPassword_KeyDown);
            // 
            // label_currentPassword
            // 
            this.label_currentPassword.AutoSize = true;
            this.label_currentPassword.Location = new System.Drawing.Point(12, 15);
            this.label_currentPassword.Name = "label_currentPassword";
            this.label_currentPassword.Size = new System.Drawing.Size(97, 13);
            this.label_currentPassword.TabIndex = 17;
            this.label_currentPassword.Text = "Current password:";
            // 
            // label_oldPasswordError
            // 
            this.label_oldPasswordError.AutoSize = true;
            this.label_oldPasswordError.Font = new Font(
                    "Tahoma",  // FontFamaly
                    8.25f,    // Font Size
                    FontStyle.Bold,    // FontStyle
                    GraphicsUnit.Point,    // GraphicsUnit
                    Convert.ToByte(238)); // GDI+ CharSet
            this.label_oldPasswordError.ForeColor = System.Drawing.Color.Red;
            this.label_oldPasswordError.Location = new System.Drawing.Point(380, 15);
            this.label_oldPasswordError.Name = "label_oldPasswordError";
            this.label_oldPasswordError.Size = new System.Drawing.Size(35, 13);
            this.label_oldPasswordError.TabIndex = 19;
            this.label_oldPasswordError.Text = "Error";
            this.label_oldPasswordError.Visible = false;
            // 
            // label_currentPasswordOK
            // 
            this.label_currentPasswordOK.AutoSize = true;
            this.label_currentPasswordOK.Font = new Font(
                    "Tahoma",  // FontFamaly
                    8.25f,    // Font Size
                    FontStyle.Regular,    // FontStyle
                    GraphicsUnit.Point,    // GraphicsUnit
                    Convert.ToByte(238)); // GDI+ CharSet
            this.label_currentPasswordOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_currentPasswordOK.Location = new System.Drawing.Point(380, 15);
            this.label_currentPasswordOK.Name = "label_currentPasswordOK";
            this.label_currentPasswordOK.Size = new System.Drawing.Size(20, 13);
            this.label_currentPasswordOK.TabIndex = 20;
            this.label_currentPasswordOK.Text = "Ok";
            this.label_currentPasswordOK.Visible = false;
            // 
            // nProgressBar1
            // 
            this.nProgressBar1.Angle = 90F;
            this.nProgressBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.nProgressBar1.BorderColor = System.Drawing.Color.Black;
            this.nProgressBar1.Color1 = System.Drawing.Color.DarkOrange;
            this.nProgressBar1.Color2 = System.Drawing.Color.Black;
            this.nProgressBar1.Location = new System.Drawing.Point(12, 119);
            this.nProgressBar1.Name = "nProgressBar1";
            this.nProgressBar1.Rec = new System.Drawing.Rectangle(0, 0, 1, 10);
            this.nProgressBar1.Size = new System.Drawing.Size(360, 10);
            this.nProgressBar1.TabIndex = 12;
            this.nProgressBar1.Value = 0;
            // 
            // ctrlNPicture_change
            // 
            this.ctrlNPicture_change.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_change.HideText = false;
            this.ctrlNPicture_change.Location = new System.Drawing.Point(300, 144);
            this.ctrlNPicture_change.Name = "ctrlNPicture_change";
            this.ctrlNPicture_change.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_change.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.MouseCheck;
            this.ctrlNPicture_change.TabIndex = 11;
            this.ctrlNPicture_change.Text = "Ok";
            this.ctrlNPicture_change.ToolTipString = "";
            this.ctrlNPicture_change.Visible = false;
            this.ctrlNPicture_change.Click += new System.EventHandler(this.ctrlNPicture_change_Click);
            // 
            // ChangePassword
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(415, 174);
            this.Controls.Add(this.label_currentPasswordOK);
            this.Controls.Add(this.label_oldPasswordError);
            this.Controls.Add(this.textBox_currentPassword);
            this.Controls.Add(this.label_currentPassword);
            this.Controls.Add(this.label_PasswordStrengValue);
            this.Controls.Add(this.label_PasswordStreng);
            this.Controls.Add(this.label_ConfirmWrong);
            this.Controls.Add(this.label_confirmOk);
            this.Controls.Add(this.nProgressBar1);
            this.Controls.Add(this.ctrlNPicture_change);
            this.Controls.Add(this.textBox_confirm);
            this.Controls.Add(this.textBox_newPassword);
            this.Controls.Add(this.label_confirmPassword);
            this.Controls.Add(this.label_newPassword);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
