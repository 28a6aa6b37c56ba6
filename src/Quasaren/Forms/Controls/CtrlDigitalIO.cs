using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Digital inputs and outputs of the device selected in the program (an IDIOControl): one box
    /// per channel, refreshed twice a second. Inputs are read only; clicking an output switches it.
    /// </summary>
    public class CtrlDigitalIO : UserControl
    {
        private FlowLayoutPanel flowInputs;
        private FlowLayoutPanel flowOutputs;
        private System.Windows.Forms.Timer timerRefresh;
        private IDevicesContainer devices;
        private IDIOControl dio;
        private readonly List<CheckBox> inputs = new List<CheckBox>();
        private readonly List<CheckBox> outputs = new List<CheckBox>();
        private System.ComponentModel.IContainer components = null;

        public CtrlDigitalIO()
        {
            InitializeComponent();
        }

        public IDevicesContainer Devices
        {
            get { return devices; }
            set { devices = value; }
        }

        /// <summary>
        /// A device with digital I/O replaces the one shown; other objects are ignored.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            IDIOControl newDio = obj as IDIOControl;
            if (newDio == null || newDio == dio || IsDisposed)
                return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action<object, object>(SelectObject), sender, obj);
                return;
            }

            ShowDevice(newDio);
        }

        private void ShowDevice(IDIOControl newDio)
        {
            dio = newDio;
            flowInputs.Controls.Clear();
            flowOutputs.Controls.Clear();
            inputs.Clear();
            outputs.Clear();

            for (int ch = 0; ch < dio.InputsCount; ch++)
            {
                CheckBox box = new CheckBox();
                box.AutoCheck = false;
                box.AutoSize = true;
                box.Text = "IN " + (ch + 1);
                inputs.Add(box);
                flowInputs.Controls.Add(box);
            }
            for (int ch = 0; ch < dio.OutputsCount; ch++)
            {
                CheckBox box = new CheckBox();
                box.AutoCheck = false;
                box.AutoSize = true;
                box.Text = "OUT " + (ch + 1);
                box.Tag = ch;
                box.Click += new EventHandler(output_Click);
                outputs.Add(box);
                flowOutputs.Controls.Add(box);
            }
            RefreshStates();
            timerRefresh.Start();
        }

        private void output_Click(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (dio == null)
                return;
            int ch = (int)box.Tag;
            dio.SetOutput(ch, !dio.GetOutput(ch));
            RefreshStates();
        }

        private void RefreshStates()
        {
            if (dio == null)
                return;
            try
            {
                for (int ch = 0; ch < inputs.Count; ch++)
                    inputs[ch].Checked = dio.GetInput(ch);
                for (int ch = 0; ch < outputs.Count; ch++)
                    outputs[ch].Checked = dio.GetOutput(ch);
            }
            catch (Exception) { }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            RefreshStates();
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
            this.components = new System.ComponentModel.Container();
            this.flowInputs = new FlowLayoutPanel();
            this.flowOutputs = new FlowLayoutPanel();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // flowInputs
            // 
            this.flowInputs.AutoSize = true;
            this.flowInputs.Dock = DockStyle.Top;
            this.flowInputs.Name = "flowInputs";
            // 
            // flowOutputs
            // 
            this.flowOutputs.AutoSize = true;
            this.flowOutputs.Dock = DockStyle.Top;
            this.flowOutputs.Name = "flowOutputs";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);
            // 
            // CtrlDigitalIO
            // 
            this.Controls.Add(this.flowOutputs);
            this.Controls.Add(this.flowInputs);
            this.Name = "CtrlDigitalIO";
            this.Size = new Size(559, 350);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
