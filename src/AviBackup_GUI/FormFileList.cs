/*
 * Shows a read-only multiline list of exported files. Assign the list through FileList before the
 * window loads. The Load handler then writes a count line, a header, one line per path and a
 * closing rule.
 */
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AviBackup_GUI
{
    public class FormFileList : Form
    {
        private NTextBox textBox1;
        /// <summary>
        /// Starts empty rather than null, so a form shown without an assigned list prints a zero
        /// count. Assigning null suppresses all output.
        /// </summary>
        private List<string> fileList = new List<string>();

        private System.ComponentModel.IContainer components = null;

        public FormFileList()
        {
            InitializeComponent();
        }

        public List<string> FileList
        {
            get
            {
                return fileList;
            }
            set
            {
                fileList = value;
            }
        }

        private void FormFileList_Load(object sender, System.EventArgs e)
        {
            if ( fileList != null )
            {
                textBox1.Text += StaticTexts.text_exportedFilesCount + ": " + fileList.Count.ToString() + System.Environment.NewLine;
                textBox1.Text += "*************  New export  ***************" + System.Environment.NewLine;
                foreach (string f in fileList)
                {
                    textBox1.Text += f + System.Environment.NewLine;
                }
                textBox1.Text += "****************************" + System.Environment.NewLine;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            textBox1 = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Dock = DockStyle.Fill;
            textBox1.Location = new System.Drawing.Point(0, 0);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new System.Drawing.Size(534, 405);
            textBox1.TabIndex = 0;
            // 
            // FormFileList
            // 
            ClientSize = new System.Drawing.Size(534, 405);
            Controls.Add(textBox1);
            Name = "FormFileList";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "File List";
            Load += new System.EventHandler(FormFileList_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
