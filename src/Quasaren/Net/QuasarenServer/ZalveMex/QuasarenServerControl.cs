/*
 * A fixed tool window that hosts a fill-docked ServerControl above a bottom-docked OK/Cancel/Save
 * bar. Save calls serverControl1.Save, OK saves and then closes, and Cancel only closes.
 * Construction runs in a set order: the static constructor prepares the caption string, then the
 * instance constructor translates strings, builds the controls, reapplies palette colors,
 * translates the controls and sets the caption last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Net.QuasarenServer.ZalveMex.Controls;
using System.ComponentModel;

namespace Quasaren.Net.QuasarenServer.ZalveMex
{
	public class QuasarenServerControl : Form, ISelectedElement
	{
		public static string text_quasarenServer;
		private ServerControl serverControl1;
		private Quasaren.Forms.NBase_GUI.Controls.OKCanceSave okCanceSave1;
        /// <summary>
        /// Runs once before the first instance, so text_quasarenServer has gone through
        /// TranslateStaticStrings before any constructor reads it.
        /// </summary>
        static QuasarenServerControl()
        {
            text_quasarenServer = "Quasaren server";
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(QuasarenServerControl), "");    
        }

		private System.ComponentModel.IContainer components = null;
	
		public QuasarenServerControl()
		{
			
			// Called before InitializeComponent, so the child control fields are still null at
			// this point.
			Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
			InitializeComponent();

            okCanceSave1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            serverControl1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            serverControl1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;

            BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            Quasaren.Globalizator.Globalizator.TranslateControls(this);
            // Set last so the translated caption replaces the "QuasarenServerControl" text
            // assigned in InitializeComponent.
            Text = text_quasarenServer;
        }

		public void SelectObject(object sender, object obj)
		{
			
		}
        public bool IsDisposedObject
        {
            get
            {
                return base.IsDisposed;
            }
        }

        private void okCanceSave1_SaveClick(object sender, EventArgs e)
        {
            serverControl1.Save();
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            // If Save throws, Close is not reached and the window stays open.
            serverControl1.Save();
            Close();
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            Close();
        }

		#region Component Designer generated code
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// serverControl1 is added before the bottom bar, so the bar docks first and takes 28 of
		/// the 351 client pixels, which leaves 323 for the fill control.
		/// </summary>
		private void InitializeComponent()
		{
			okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
			serverControl1 = new ServerControl();
			SuspendLayout();
			// 
			// okCanceSave1
			// 
			okCanceSave1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
			okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			okCanceSave1.CancelVisable = true;
			okCanceSave1.Dock = DockStyle.Bottom;
			okCanceSave1.Location = new Point(0, 323);
			okCanceSave1.MinimumSize = new Size(216, 28);
			okCanceSave1.Name = "okCanceSave1";
			okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			okCanceSave1.OkVisable = true;
			okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			okCanceSave1.SaveVisable = true;
			okCanceSave1.ShowLineOnTheTop = false;
			okCanceSave1.Size = new Size(334, 28);
			okCanceSave1.TabIndex = 1;
			okCanceSave1.SaveClick += okCanceSave1_SaveClick;
			okCanceSave1.CancelClick += okCanceSave1_CancelClick;
			okCanceSave1.OkClick += okCanceSave1_OkClick;
			// 
			// serverControl1
			// 
			serverControl1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
			serverControl1.Dock = DockStyle.Fill;
			serverControl1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
			serverControl1.Location = new Point(0, 0);
			serverControl1.Name = "serverControl1";
			serverControl1.Node = null;
			serverControl1.Size = new Size(334, 323);
			serverControl1.TabIndex = 0;
			// 
			// QuasarenServerControl
			// 
			BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
			ClientSize = new Size(334, 351);
			Controls.Add(serverControl1);
			Controls.Add(okCanceSave1);
			ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "QuasarenServerControl";
			Text = "QuasarenServerControl";
			ResumeLayout(false);
		}
		#endregion
	}
}
