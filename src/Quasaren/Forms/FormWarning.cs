/*
 * Shows a fixed warning that the system is overloaded and data may be lost, with an OK button
 * drawn by a picture control; clicking that button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms
{
    public class FormWarning : Form
    {
        private Label label1;
        private CtrlNPicture ctrlNPicture1;
        private System.ComponentModel.IContainer components = null;

        public FormWarning()
        {
            InitializeComponent();
            // The button background is set again from the shared palette after the layout is
            // built.
            ctrlNPicture1.BackColor = NBase_GUI.CalsavexPalette.BasePalette.DimGray;
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWarning));
            this.label1 = new Label();
            this.ctrlNPicture1 = new CtrlNPicture();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(268, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Warning! System is overloaded. Some data can be lost!";
            // 
            // ctrlNPicture1
            // 
            this.ctrlNPicture1.BackColor = NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture1.Location = new Point(123, 61);
            this.ctrlNPicture1.Name = "ctrlNPicture1";
            this.ctrlNPicture1.Size = new Size(79, 28);
            this.ctrlNPicture1.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture1.TabIndex = 1;
            this.ctrlNPicture1.Text = "OK";
            this.ctrlNPicture1.ToolTipString = "";
            this.ctrlNPicture1.Click += new EventHandler(this.ctrlNPicture1_Click);
            // 
            // FormWarning
            // 
            this.ClientSize = new Size(321, 101);
            this.Controls.Add(this.ctrlNPicture1);
            this.Controls.Add(this.label1);
            this.Name = "FormWarning";
            this.Text = "Warning!";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
