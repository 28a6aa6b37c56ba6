/*
 * A dockable "Command window" whose whole area is a RichTextBox in inverted system colors, used as
 * a log through ITextInput.AddText. AddText may be called from any thread. Off the UI thread it
 * re-posts itself with BeginInvoke and returns at once, so the text is appended later on the UI
 * thread and the caller never waits.
 */
using System;
using Quasaren.Common.Interfaces;
using System.Windows.Forms;
using System.Drawing;

namespace Quasaren.Forms
{
	/// <summary>
	/// Command window
	/// </summary>
	public class FormCommand : WeifenLuo.WinFormsUI.Docking.DockContent, Quasaren.Common.Interfaces.ITextInput
	{
		/// <summary>
		/// Output text object
		/// </summary>
		private delegate void AddTextDelegate(string text);

		/// <summary>
		/// Output window
		/// </summary>
		private RichTextBox richTextBox1;

		/// <summary>
		/// Collector container 
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor with initialize controls
		/// </summary>
		public FormCommand()
		{
			//
			// Initializing controls
			//
			InitializeComponent();
			// Removes the designer's "Example text", so the log starts empty.
			richTextBox1.Clear();
		}

		/// <summary>
		/// Add text to log window
		/// </summary>
		/// <param name="text">Output text</param>
		public void AddText(string text)
		{
			// InvokeRequired is true when the caller is not the thread that created the box.
			// BeginInvoke then queues this same method with the text, and on that second pass the
			// test is false. Each call ends up adding exactly one line ending in
			// Environment.NewLine.
			if (richTextBox1.InvokeRequired)
				richTextBox1.BeginInvoke(new AddTextDelegate(AddText), new object[] { text });
			else
				richTextBox1.AppendText(text + Environment.NewLine);
		}

		/// <summary>
		/// Cleaning resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// As in the other forms, components is disposed only on an explicit Dispose, and the
			// base class is always cleaned up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	


		/// <summary>
		/// Initialize controls (VS Generated)
		/// </summary>
		private void InitializeComponent()
		{
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.WindowText;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.ForeColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(380, 226);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "Example text";
            // 
            // FormCommand
            // 
            this.ClientSize = new System.Drawing.Size(380, 226);
            this.Controls.Add(this.richTextBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HideOnClose = false;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormCommand";
            this.TabText = "Command window";
            this.Text = "Command window";
            this.ResumeLayout(false);
		}
	}
}
