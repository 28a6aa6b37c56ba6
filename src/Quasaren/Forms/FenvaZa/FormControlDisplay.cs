using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;

namespace Quasaren.Forms.FenvaZa
{
    /// <summary>
    /// A window that shows one control above a row of buttons. OK saves the control first when
    /// it can save (<see cref="ISave"/>), then closes with DialogResult.OK; the other buttons
    /// close with their own result.
    /// </summary>
    public class FormControlDisplay : Form
    {
        [Flags]
        public enum Buttons
        {
            None = 0,
            Ok = 1,
            OK = Ok,
            Cancel = 2,
            OkCancel = Ok | Cancel,
            Close = 4,
            CloseAll = 8
        }

        private readonly Control control;
        private readonly FlowLayoutPanel panelButtons;

        public FormControlDisplay(Control control)
            : this(control, Buttons.None)
        {
        }

        public FormControlDisplay(Control control, string caption, Buttons buttons)
            : this(control, buttons)
        {
            Text = caption;
        }

        public FormControlDisplay(Control control, Buttons buttons)
        {
            this.control = control;

            panelButtons = new FlowLayoutPanel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.AutoSize = true;
            panelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelButtons.Padding = new Padding(3);

            // Right to left: the last button added stands leftmost.
            AddButton(buttons, Buttons.CloseAll, "Close all", DialogResult.Abort);
            AddButton(buttons, Buttons.Close, StaticTexts.text_Close ?? "Close", DialogResult.Cancel);
            AddButton(buttons, Buttons.Cancel, StaticTexts.text_Cancel ?? "Cancel", DialogResult.Cancel);
            AddButton(buttons, Buttons.Ok, StaticTexts.text_OK ?? "OK", DialogResult.OK);

            SuspendLayout();
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            if (control != null)
            {
                ClientSize = new Size(control.Width, control.Height + (panelButtons.Controls.Count > 0 ? 34 : 0));
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
            }
            if (panelButtons.Controls.Count > 0)
                Controls.Add(panelButtons);
            ResumeLayout(true);
        }

        /// <summary>
        /// The control shown in the window.
        /// </summary>
        public Control Control
        {
            get { return control; }
        }

        private void AddButton(Buttons buttons, Buttons button, string text, DialogResult result)
        {
            if ((buttons & button) != button)
                return;
            Button b = new Button();
            b.Text = text;
            b.Tag = button;
            b.AutoSize = true;
            b.Click += (s, e) => PressButton(button);
            panelButtons.Controls.Add(b);
            if (button == Buttons.Ok)
                AcceptButton = b;
            else if (result == DialogResult.Cancel && CancelButton == null)
                CancelButton = b;
        }

        /// <summary>
        /// Does what a click on the button does.
        /// </summary>
        public void PressButton(Buttons button)
        {
            switch (button)
            {
                case Buttons.Ok:
                    ISave save = control as ISave;
                    if (save != null)
                        save.Save();
                    DialogResult = DialogResult.OK;
                    break;
                case Buttons.CloseAll:
                    DialogResult = DialogResult.Abort;
                    break;
                default:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
            // A window shown without ShowDialog does not close on DialogResult.
            if (!Modal)
                Close();
        }

        /// <summary>
        /// Disables the buttons, for example while the window is closing.
        /// </summary>
        protected void LockButtons()
        {
            foreach (Control button in panelButtons.Controls)
                button.Enabled = false;
        }
    }
}
