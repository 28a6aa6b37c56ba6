/*
 * User control that asks for an authorization code in a masked text box of at most 128 characters,
 * shows a caption the host can change, and lets Enter confirm the host form.
 */
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls
{
    public partial class ConfirmIdentity : UserControl
    {
        public ConfirmIdentity()
        {
            InitializeComponent();
        }

        public string AuthorizationCode => textBox_newPassword.Text;
        public string PasswordInfo { get => label_Code.Text; set => label_Code.Text = value; }

        /// <summary>
        /// Enter presses Ok only when the parent form is a FormControlDisplay; with any other
        /// parent the key is ignored.
        /// </summary>
        private void textBox_newPassword_KeyDown(object sender, KeyEventArgs e)
        {
            //--- Szybkie klikniecie ---
            if (e.KeyCode == Keys.Enter)
                (ParentForm as FormControlDisplay)?.PressButton(FormControlDisplay.Buttons.Ok);

        }
    }//public partial class ConfirmIdentity : UserControl
}//namespace Quasaren.Forms.FenvaZa.Controls
