/*
 * Provides a labelled TrackBar slider with a value readout, used by the drop-down editors for
 * integer values. Dragging close to the middle of the range snaps the thumb onto that middle
 * point. Every change to the slider's value raises ValueChange and refreshes the readout.
 * ValueChanged fires once on mouse release, and only if the value moved since the button went
 * down. Setting MinVal or MaxVal recomputes both the TrackBar range and the snap point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Common;
using Quasaren.Common.Base;
using System.Drawing.Design;
using System.Windows.Forms.Design;


namespace Quasaren.Common.CtrlsProperty
{
    [DesignTimeVisible(true)]
    public class AdjustCtrl : UserControl
    {
        /// <summary>
        /// Width of the snap window on each side of anchor: a value strictly less than 5 away from
        /// it jumps to it.
        /// </summary>
        const int ANCHOR_SIZE = 5;

        //dynamic anchor
        private int anchor = 0;

        private int maxVal = 255;
        private int minVal = 0;
        /// <summary>
        /// Set by any value change and cleared on mouse down and after mouse up, so ValueChanged is
        /// raised only for a press and release that changed the value.
        /// </summary>
        private bool bValChange = false;
        private bool bNamePositionRight = false;
        
        public IWindowsFormsEditorService edSvc;

        private Label labName;
        private TrackBar tbTrack;
        private Label labelVal;
        private IContainer components = null;

        public enum AdjustParameter
        { 
            None,
            Brightness,
            Contrast,
            Hue,
            Saturation
        }


        public event AdjustCtrlEventHandler ValueChange;
        public event AdjustCtrlEventHandler ValueChanged;

        public int MaxVal
        {
            get { return maxVal; }
            set
            {
                maxVal = value;
                OnRangeChanged();
            }
        }

        public int MinVal
        {
            get { return minVal; }
            set 
            {
                minVal = value; 
                OnRangeChanged();
            }
        }

        public string NameAdjust
        {
            get { return labName.Text; }
            set { labName.Text = value; }
        }

        
        /// <summary>
        /// TrackBar rejects values outside Minimum..Maximum with ArgumentOutOfRangeException, so
        /// set MinVal and MaxVal before Value when using a different range.
        /// </summary>
        public int Value 
        {
            get { return tbTrack.Value; }
            set { tbTrack.Value = value; }
            
        }

        [Browsable(true)]
        public bool NameInRight
        {
            get { return bNamePositionRight; }
            set 
            {
                bNamePositionRight = value;

                // Layout is suspended so that both labels swap their docked edges in a single
                // layout pass.
                SuspendLayout();
                if (bNamePositionRight)
                {
                    labName.Dock = DockStyle.Right;
                    labelVal.Dock = DockStyle.Left;
                }
                else
                {
                    labName.Dock = DockStyle.Left;
                    labelVal.Dock = DockStyle.Right;
                }
                ResumeLayout();
            }
        }

        public AdjustCtrl()
        {
            InitializeComponent();
            NameAdjust = "";
        }

        

        /// <summary>
        /// The parameter only chooses the label text, which is its enum name; None or any other
        /// value leaves the label empty.
        /// </summary>
        public AdjustCtrl(AdjustParameter p, bool showIcon)
        {
            InitializeComponent();

            switch (p)
            {
                case AdjustParameter.Brightness:
                    NameAdjust = AdjustParameter.Brightness.ToString();
                    break;
                case AdjustParameter.Contrast:
                    NameAdjust = AdjustParameter.Contrast.ToString();
                    break;
                case AdjustParameter.Hue:
                    NameAdjust = AdjustParameter.Hue.ToString();
                    break;
                case AdjustParameter.Saturation:
                    NameAdjust = AdjustParameter.Saturation.ToString();
                    break;
                default:
                    NameAdjust = "";
                    break;
            }
        }

        /// <summary>
        /// anchor is the integer midpoint: with MinVal 0 and MaxVal 255, (255 - 0) / 2 + 0 = 127,
        /// so scrolling to 123..131 snaps to 127. Until either bound is set, anchor stays 0 and
        /// values 0..4 snap to 0.
        /// </summary>
        protected virtual void OnRangeChanged()
        {
            tbTrack.Maximum = maxVal;
            tbTrack.Minimum = minVal;
            anchor = ((maxVal - minVal) / 2) + minVal;
        }

        #region events handlers

        private void tbTrack_Scroll(object sender, EventArgs e)
        {
            // Scroll comes from user movement; assigning anchor raises ValueChanged again, so
            // ValueChange also fires for the snapped value.
            if (tbTrack.Value < anchor + ANCHOR_SIZE && tbTrack.Value > anchor - ANCHOR_SIZE)
                tbTrack.Value = anchor;
        }

        private void tbTrack_ValueChanged(object sender, EventArgs e)
        {
            OnValueChange(new AdjustCtrlEventArgs(tbTrack.Value));
        }

        protected virtual void OnValueChange(AdjustCtrlEventArgs e)
        {
            // Listeners run before the readout is updated, and the flag records that the current
            // press and release should report a final value.
            if (ValueChange != null) ValueChange.Invoke(this, e);
            bValChange = true;
            labelVal.Text = Value.ToString();

        }

        protected virtual void OnValueChanged(AdjustCtrlEventArgs e)
        {
            if (ValueChanged != null) ValueChanged.Invoke(this, e);
        }


        /// <summary>
        /// Reports the final value once per release, then clears the flag so that a later release
        /// without movement stays silent.
        /// </summary>
        private void tbTrack_MouseUp(object sender, MouseEventArgs e)
        {
            if (bValChange)
                OnValueChanged(new AdjustCtrlEventArgs(tbTrack.Value));
            bValChange = false;
        }

        private void tbTrack_MouseDown(object sender, MouseEventArgs e)
        {
            bValChange = false;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labName = new Label();
            tbTrack = new TrackBar();
            labelVal = new Label();
            ((ISupportInitialize)tbTrack).BeginInit();
            SuspendLayout();

            labName.Dock = DockStyle.Left;
            labName.Location = new Point(0, 0);
            labName.Name = "labName";
            labName.Size = new Size(70, 23);
            labName.TabIndex = 4;
            labName.Text = "Name";
            labName.TextAlign = ContentAlignment.MiddleCenter;

            tbTrack.AccessibleRole = AccessibleRole.Graphic;
            tbTrack.AutoSize = false;
            tbTrack.Dock = DockStyle.Top;
            tbTrack.Location = new Point(70, 0);
            tbTrack.Maximum = 255;
            tbTrack.Name = "tbTrack";
            tbTrack.Size = new Size(239, 23);
            tbTrack.TabIndex = 3;
            tbTrack.TickStyle = TickStyle.None;
            tbTrack.Value = 128;
            tbTrack.ValueChanged += new EventHandler(tbTrack_ValueChanged);
            tbTrack.Scroll += new EventHandler(tbTrack_Scroll);
            tbTrack.MouseDown += new MouseEventHandler(tbTrack_MouseDown);
            tbTrack.MouseUp += new MouseEventHandler(tbTrack_MouseUp);

            labelVal.Dock = DockStyle.Right;
            labelVal.Location = new Point(309, 0);
            labelVal.Name = "labelVal";
            labelVal.Size = new Size(40, 23);
            labelVal.TabIndex = 5;
            labelVal.Text = "128";
            labelVal.TextAlign = ContentAlignment.MiddleCenter;

            Controls.Add(tbTrack);
            Controls.Add(labelVal);
            Controls.Add(labName);
            Margin = new Padding(0);
            Name = "AdjustCtrl";
            Size = new Size(349, 23);
            ((ISupportInitialize)tbTrack).EndInit();
            ResumeLayout(false);
        }
    }
}
