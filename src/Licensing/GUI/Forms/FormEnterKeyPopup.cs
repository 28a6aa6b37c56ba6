/*
 * Asks the user for one key string. The constructor sets the title and captions. Clicking confirm
 * runs the overridable Valid check: on success it stores the text in Key and closes with
 * DialogResult.OK, and otherwise it shows an error box and leaves the dialog open.
 */
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Licensing.GUI.Forms
{
    public partial class FormEnterKeyPopup : Form
    {
        public FormEnterKeyPopup(string title, string keyLabel, string confirmButton, string validationError)
        {
            InitializeComponent();
            Text = title;
            KeyLabel.Text = keyLabel;
            ConfirmButton.Text = confirmButton;

            StartPosition = FormStartPosition.CenterScreen;

            ConfirmButton.Click += ConfirmButton_Click;
        }

        public string? Key { get; set; }

        private void ConfirmButton_Click(object? sender, EventArgs e)
        {
            if (Valid(KeyTextBox.Text))
            {
                Key = KeyTextBox.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                NMessageBox.ShowF(Quasaren.Common.Root.WindowMain, Quasaren.Common.Static.StaticTexts.text_error);
            }
        }

        public virtual bool Valid(string key)
        {
            // Accepts only text that Guid.TryParse can read, such as 32 hex digits in hyphenated
            // groups; the parsed value itself is discarded.
            var guid = Guid.TryParse(key, out _);
            return guid;
        }
    }
}
