/*
 * Lays out two binding-test controls and a flow chart in one test window. The constructor gives
 * both controls one shared BindObject instance, and the Cam property gives both the same camera,
 * so the pair work on the same objects.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.Controls;
using Quasaren.Forms.NBase_GUI.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Quasaren.Forms
{
    public class FormTest : Form
    {
        private CtrlBindingTest ctrlBindingTest1;
        private CtrlBindingTest ctrlBindingTest2;
        private FlowChart flowChart1;
        private IContainer components = null;

        public FormTest()
        {
            InitializeComponent();
            // A single instance is assigned to both controls, so they share it rather than each
            // holding its own.
            BindObject bo = new BindObject();
            ctrlBindingTest1.BindObj = bo;
               ctrlBindingTest2.BindObj = bo;
        }

        public ICamera Cam
        {
            // Reads only the first control's camera; the setter writes to both controls.
            get { return ctrlBindingTest1.Cam; }
            set
            {
                ctrlBindingTest1.Cam = value;
                ctrlBindingTest2.Cam = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlBindingTest1 = new CtrlBindingTest();
            this.ctrlBindingTest2 = new CtrlBindingTest();
            this.flowChart1 = new FlowChart();
            this.SuspendLayout();
            // 
            // ctrlBindingTest1
            // 
            this.ctrlBindingTest1.BindObj = null;
            this.ctrlBindingTest1.Cam = null;
            this.ctrlBindingTest1.Location = new Point(12, 12);
            this.ctrlBindingTest1.Name = "ctrlBindingTest1";
            this.ctrlBindingTest1.Size = new Size(160, 124);
            this.ctrlBindingTest1.TabIndex = 0;
            // 
            // ctrlBindingTest2
            // 
            this.ctrlBindingTest2.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.ctrlBindingTest2.BindObj = null;
            this.ctrlBindingTest2.Cam = null;
            this.ctrlBindingTest2.Location = new Point(12, 161);
            this.ctrlBindingTest2.Name = "ctrlBindingTest2";
            this.ctrlBindingTest2.Size = new Size(160, 120);
            this.ctrlBindingTest2.TabIndex = 0;
            // 
            // flowChart1
            // 
            this.flowChart1.AutoScaling = true;
            this.flowChart1.BackColor = SystemColors.Desktop;
            this.flowChart1.ChartColor = Color.Orange;
            this.flowChart1.GridColor = Color.DarkGreen;
            this.flowChart1.GridSize = 10;
            this.flowChart1.Location = new Point(188, 65);
            this.flowChart1.MaxValue = 127;
            this.flowChart1.MinValue = -22;
            this.flowChart1.Name = "flowChart1";
            this.flowChart1.Size = new Size(516, 316);
            this.flowChart1.TabIndex = 1;
            this.flowChart1.UnitText = "[Kb]";
            this.flowChart1.ZeroForce = false;
            // 
            // FormTest
            // 
            this.ClientSize = new Size(738, 429);
            this.Controls.Add(this.flowChart1);
            this.Controls.Add(this.ctrlBindingTest2);
            this.Controls.Add(this.ctrlBindingTest1);
            this.Name = "FormTest";
            this.Text = "FormTest";
            this.ResumeLayout(false);
        }
    }
}
