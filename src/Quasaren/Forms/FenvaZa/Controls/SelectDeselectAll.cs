/*
 * Holds a pair of picture buttons labelled Select all and Deselect all, with properties that pass
 * visibility, enabled state and status straight to each button. OnSelectAllClick and
 * OnDeselectAllClick forward to the public events when there are subscribers. The Resize handler
 * reads Align: when it is Normal, the handler centres the buttons around the middle with a
 * 26-pixel gap and centres them vertically, but only on axes where the control is larger than its
 * minimum size. Other Align values leave the buttons where they are.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Quasaren.Common.Interfaces;

using Quasaren.Common.Static;
using Quasaren.Common.Enums;
using Quasaren.Common.Base;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Common;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa.Controls
{
	public class SelectDeselectAll : System.Windows.Forms.UserControl
	{
		public SelectDeselectAll()
		{
			InitializeComponent();

            this.ctrlNPicture_deselectAll.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_selectAll.BackColor = CalsavexPalette.BasePalette.DimGray;

            this.BackColor = CalsavexPalette.BasePalette.Transparent;
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;

            // Replaces the designer's literal captions with the shared static texts.
            ctrlNPicture_deselectAll.Text = StaticTexts.text_DeselectAll;
            ctrlNPicture_selectAll.Text = StaticTexts.text_SelectAll;
		}

		#region Properties

		/// <summary>
		/// Each of these properties reads and writes the button directly, so changes show at once
		/// and no state is kept here.
		/// </summary>
		public bool ButtonSelectAllVisible
		{
			get { return ctrlNPicture_selectAll.Visible; }
			set { ctrlNPicture_selectAll.Visible = value; }
		}

		public bool ButtonDeSelectAllEnable
		{
			get { return this.ctrlNPicture_deselectAll.Enabled; }
			set { this.ctrlNPicture_deselectAll.Enabled = value; }
		}

		public CtrlNPicture.ctrlState ButtonSelectAllStatus
		{
			get { return ctrlNPicture_selectAll.Status; }
			set { ctrlNPicture_selectAll.Status = value; }
		}

		public bool ButtonDeSelectAllVisible
		{
			get { return ctrlNPicture_deselectAll.Visible; }
			set { ctrlNPicture_deselectAll.Visible = value; }
		}

		public bool ButtonSelectAllEnable
		{
			get { return this.ctrlNPicture_selectAll.Enabled; }
			set { this.ctrlNPicture_selectAll.Enabled = value; }
		}

		public CtrlNPicture.ctrlState ButtonDeSelectAllStatus
		{
			get { return ctrlNPicture_deselectAll.Status; }
			set { ctrlNPicture_deselectAll.Status = value; }
		}

        /// <summary>
        /// Only Normal repositions anything. Changing the value takes effect at the next Resize,
        /// not immediately.
        /// </summary>
        ControlAlign align = ControlAlign.Normal;
        public ControlAlign Align
        {
            get
            {
                return align;
            }
            set
            {
                align = value;
            }
        }

		#endregion

		#region Events

		public event EventHandler SelectAllClick;
		/// <summary>
		/// Public so the host or a button handler can raise SelectAllClick. The null check makes
		/// the call a no-op with no subscribers.
		/// </summary>
		public void OnSelectAllClick(object sender, EventArgs e)
		{
			if(SelectAllClick != null)
				SelectAllClick(sender, e);
		}

		public event EventHandler DeselectAllClick;
		public void OnDeselectAllClick(object sender, EventArgs e)
		{
			if(DeselectAllClick != null)
				DeselectAllClick(sender, e);
		}

        /// <summary>
        /// Reports where the button currently is, which is where the last Normal layout put it.
        /// </summary>
        public Point SLoc
        {
            get { return this.ctrlNPicture_selectAll.Location; }
        }

        public Point DSLoc
        {
            get { return this.ctrlNPicture_deselectAll.Location; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Example with Normal at width 400 and height 49: the horizontal centre is 200, so select
        /// goes to x = 200 - 130 - 13 = 57 and deselect to 213. The vertical centre is 24 and half
        /// the button height is 11, so both go to y = 13.
        /// </summary>
        void SelectDeselectAll_Resize(object sender, System.EventArgs e)
        {
            switch (align)
            {
                case ControlAlign.Custom:
                    break;
                case ControlAlign.Normal:
                    int X_left = this.ctrlNPicture_selectAll.Location.X;
                    int Y_left = this.ctrlNPicture_selectAll.Location.Y;
                    
                    int X_right = this.ctrlNPicture_deselectAll.Location.X;
                    int Y_right = this.ctrlNPicture_deselectAll.Location.Y;

                    // At exactly the minimum width the current x positions are kept, which may be
                    // those from an earlier, larger layout rather than the designer's values.
                    if (this.Size.Width > this.MinimumSize.Width)
                    {
                        int center = this.Size.Width / 2;

                        // The deselect button's width positions the select button, which is
                        // symmetric only while both buttons are the same width.
                        X_left = center - this.ctrlNPicture_deselectAll.Width - 13;
                        X_right = center + 13;
                    }
                        

                    if (this.Size.Height > this.MinimumSize.Height)
                    {
                        int center = this.Size.Height / 2;
                        int new_center_diff = this.ctrlNPicture_deselectAll.Height / 2;
                        int Y_normal = center - new_center_diff;

                        Y_left = Y_normal;
                        Y_right = Y_normal;
                    }


                    selectNewLocation = new Point(X_left, Y_left);
                    deselectNewLocation = new Point(X_right, Y_right);

                    this.ctrlNPicture_selectAll.Location = selectNewLocation;
                    this.ctrlNPicture_deselectAll.Location = deselectNewLocation;

                    // Forces an immediate repaint so the moved buttons show without waiting for
                    // the next paint.
                    this.Refresh();
                    break;
                case ControlAlign.LeftAlign:
                    break;
            }

            

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Data

        private System.ComponentModel.IContainer components = null;

		private CtrlNPicture ctrlNPicture_selectAll;
		private CtrlNPicture ctrlNPicture_deselectAll;

        /// <summary>
        /// Hold the positions computed by the most recent Normal layout.
        /// </summary>
        private Point selectNewLocation = new Point();
        private Point deselectNewLocation = new Point();

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ctrlNPicture_deselectAll = new NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_selectAll = new NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // ctrlNPicture_deselectAll
            // 
            this.ctrlNPicture_deselectAll.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_deselectAll.Location = new System.Drawing.Point(159, 3);
            this.ctrlNPicture_deselectAll.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlNPicture_deselectAll.Name = "ctrlNPicture_deselectAll";
            this.ctrlNPicture_deselectAll.Size = new System.Drawing.Size(130, 22);
            this.ctrlNPicture_deselectAll.Status = NBase_GUI.Controls.CtrlNPicture.ctrlState.lit;
            this.ctrlNPicture_deselectAll.TabIndex = 5;
            this.ctrlNPicture_deselectAll.Text = "Deselect all";
            this.ctrlNPicture_deselectAll.ToolTipString = "";
            // 
            // ctrlNPicture_selectAll
            // 
            this.ctrlNPicture_selectAll.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_selectAll.Location = new System.Drawing.Point(3, 3);
            this.ctrlNPicture_selectAll.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlNPicture_selectAll.Name = "ctrlNPicture_selectAll";
            this.ctrlNPicture_selectAll.Size = new System.Drawing.Size(130, 22);
            this.ctrlNPicture_selectAll.Status = NBase_GUI.Controls.CtrlNPicture.ctrlState.lit;
            this.ctrlNPicture_selectAll.TabIndex = 4;
            this.ctrlNPicture_selectAll.Text = "Select all";
            this.ctrlNPicture_selectAll.ToolTipString = "";
            // 
            // SelectDeselectAll
            // 
            this.BackColor = CalsavexPalette.BasePalette.Transparent;
            this.Controls.Add(this.ctrlNPicture_deselectAll);
            this.Controls.Add(this.ctrlNPicture_selectAll);
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            this.MinimumSize = new System.Drawing.Size(292, 29);
            this.Name = "SelectDeselectAll";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(292, 29);
            this.Resize += new System.EventHandler(this.SelectDeselectAll_Resize);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
