using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.FenvaZa
{
    /// <summary>
    /// A folder path field with a browse button; the button opens the folder dialog at the path and
    /// puts the folder chosen into the field.
    /// </summary>
    public class QuasarenBrowse : NBaseControl
    {
        private readonly TextBox textBoxPath;
        private readonly Button buttonBrowse;

        public QuasarenBrowse()
        {
            buttonBrowse = new Button();
            buttonBrowse.Text = "...";
            buttonBrowse.Dock = DockStyle.Right;
            buttonBrowse.Width = 30;
            buttonBrowse.Click += buttonBrowse_Click;

            textBoxPath = new TextBox();
            textBoxPath.Dock = DockStyle.Fill;

            Controls.Add(textBoxPath);
            Controls.Add(buttonBrowse);
        }

        /// <summary>
        /// The folder in the field.
        /// </summary>
        public string Path
        {
            get { return textBoxPath.Text; }
            set { textBoxPath.Text = value; }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (NFolderBrowserDialog dialog = new NFolderBrowserDialog())
            {
                dialog.Description = StaticTexts.text_browse;
                dialog.SelectedPath = Path;
                if (dialog.ShowDialog(this))
                    Path = dialog.SelectedPath;
            }
        }
    }
}
