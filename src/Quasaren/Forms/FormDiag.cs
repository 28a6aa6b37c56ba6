using System;
using System.Drawing;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Common.Enums;

using static Quasaren.Common.Root;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms
{
	/// <summary>
	/// Dialog form for viewing device diagnostic
	/// </summary>
	public class FormDiag : WeifenLuo.WinFormsUI.Docking.DockContent, Quasaren.Common.Interfaces.ISelectedElement
	{

		/// <summary>
		/// Diagnostic control, show diagnostic info
		/// </summary>
		private Quasaren.Forms.Controls.CtrlDiag ctrlQuasarenDiag1;
		/// <summary>
		/// Collector container 
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
			/// <summary>
		/// Default constructor
		/// </summary>
		public FormDiag()
		{
			// Initialize compoonent
			InitializeComponent();

			// Setting colors
			ctrlQuasarenDiag1.BackColor = BasePalette.Graphite;
			// These colors repeat the designer values, so a change in one place is overridden by
			// the other.
			ctrlQuasarenDiag1.ForeColor = BasePalette.Gainsboro;

			// Start is called once per form instance; OnClosed pairs it with Stop.
			ctrlQuasarenDiag1.Start();
		}

		/// <summary>
		/// Does when form was closing
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnClosed(System.EventArgs e)
		{		
			// A failure in CleanUp is swallowed on purpose, so that Stop and the base close still
			// run.
			try
			{
				ctrlQuasarenDiag1.CleanUp();
			}
			catch
			{}
			// Stop runs after CleanUp and before the base close, while the control is still alive.
			ctrlQuasarenDiag1.Stop();
			base.OnClosed(e);
		}

		/// <summary>
		/// Return diagnostic control
		/// </summary>
		public Quasaren.Forms.Controls.CtrlDiag DiagControl
		{
			get
			{
				// Callers get the live control, so anything they change shows in this form.
				return ctrlQuasarenDiag1; 
			}
		}

		// Select aplly object
		public void SelectObject(object sender, object obj)
		{
		}


		/// <summary>
		/// Return true if form is disposed
		/// </summary>
		public bool IsDisposedObject
		{
		  // Lets holders of ISelectedElement tell that the window is gone without catching
		  // ObjectDisposedException.
		  get{ return this.IsDisposed ;}
		}

		/// <summary>
		/// Clean resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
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
            this.ctrlQuasarenDiag1 = new Quasaren.Forms.Controls.CtrlDiag();
            this.SuspendLayout();
            // 
            // ctrlQuasarenDiag1
            // 
            this.ctrlQuasarenDiag1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ctrlQuasarenDiag1.DiagItem = null;
            this.ctrlQuasarenDiag1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlQuasarenDiag1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.ctrlQuasarenDiag1.Location = new System.Drawing.Point(0, 0);
            this.ctrlQuasarenDiag1.Name = "ctrlQuasarenDiag1";
            this.ctrlQuasarenDiag1.Size = new System.Drawing.Size(557, 417);
            this.ctrlQuasarenDiag1.TabIndex = 0;
            // 
            // FormDiag
            // 
            this.ClientSize = new System.Drawing.Size(557, 417);
            this.Controls.Add(this.ctrlQuasarenDiag1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FormDiag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TabText = "Diagnostic";
            this.Text = "Diagnostic";
            this.ResumeLayout(false);

		}

	}
}
