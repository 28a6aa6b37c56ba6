/*
 * Shows the file paths passed in through FileList as a read-only multiline text window. The caller
 * sets FileList before the form is shown. The Load handler, attached in InitializeComponent, then
 * writes a block into the box: a count line, a marker line, one path per line, and a closing line.
 */
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Globalizator;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
namespace RecordBackup_GUI
{
    public class FormFileList : Form
    {
        private System.ComponentModel.IContainer components;
        private NTextBox textBox1;

        private List<string> fileList = new List<string>();
        public FormFileList()
        {
            InitializeComponent();
        }
        public int ExportedFilesCount { get; set; }

        public List<string> FileList
        {
            get { return fileList; }
            set { fileList = value; }
        }
        private void FormFileList_Load(object sender, EventArgs e)
        {
            // If FileList is set to null, the listing is skipped and the box stays empty. An empty
            // list still writes the count line, showing 0, and both marker lines.
            if (fileList != null)
            {
                // Text is appended with += rather than replaced, so anything already in the box
                // stays above this block.
                textBox1.Text += StaticTexts.text_exportedFilesCount + ": " + fileList.Count.ToString() + Environment.NewLine;
                textBox1.Text += "*************  New export  ***************" + Environment.NewLine;
                foreach (var fileName in fileList)
                {
                    textBox1.Text += fileName + Environment.NewLine;
                }
                textBox1.Text += "****************************" + Environment.NewLine;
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
            this.textBox1 = new NTextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(534, 405);
            this.textBox1.TabIndex = 0;
            // 
            // FormFileList
            // 
            this.ClientSize = new System.Drawing.Size(534, 405);
            this.Controls.Add(this.textBox1);
            this.Name = "FormFileList";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File List";
            this.Load += new System.EventHandler(this.FormFileList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
