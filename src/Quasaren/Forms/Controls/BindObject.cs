using System;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Data that several CtrlBindingTest controls bind to: a change of Text made through one of
    /// them raises TextChanged, which the other bindings listen to, so they show it.
    /// </summary>
    public class BindObject
    {
        private string text = "";

        public event EventHandler TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                if (text == value)
                    return;
                text = value;
                if (TextChanged != null)
                    TextChanged(this, EventArgs.Empty);
            }
        }
    }
}
