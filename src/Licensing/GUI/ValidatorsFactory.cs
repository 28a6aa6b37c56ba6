/*
 * Supplies Validating handlers for text boxes that share one ErrorProvider. Each handler sets
 * e.Cancel to keep focus on a bad field, and it sets or clears that field's message. The sender
 * must be a TextBox. EqualityValidator takes an extra argument, so it needs a wrapper to fit the
 * event signature.
 */
using Quasaren.Common.Static;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Mail;
using System.Windows.Forms;

namespace Licensing.GUI
{
    internal class ValidatorsFactory
    {
        private readonly ErrorProvider _errorProvider;

        internal ValidatorsFactory(ErrorProvider errorProvider)
        {
            _errorProvider = errorProvider;
        }

        internal void EmptyBoxValidator(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            // A hidden box passes even when blank; text of only whitespace counts as empty.
            if (string.IsNullOrWhiteSpace(textBox.Text) && textBox.Visible)
            {
                e.Cancel = true;
                _errorProvider.SetError(textBox, StaticTexts.text_licenses_FieldCantBeEmpty);
                Trace.WriteLine(textBox.Name);
            }
            else
            {
                e.Cancel = false;
                _errorProvider.SetError(textBox, "");
            }
        }

        internal void EqualityValidator(object sender, CancelEventArgs e, TextBox compareToTextBox)
        {
            var textBox = sender as TextBox;
            // Only a mismatch against a non-blank comparison box fails; when the other box is
            // empty, any text passes.
            if (textBox.Text != compareToTextBox.Text && !string.IsNullOrWhiteSpace(compareToTextBox.Text))
            {
                e.Cancel = true;
                _errorProvider.SetError(textBox, StaticTexts.text_licenses_EmailIsDifferent);
            }
            else
            {
                e.Cancel = false;
                _errorProvider.SetError(textBox, "");
            }
        }

        internal void EmailValidator(object sender, CancelEventArgs e)
        {
            var textBox = sender as TextBox;
            // Empty text skips the check and leaves e.Cancel and any earlier error untouched.
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                var error = "";
                try
                {
                    MailAddress m = new MailAddress(textBox.Text);

                    // MailAddress also parses a display name followed by an address in angle
                    // brackets, and its Address holds only the bracketed part; requiring equality
                    // means only a bare address passes.
                    if (m.Address != textBox.Text)
                    {
                        error = StaticTexts.text_licenses_InvalidFormat;
                    }
                }
                catch
                {
                    // Any exception from the MailAddress constructor is reported as the same
                    // format error.
                    error = StaticTexts.text_licenses_InvalidFormat;
                }

                if (!string.IsNullOrWhiteSpace(error))
                {
                    e.Cancel = true;
                    _errorProvider.SetError(textBox, error);
                }
                else
                {
                    e.Cancel = false;
                    _errorProvider.SetError(textBox, "");
                }
            }
        }
    }
}
