/*
 * Hosts a grant list control that fills a dockable window, with a standard button placed over it.
 * InitializeComponent wires the Shown and button Click events to this class's handlers and creates
 * the components container.
 */
using System;
using Quasaren.Common.Base.Accounts;
using System.Windows.Forms;

namespace Quasaren.Forms
{
	/// <summary>
	/// Viewing grand form
	/// </summary>
	public class FormGrants : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		/// <summary>
		/// Control for viewing grants
		/// </summary>
		private Quasaren.Forms.Controls.CtrlGrantList ctrlGrantList1;
		/// <summary>
		/// It is added to Controls before the list, so it sits above the list in z-order and stays
		/// visible over it.
		/// </summary>
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// Collector container 
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public FormGrants()
		{
			//
			// Initialize controls
			//
			InitializeComponent();

		
		}

		/// <summary>
		/// Wired to Shown, which a form raises only the first time it is displayed.
		/// </summary>
		private void FormGrants_Shown(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Wired to button1's Click in InitializeComponent.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Clean resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Unlike the other forms, InitializeComponent here creates a Container, so components
			// is non-null and is disposed along with the form.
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
            this.components = new System.ComponentModel.Container();
            this.ctrlGrantList1 = new Quasaren.Forms.Controls.CtrlGrantList();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ctrlGrantList1
            // 
            this.ctrlGrantList1.AllowDrop = true;
            this.ctrlGrantList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlGrantList1.Location = new System.Drawing.Point(0, 0);
            this.ctrlGrantList1.Name = "ctrlGrantList1";
            this.ctrlGrantList1.SelectedObject = null;
            this.ctrlGrantList1.Size = new System.Drawing.Size(560, 492);
            this.ctrlGrantList1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(143, 167);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 42);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormGrants
            // 
            this.ClientSize = new System.Drawing.Size(560, 492);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ctrlGrantList1);
            this.Name = "FormGrants";
            this.TabText = "FormGrants";
            this.Text = "FormGrants";
            this.Shown += new System.EventHandler(this.FormGrants_Shown);
            this.ResumeLayout(false);
        }
	}
}
