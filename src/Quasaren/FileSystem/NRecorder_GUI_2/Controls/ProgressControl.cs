using System.Windows.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Controls
{
    /// <summary>
    /// Progress strip of the recorder dialogs: a bar for 0..100, a line of text and a state label.
    /// </summary>
    public class ProgressControl : UserControl
    {
        private readonly ProgressBar progressBar;
        private readonly Label labelText;
        private readonly Label labelState;

        public ProgressControl()
        {
            labelState = new Label { Dock = DockStyle.Right, AutoSize = true, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            labelText = new Label { Dock = DockStyle.Top, Height = 18 };
            progressBar = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = 100 };
            Controls.Add(progressBar);
            Controls.Add(labelState);
            Controls.Add(labelText);
        }

        /// <summary>
        /// Values outside 0..100 are held at the nearer end.
        /// </summary>
        public int ProgressValue
        {
            get { return progressBar.Value; }
            set { SafeInvoke(() => progressBar.Value = value < 0 ? 0 : value > 100 ? 100 : value); }
        }

        public string ProgressState
        {
            get { return labelState.Text; }
            set { SafeInvoke(() => labelState.Text = value); }
        }

        public void SetText(string text)
        {
            SafeInvoke(() => labelText.Text = text);
        }

        /// <summary>
        /// The recorder reports progress from its worker thread.
        /// </summary>
        private void SafeInvoke(MethodInvoker action)
        {
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
