/*
 * Combo box that, unless its drop-down style is Simple, blocks typed keys so only the keys listed
 * in OnKeyDown reach normal handling; the other overrides just pass events on.
 */
using System;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// GUI-object from Calsavex.BaseGUI. ComboBox.
    /// </summary>
    public class NComboBox : ComboBox
    {
        public NComboBox()
        {}


        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        protected override void OnSelectedItemChanged(EventArgs e)
        {
            base.OnSelectedItemChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.DropDownStyle != ComboBoxStyle.Simple)
                if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Tab &&
                    e.KeyCode != Keys.Alt &&
                    e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Escape
                )
                {
                    // Suppressing also drops the KeyPress, so no character enters the text, and
                    // returning skips base.OnKeyDown, so KeyDown subscribers never see this key.
                    e.SuppressKeyPress = true;
                    return;
                }

            base.OnKeyDown(e);
        }
        
    }
}
