/*
 * A control with Yes, No and Cancel picture buttons whose clicks are re-raised as YesClick,
 * NoClick and CancelClick. Button captions come from static strings. The static constructor sets
 * English defaults and then hands them to the translator, and each instance constructor copies the
 * results over the designer captions. On load and on every resize, CenterButtons places the
 * visible buttons around the control's centre once the control is larger than its minimum size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Globalizator;

namespace Quasaren.Forms.NBase_GUI.Controls
{
	public class YesNoCancel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The static constructor runs before the first instance is created, so the captions are
		/// already translated when the instance constructor reads them.
		/// </summary>
		static YesNoCancel()
		{
			// Init static datamembers, done here to avoid BeforeFieldInit
			YesNoCancel.text_yes = "Yes";
			YesNoCancel.text_no = "No";
			YesNoCancel.text_cancel = "Cancel";
			YesNoCancel.text_ok = "Ok";
			// Call translator which finds all
			// strings and stores the translation in a Hash
			Globalizator.Globalizator.TranslateStaticStrings(typeof(YesNoCancel),"");
		}
		
		CtrlNPicture ctrlNPicture_No;
		CtrlNPicture ctrlNPicture_Yes;
		CtrlNPicture ctrlNPicture_Cancel;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region GUI strings
		/// <summary>
		/// These are shared by every instance and read only in the constructor. Changing one
		/// affects only controls created afterwards.
		/// </summary>
		public static string text_yes;
		public static string text_no;
		public static string text_cancel;
		public static string text_ok;
		#endregion

		public YesNoCancel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ctrlNPicture_Cancel.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_No.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_Yes.BackColor = CalsavexPalette.BasePalette.DimGray;
			this.BackColor = CalsavexPalette.BasePalette.Transparent;

			// This overwrites the designer's fixed captions with the translated static strings.
			ctrlNPicture_Cancel.Text = text_cancel;
			ctrlNPicture_No.Text = text_no;
			ctrlNPicture_Yes.Text = text_yes;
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

		#region YesClick
		public event EventHandler YesClick;
		/// <summary>
		/// Public, so callers can raise YesClick directly. On a real click, the sender is the Yes
		/// picture control.
		/// </summary>
		public void OnYesClick(object sender, EventArgs e)
		{
			if (null != YesClick) YesClick(sender, e);
		}
		private void ctrlNPicture_Yes_Click(object sender, System.EventArgs e)
		{
			OnYesClick(sender, e);
		}
		/// <summary>
		/// This reads the button's Visible, which is false whenever the button or any parent is
		/// hidden, not only after this setter is used.
		/// </summary>
		public bool YesVisible 
		{
			get { return ctrlNPicture_Yes.Visible; }
			set 
			{ 
				// Positions are not recomputed here. They change on the next Load or Resize.
				ctrlNPicture_Yes.Visible = value;
			}
		}

		public CtrlNPicture.ctrlState YesStatus
		{
			set { this.ctrlNPicture_Yes.Status = value; }
			get { return this.ctrlNPicture_Yes.Status; }
		}

		/// <summary>
		/// Write-only. The caption can be replaced, but this control never reads it back.
		/// </summary>
		public String YesText
		{
			set { this.ctrlNPicture_Yes.Text = value; }
		}
		#endregion

		#region NoClick
		public event EventHandler NoClick;
		public void OnNoClick(object sender, EventArgs e)
		{
			if (null != NoClick) NoClick(sender, e);
		}
		private void ctrlNPicture_No_Click(object sender, System.EventArgs e)
		{
			OnNoClick(sender, e);
		}
		public bool NoVisible 
		{
			get { return ctrlNPicture_No.Visible; }
			set 
			{
				ctrlNPicture_No.Visible = value;
			}
		}

		/// <summary>
		/// Passes straight through to the No button's own state.
		/// </summary>
		public CtrlNPicture.ctrlState NoStatus
		{
			set { this.ctrlNPicture_No.Status = value; }
			get { return this.ctrlNPicture_No.Status; }
		}
		#endregion

		#region CancelClick
		public event EventHandler CancelClick;
		public void OnCancelClick(object sender, EventArgs e)
		{
			if (null != CancelClick) CancelClick(sender, e);
		}
		private void ctrlNPicture_Cancel_Click(object sender, System.EventArgs e)
		{
			OnCancelClick(sender, e);
		}

		/// <summary>
		/// As with YesVisible, the layout changes only on the next Load or Resize.
		/// </summary>
		public bool CancelVisible 
		{
			get { return ctrlNPicture_Cancel.Visible; }
			set 
			{
				ctrlNPicture_Cancel.Visible = value;
			}
		}

		public CtrlNPicture.ctrlState CancelStatus
		{
			set { this.ctrlNPicture_Cancel.Status = value; }
			get { return this.ctrlNPicture_Cancel.Status; }
		}
		#endregion

		private void YesNoCancel_Resize(object sender, System.EventArgs e)
		{
			CenterButtons();
		}

		/// <summary>
		/// Starts from the current positions, so an axis at or below the minimum size keeps
		/// whatever placement it had. Cancel's size stands in for all three buttons, which are each
		/// 76x22 in the designer.
		/// </summary>
		private void CenterButtons()
		{
			// Set to min values
			int yesx		= ctrlNPicture_Yes.Location.X;
			int yesy		= ctrlNPicture_Yes.Location.Y;
				
			int nox			= ctrlNPicture_No.Location.X	;
			int noy			= ctrlNPicture_No.Location.Y	;
				
			int cancelx		= ctrlNPicture_Cancel.Location.X;
			int cancely		= ctrlNPicture_Cancel.Location.Y;

			// Strictly greater, so at exactly 252 px the designer positions stay. For the default
			// 253 px: middlex = 126 and half-width = 38, which gives Yes 6, No 88 and Cancel 170,
			// with 6 px gaps between buttons.
			if (this.Size.Width > this.MinimumSize.Width)
			{
				int middlex = this.Size.Width / 2;
				int buttonwidth = this.ctrlNPicture_Cancel.Width / 2;
				// Always displayed in the midle
				yesx		= middlex-buttonwidth-6-this.ctrlNPicture_Cancel.Width;
				nox			= middlex-buttonwidth;
				cancelx		= middlex+buttonwidth+6;
			}

			if (this.Size.Height > this.MinimumSize.Height)
			{
				// For the default height of 35: middley = 17, minus half of 22 (integer 11), so
				// every button gets y = 6.
				int middley = this.Size.Height / 2;
				int buttonheight = this.ctrlNPicture_Cancel.Height / 2;
				int newy = middley - buttonheight;
				yesy = newy;
				noy  = newy;
				cancely = newy;

			}

			// Set button positions
			if (YesVisible == true && NoVisible == true && CancelVisible == true)
			{
				ctrlNPicture_Yes.Location	 = new System.Drawing.Point(yesx,yesy);
				ctrlNPicture_No.Location	 = new System.Drawing.Point(nox,noy);
				ctrlNPicture_Cancel.Location = new System.Drawing.Point(cancelx,cancely);
			} 
			// With two buttons, Yes keeps the left slot and the other takes the right slot,
			// leaving the middle slot empty. Cases with Yes hidden match no branch, and those
			// buttons keep their earlier positions.
			if (YesVisible == true && NoVisible == true && CancelVisible == false)
			{
				ctrlNPicture_Yes.Location	 = new System.Drawing.Point(yesx,yesy);
				ctrlNPicture_No.Location	 = new System.Drawing.Point(cancelx,cancely);
			}
			if (YesVisible == true && NoVisible == false && CancelVisible == true)
			{
				ctrlNPicture_Yes.Location	 = new System.Drawing.Point(yesx,yesy);
				ctrlNPicture_Cancel.Location = new System.Drawing.Point(cancelx,cancely);
			}
			// A lone Yes goes to the middle slot.
			if (YesVisible == true && NoVisible == false && CancelVisible == false)
			{
				ctrlNPicture_Yes.Location	 = new System.Drawing.Point(nox,noy);
			}
			// Repaints immediately, including the optional top line.
			this.Refresh();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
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
			this.ctrlNPicture_No = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.ctrlNPicture_Yes = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.SuspendLayout();
			// 
			// ctrlNPicture_Cancel
			// 
			this.ctrlNPicture_Cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(105)), ((System.Byte)(105)), ((System.Byte)(105)));
			this.ctrlNPicture_Cancel.HideText = false;
			this.ctrlNPicture_Cancel.Location = new System.Drawing.Point(169, 3);
			this.ctrlNPicture_Cancel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.ctrlNPicture_Cancel.Name = "ctrlNPicture_Cancel";
			this.ctrlNPicture_Cancel.Size = new System.Drawing.Size(76, 22);
			this.ctrlNPicture_Cancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
			this.ctrlNPicture_Cancel.TabIndex = 102;
			this.ctrlNPicture_Cancel.Text = "Cancel";
			this.ctrlNPicture_Cancel.ToolTipString = "";
			this.ctrlNPicture_Cancel.Click += new System.EventHandler(this.ctrlNPicture_Cancel_Click);
			// 
			// ctrlNPicture_No
			// 
			this.ctrlNPicture_No.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(105)), ((System.Byte)(105)), ((System.Byte)(105)));
			this.ctrlNPicture_No.HideText = false;
			this.ctrlNPicture_No.Location = new System.Drawing.Point(86, 3);
			this.ctrlNPicture_No.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.ctrlNPicture_No.Name = "ctrlNPicture_No";
			this.ctrlNPicture_No.Size = new System.Drawing.Size(76, 22);
			this.ctrlNPicture_No.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
			this.ctrlNPicture_No.TabIndex = 103;
			this.ctrlNPicture_No.Text = "No";
			this.ctrlNPicture_No.ToolTipString = "";
			this.ctrlNPicture_No.Click += new System.EventHandler(this.ctrlNPicture_No_Click);
			// 
			// ctrlNPicture_Yes
			// 
			this.ctrlNPicture_Yes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(105)), ((System.Byte)(105)), ((System.Byte)(105)));
			this.ctrlNPicture_Yes.HideText = false;
			this.ctrlNPicture_Yes.Location = new System.Drawing.Point(4, 3);
			this.ctrlNPicture_Yes.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.ctrlNPicture_Yes.Name = "ctrlNPicture_Yes";
			this.ctrlNPicture_Yes.Size = new System.Drawing.Size(76, 22);
			this.ctrlNPicture_Yes.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
			this.ctrlNPicture_Yes.TabIndex = 104;
			this.ctrlNPicture_Yes.Text = "Yes";
			this.ctrlNPicture_Yes.ToolTipString = "";
			this.ctrlNPicture_Yes.Click += new System.EventHandler(this.ctrlNPicture_Yes_Click);
			// 
			// YesNoCancel
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.Controls.Add(this.ctrlNPicture_Cancel);
			this.Controls.Add(this.ctrlNPicture_No);
			this.Controls.Add(this.ctrlNPicture_Yes);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MinimumSize = new System.Drawing.Size(252, 32);
			this.Name = "YesNoCancel";
			this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Size = new System.Drawing.Size(253, 35);
			this.Load += new System.EventHandler(this.YesNoCancel_Load);
			this.Resize += new System.EventHandler(this.YesNoCancel_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load fires before the control is first shown, so the first centring happens without
		/// waiting for a resize.
		/// </summary>
		private void YesNoCancel_Load(object sender, System.EventArgs e)
		{
			CenterButtons();
		}

		
	}
}
