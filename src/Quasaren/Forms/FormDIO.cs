using System.Drawing;
using System.Windows.Forms;

using Quasaren.Common.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;

using Quasaren.Globalizator;
using Quasaren.Common;

namespace Quasaren.Forms
{
	/// <summary>
	/// Digital input/ouput controller
	/// </summary>
	public class FormDIO : WeifenLuo.WinFormsUI.Docking.DockContent, Quasaren.Common.Interfaces.ISetTexts, Quasaren.Common.Interfaces.ISelectedElement
	{

		/// <summary>
		/// Control for viewing input/output state
		/// </summary>
		private Quasaren.Forms.Controls.CtrlDigitalIO ctrlIO;

		/// <summary>
		/// The field is translated by TranslateStrings before InitializeComponent, and SetTexts
		/// then replaces the designer caption with the translated value.
		/// </summary>
		private string text_digitalIOControl = "Digital I/O control";
		/// <summary>
		/// Collector container 
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor with initialize controls
		/// </summary>
		public FormDIO()
		{
			//
			// Translate strings
			//
			Quasaren.Globalizator.Globalizator.TranslateStrings(this,"");

			//
			// Initialize controls
			//
			InitializeComponent();

			// Must follow InitializeComponent, because the designer sets its own Text, which this
			// call overwrites.
			SetTexts();
		}

		/// <summary>
		/// Device container
		/// </summary>
		public IDevicesContainer Devices
		{
			get{ return ctrlIO.Devices; }
			set
			{
				// The container goes straight to the control; the designer sets it to null, so the
				// control has no devices until a caller assigns one.
				ctrlIO.Devices = value;
			}
		}


		// Set text properties

		public void SetTexts()
		{
			this.Text = text_digitalIOControl;
		}

        /// <summary>
        /// Apply object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="obj"></param>
        public void SelectObject(object sender, object obj)
		{
			// Selection is passed to the control unchanged; this form keeps no selection state of
			// its own.
			ctrlIO.SelectObject(sender, obj);
		}

		/// <summary>
		/// If form was disposed
		/// </summary>
		public bool IsDisposedObject
		{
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
            this.ctrlIO = new Quasaren.Forms.Controls.CtrlDigitalIO();
            this.SuspendLayout();
            // 
            // ctrlIO
            // 
            this.ctrlIO.AllowDrop = true;
            this.ctrlIO.AutoScroll = true;
            this.ctrlIO.Devices = null;
            this.ctrlIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlIO.Location = new System.Drawing.Point(0, 0);
            this.ctrlIO.Name = "ctrlIO";
            this.ctrlIO.Size = new System.Drawing.Size(559, 350);
            this.ctrlIO.TabIndex = 0;
            // 
            // FormDIO
            // 
            this.ClientSize = new System.Drawing.Size(559, 350);
            this.Controls.Add(this.ctrlIO);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FormDIO";
            this.Text = "Digital IO control";
            this.ResumeLayout(false);

		}


	}
}
