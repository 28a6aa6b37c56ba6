/*
 * Binds one digital I/O point to a check box that mirrors the point's value; for points that are
 * not outputs, the user can toggle the box to write the value back. Assigning IO moves the
 * ValueChanged subscription from the old point to the new one and refreshes the box's enabled
 * state, check and caption. Disposing the control detaches it from the point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Quasaren.Common.Base.DIO;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Common.CtrlsProperty
{
    public class DIOCtrl : UserControl
    {
        private DIO io;
        private NCheckBox nCheckBox1;
        private IContainer components = null;

        public DIOCtrl()
        {
            InitializeComponent();
        }

        public DIOCtrl(DIO io) : this()
        {
            IO = io;
        }

        public DIO IO 
        {
            get { return io; }
            set
            {
                // Unsubscribing first keeps a replaced point from updating this control; a new
                // delegate for the same method and target removes the earlier one.
                if (io != null) io.ValueChanged -= new DIOEventHandler(io_ValueChanged);
                io = value;
                if (io != null)
                {
                    io.ValueChanged += new DIOEventHandler(io_ValueChanged);
                    if (io.IOType == DIOType.Output)
                        nCheckBox1.Enabled = false;
                    else
                        nCheckBox1.Enabled = true;
                    
                    // Setting Checked can run nCheckBox1_CheckedChanged_1, which writes the same
                    // state back to io.
                    nCheckBox1.Checked = io.Value;
                    nCheckBox1.Text = io.ToString();
                }
            }
        }

        void io_ValueChanged(object sender, DIOEventsArgs e)
        {
            // The point may raise its event off the UI thread; Invoke runs the update on the check
            // box's thread and waits for it to finish.
            if (nCheckBox1.InvokeRequired)
                nCheckBox1.Invoke(new DIOEventHandler(InvokeValueChanged), new object[] { sender, e });
            else InvokeValueChanged(sender, e);
        }

        private void InvokeValueChanged(object sender, DIOEventsArgs e)
        {
            nCheckBox1.Checked = e.IO.Value;
        }

        private void DIOCtrl_Load(object sender, EventArgs e)
        {

        }

        private void nCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void nCheckBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (io != null) io.Value = nCheckBox1.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            IO = null;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            nCheckBox1 = new NCheckBox();
            SuspendLayout();

            nCheckBox1.CheckAlign = ContentAlignment.BottomCenter;
            nCheckBox1.Dock = DockStyle.Fill;
            nCheckBox1.ImageKey = "(none)";
            nCheckBox1.Location = new Point(0, 0);
            nCheckBox1.Name = "nCheckBox1";
            nCheckBox1.Size = new Size(49, 37);
            nCheckBox1.TabIndex = 0;
            nCheckBox1.Text = "io";
            nCheckBox1.TextAlign = ContentAlignment.TopCenter;
            nCheckBox1.TextImageRelation = TextImageRelation.ImageAboveText;
            nCheckBox1.UseVisualStyleBackColor = true;
            nCheckBox1.CheckedChanged += new EventHandler(nCheckBox1_CheckedChanged_1);

            Controls.Add(nCheckBox1);
            Name = "DIOCtrl";
            Size = new Size(49, 37);
            Load += new EventHandler(DIOCtrl_Load);
            ResumeLayout(false);
        }
    }
}
