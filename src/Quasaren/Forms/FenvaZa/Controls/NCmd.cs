/*
 * Shows a read-only, black-backed log where each call adds one line made of the caller's text in
 * silver and a status tag whose text and colour depend on the WarningsCode. AddText can be called
 * from any thread because it queues the formatting onto the control's UI thread with BeginInvoke,
 * and AddTextInvoke then writes into the rich text box. Progress is a plain stored integer that is
 * kept apart from the log.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa.Controls
{
    public class NCmd : System.Windows.Forms.UserControl,ICmd
	{
        /// <summary>
        /// Its signature matches AddTextInvoke, so BeginInvoke can carry the text and code across
        /// to the UI thread as two boxed arguments.
        /// </summary>
        public delegate void MyDelegateAddText(string text, WarningsCode code);

        private int progress = 0;
        private System.Windows.Forms.RichTextBox richTextBox_cmd;
        private System.ComponentModel.IContainer components = null;

        public NCmd()
		{
			InitializeComponent();
            this.richTextBox_cmd.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
		}

        /// <summary>
        /// BeginInvoke returns at once and runs AddTextInvoke later on the thread that owns the
        /// control's handle, so the handle must already exist; the Parent argument is not passed
        /// on.
        /// </summary>
        public void AddText(string Text, WarningsCode code,object Parent)
        {     
            this.BeginInvoke(new MyDelegateAddText(this.AddTextInvoke),
                   new object[] { Text,code });
        }
        public int Progress
        {
            get
            {
                return progress;
            }
            set
            {
                progress = value;
            }
        }
        /// <summary>
        /// Example: ("Connecting", Error) appends "Connecting" in silver and then " ........ [ !!!
        /// Error ]" in red with a newline. Any exception from the rich text box is swallowed, so
        /// that line is simply lost.
        /// </summary>
        public void AddTextInvoke(string TextLeft, WarningsCode code)
        {
            try
            {
                richTextBox_cmd.SelectionColor = CalsavexPalette.BasePalette.Silver;
                richTextBox_cmd.SelectionAlignment = HorizontalAlignment.Left;
                richTextBox_cmd.AppendText(TextLeft);

                richTextBox_cmd.SelectionAlignment = HorizontalAlignment.Left;
                richTextBox_cmd.SelectionAlignment = HorizontalAlignment.Right;

                switch (code)
                {
                    case WarningsCode.Error:
                        richTextBox_cmd.SelectionColor = System.Drawing.Color.Red;
                        richTextBox_cmd.AppendText(" ........ [ !!! Error ]" + System.Environment.NewLine);
                        break;
                    // Other adds no tag and keeps the silver colour set before the caller's text,
                    // so the line ends with only spaces, tabs and a newline.
                    case WarningsCode.Other:
                        richTextBox_cmd.AppendText("  \t\t " + System.Environment.NewLine);
                        break;
                    case WarningsCode.Success:
                        richTextBox_cmd.SelectionColor = CalsavexPalette.BasePalette.Silver;
                        richTextBox_cmd.AppendText(" ........ [ OK ]" + System.Environment.NewLine);
                        break;
                    case WarningsCode.Warning:
                        richTextBox_cmd.SelectionColor = System.Drawing.Color.Yellow;
                        richTextBox_cmd.AppendText(" ........ [ Warning ]" + System.Environment.NewLine);
                        break;

                }



            }
            catch
            {

            }

        }

		/// <summary>
		/// Designer components are released only on an explicit Dispose (disposing true), never
		/// from the finalizer path.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}




        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox_cmd = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox_cmd
            // 
            this.richTextBox_cmd.AutoWordSelection = true;
            this.richTextBox_cmd.BackColor = System.Drawing.Color.Black;
            this.richTextBox_cmd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_cmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_cmd.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            this.richTextBox_cmd.HideSelection = false;
            this.richTextBox_cmd.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_cmd.MaxLength = 21474;
            this.richTextBox_cmd.Name = "richTextBox_cmd";
            this.richTextBox_cmd.ReadOnly = true;
            this.richTextBox_cmd.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox_cmd.ShowSelectionMargin = true;
            this.richTextBox_cmd.Size = new System.Drawing.Size(677, 372);
            this.richTextBox_cmd.TabIndex = 10;
            this.richTextBox_cmd.Text = "";
            // 
            // NCmd
            // 
            this.Controls.Add(this.richTextBox_cmd);
            this.Name = "NCmd";
            this.Size = new System.Drawing.Size(677, 372);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
