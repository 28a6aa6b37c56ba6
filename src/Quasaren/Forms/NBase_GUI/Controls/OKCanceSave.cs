/*
 * A strip of three picture buttons, Ok, Cancel and Save, each held in its own left-docked panel.
 * Their clicks are re-raised as OkClick, CancelClick and SaveClick. WinForms docks the last-added
 * panel first, so Ok is leftmost, then Cancel, then Save. Hiding a panel lets the remaining ones
 * close up to the left. The Status and visibility properties pass through to the buttons and
 * panels. The constructor applies palette colours and translation only after the designer has
 * built the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Globalizator;

namespace Quasaren.Forms.NBase_GUI.Controls
{
	public class OKCanceSave : System.Windows.Forms.UserControl
	{
		private CtrlNPicture ctrlNPicture_Cancel;
		private CtrlNPicture ctrlNPicture_Ok;
		private CtrlNPicture ctrlNPicture_Save;
		private System.Windows.Forms.Panel panelSave;
		private System.Windows.Forms.Panel panel_Cancel;
		private System.Windows.Forms.Panel panel_ok;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public OKCanceSave()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// These repeat the palette colours the designer code already set, so the runtime look
			// follows the palette.
			ctrlNPicture_Cancel.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_Ok.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_Save.BackColor = CalsavexPalette.BasePalette.DimGray;
			this.BackColor = CalsavexPalette.BasePalette.Transparent;

			// This runs after InitializeComponent, so the captions "Ok", "Cancel" and "Save"
			// already exist to be translated.
			Globalizator.Globalizator.TranslateControls(this);
		}


		/// <summary>
		/// GUI line on top
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (this.showLineOnTheTop == true)
			{
				// Draws a one-pixel black line across the full top edge, at y = 0.
				e.Graphics.DrawLine(System.Drawing.Pens.Black,0,0,this.Width,0);
			}
		}

		#region ShowLineTop
		private bool showLineOnTheTop = false;
		public bool ShowLineOnTheTop
		{
			get { return this.showLineOnTheTop; }
			set { this.showLineOnTheTop = value; }
		}
		#endregion


		#region OkClick
		public event EventHandler OkClick;
		/// <summary>
		/// Public, so callers can raise OkClick themselves. The sender passed on is whatever the
		/// caller gives; on a real click it is the picture control, not this strip.
		/// </summary>
		public void onOkClick(object sender, EventArgs e)
		{
			// With no subscribers, the click is dropped.
			if (null != OkClick) OkClick(sender, e);
		}
		private void ctrlNPicture_Ok_Click(object sender, System.EventArgs e)
		{
			onOkClick(sender, e);
		}
		/// <summary>
		/// Hides or shows the whole 72 px panel, not just the button, so the next panel shifts left
		/// into the freed space.
		/// </summary>
		public bool OkVisable 
		{
			get { return this.panel_ok.Visible; }
			set 
			{ 
				if (this.panel_ok.Visible != value)
				{
					this.panel_ok.Visible = value;
				}
			}
		}

		/// <summary>
		/// Passes straight through to the Ok button's own state.
		/// </summary>
		public CtrlNPicture.ctrlState OkStatus
		{
			set { this.ctrlNPicture_Ok.Status = value; }
			get { return this.ctrlNPicture_Ok.Status; }
		}
		#endregion

		#region CancelClick
		public event EventHandler CancelClick;
		public void onCancelClick(object sender, EventArgs e)
		{
			// With no subscribers, the click is dropped.
			if (null != CancelClick) CancelClick(sender, e);
		}
		private void ctrlNPicture_Cancel_Click(object sender, System.EventArgs e)
		{
			onCancelClick(sender, e);
		}
		/// <summary>
		/// Hides the Cancel panel, so Save moves into its slot.
		/// </summary>
		public bool CancelVisable 
		{
			get { return this.panel_Cancel.Visible; }
			set 
			{
				if (this.panel_Cancel.Visible != value)
				{
					this.panel_Cancel.Visible = value;
				}
			}
		}

		public CtrlNPicture.ctrlState CancelStatus
		{
			set { this.ctrlNPicture_Cancel.Status = value; }
			get { return this.ctrlNPicture_Cancel.Status; }
		}
		#endregion

		#region SaveClick
		public event EventHandler SaveClick;
		/// <summary>
		/// Public, so callers can raise SaveClick without a click.
		/// </summary>
		public void onSaveClick(object sender, EventArgs e)
		{
			if (null != SaveClick) SaveClick(sender, e);
		}
		private void ctrlNPicture_Save_Click(object sender, System.EventArgs e)
		{
			onSaveClick(sender, e);
		}
		/// <summary>
		/// Save is the rightmost panel, so hiding it leaves the others where they are.
		/// </summary>
		public bool SaveVisable 
		{
			get { return this.panelSave.Visible; }
			set 
			{
				if (this.panelSave.Visible != value)
				{
					this.panelSave.Visible = value;
				}
			}
		}

		public CtrlNPicture.ctrlState SaveStatus
		{
			set { this.ctrlNPicture_Save.Status = value; }
			get { return this.ctrlNPicture_Save.Status; }
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base cleanup runs for both the disposing and the finalizer path.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctrlNPicture_Cancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.ctrlNPicture_Ok = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.ctrlNPicture_Save = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.panelSave = new System.Windows.Forms.Panel();
			this.panel_Cancel = new System.Windows.Forms.Panel();
			this.panel_ok = new System.Windows.Forms.Panel();
			this.panelSave.SuspendLayout();
			this.panel_Cancel.SuspendLayout();
			this.panel_ok.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctrlNPicture_Cancel
			// 
			this.ctrlNPicture_Cancel.BackColor = CalsavexPalette.BasePalette.DimGray;
			this.ctrlNPicture_Cancel.Location = new System.Drawing.Point(4, 3);
			this.ctrlNPicture_Cancel.Name = "ctrlNPicture_Cancel";
			this.ctrlNPicture_Cancel.Size = new System.Drawing.Size(65, 22);
			this.ctrlNPicture_Cancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
			this.ctrlNPicture_Cancel.TabIndex = 103;
			this.ctrlNPicture_Cancel.Text = "Cancel";
			this.ctrlNPicture_Cancel.ToolTipString = "";
			this.ctrlNPicture_Cancel.Click += new System.EventHandler(this.ctrlNPicture_Cancel_Click);
			// 
			// ctrlNPicture_Ok
			// 
			this.ctrlNPicture_Ok.BackColor = CalsavexPalette.BasePalette.DimGray;
			this.ctrlNPicture_Ok.Location = new System.Drawing.Point(3, 3);
			this.ctrlNPicture_Ok.Name = "ctrlNPicture_Ok";
			this.ctrlNPicture_Ok.Size = new System.Drawing.Size(65, 22);
			this.ctrlNPicture_Ok.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
			this.ctrlNPicture_Ok.TabIndex = 104;
			this.ctrlNPicture_Ok.Text = "Ok";
			this.ctrlNPicture_Ok.ToolTipString = "";
			this.ctrlNPicture_Ok.Click += new System.EventHandler(this.ctrlNPicture_Ok_Click);
			// 
			// ctrlNPicture_Save
			// 
			this.ctrlNPicture_Save.BackColor = CalsavexPalette.BasePalette.DimGray;
			this.ctrlNPicture_Save.Location = new System.Drawing.Point(4, 3);
			this.ctrlNPicture_Save.Name = "ctrlNPicture_Save";
			this.ctrlNPicture_Save.Size = new System.Drawing.Size(65, 22);
			this.ctrlNPicture_Save.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
			this.ctrlNPicture_Save.TabIndex = 102;
			this.ctrlNPicture_Save.Text = "Save";
			this.ctrlNPicture_Save.ToolTipString = "";
			this.ctrlNPicture_Save.Click += new System.EventHandler(this.ctrlNPicture_Save_Click);
			// 
			// panelSave
			// 
			this.panelSave.Controls.Add(this.ctrlNPicture_Save);
			this.panelSave.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelSave.Location = new System.Drawing.Point(144, 0);
			this.panelSave.Name = "panelSave";
			this.panelSave.Size = new System.Drawing.Size(72, 28);
			this.panelSave.TabIndex = 105;
			// 
			// panel_Cancel
			// 
			this.panel_Cancel.Controls.Add(this.ctrlNPicture_Cancel);
			this.panel_Cancel.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel_Cancel.Location = new System.Drawing.Point(72, 0);
			this.panel_Cancel.Name = "panel_Cancel";
			this.panel_Cancel.Size = new System.Drawing.Size(72, 28);
			this.panel_Cancel.TabIndex = 106;
			// 
			// panel_ok
			// 
			this.panel_ok.Controls.Add(this.ctrlNPicture_Ok);
			this.panel_ok.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel_ok.Location = new System.Drawing.Point(0, 0);
			this.panel_ok.Name = "panel_ok";
			this.panel_ok.Size = new System.Drawing.Size(72, 28);
			this.panel_ok.TabIndex = 107;
			// 
			// OKCanceSave
			// 
			this.BackColor = CalsavexPalette.BasePalette.Transparent;
			this.Controls.Add(this.panelSave);
			this.Controls.Add(this.panel_Cancel);
			this.Controls.Add(this.panel_ok);
			this.MinimumSize = new System.Drawing.Size(216, 28);
			this.Name = "OKCanceSave";
			this.Size = new System.Drawing.Size(216, 28);
			this.panelSave.ResumeLayout(false);
			this.panel_Cancel.ResumeLayout(false);
			this.panel_ok.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
