/*
 * A dockable window titled "Clients" with no child controls: InitializeComponent only sets its
 * size, tab text and an icon read from the form's resources. Closing it destroys the window rather
 * than hiding it, because HideOnClose is false.
 */
using Quasaren.Globalizator;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Common.Base.Accounts;

namespace Quasaren.Forms
{
	/// <summary>
	/// Viewing client status
	/// </summary>
	public class FormClients : WeifenLuo.WinFormsUI.Docking.DockContent
	{

		/// <summary>
		/// Collector container 
		/// </summary>
		System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor with initialize controls
		/// </summary>
		public FormClients()
		{
			//
			// Initializing controls
			//
			InitializeComponent();
		}


		/// <summary>
		/// Cleaning resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose (disposing is true, not the
			// finalizer) and only if it was created; InitializeComponent in this class never
			// assigns it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base call runs in every case so the DockContent releases its own window
			// resources.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize controls (VS Generated)
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
			  new System.ComponentModel.ComponentResourceManager(typeof(FormClients));
			this.SuspendLayout();
			this.ClientSize = new System.Drawing.Size(631, 545);
			this.HideOnClose = false;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormClients";
			this.TabText = "Clients";
			this.Text = "Clients";
			this.ResumeLayout(false);

		}
	}
}
