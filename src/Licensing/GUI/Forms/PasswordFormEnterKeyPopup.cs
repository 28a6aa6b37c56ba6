/*
 * Reuses the key popup but accepts any non-empty text, so the entry need not be a GUID.
 */
namespace Licensing.GUI.Forms
{
    public class PasswordFormEnterKeyPopup : FormEnterKeyPopup
    {
        public PasswordFormEnterKeyPopup(string title, string keyLabel, string confirmButton, string validationError) : base(title, keyLabel, confirmButton, validationError)
        {
            
        }

        public override bool Valid(string key)
        {
            return ! string.IsNullOrEmpty(key);
        }
    }
}
