/*
 * Modal dialog that asks which export mode to use. It returns OK or Cancel through DialogResult,
 * and the chosen mode through ExportTyp. The two radio buttons write the mode into a single field
 * that ExportTyp exposes. Transcode export is preselected.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Enums;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa;

#endregion

namespace Quasaren.FileSystem.NPlayer_GUI
{
    public class ExportAsk : FormBase
    {
        private OKCanceSave okCanceSave1;
        private RadioButton radioButton_fastExport;
        private RadioButton radioButton_transcodeExport;
        /// <summary>
        /// Starts as TranscodeExport to match the radio button that is checked at design time, so
        /// reading ExportTyp without any click still gives that mode.
        /// </summary>
        private ExportType exportTyp = ExportType.TranscodeExport;
        private IContainer components = null;

        public ExportAsk()
        {
            InitializeComponent();

            okCanceSave1.BackColor = BasePalette.Transparent;
            exportTyp = ExportType.TranscodeExport;
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Callers read this after ShowDialog returns OK. A value set here is not reflected in the
        /// radio buttons.
        /// </summary>
        public ExportType ExportTyp
        {
            get { return exportTyp; }
            set { exportTyp = value; }
        }

        /// <summary>
        /// Runs on any change of this button's Checked state, including when it is unchecked. It
        /// assigns its mode without testing Checked.
        /// </summary>
        private void radioButton_transcodeExport_CheckedChanged(object sender, EventArgs e)
        {
            exportTyp = ExportType.TranscodeExport;
        }

        private void radioButton_fastExport_CheckedChanged(object sender, EventArgs e)
        {
            exportTyp = ExportType.FastExport;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            okCanceSave1 = new OKCanceSave();
            radioButton_fastExport = new RadioButton();
            radioButton_transcodeExport = new RadioButton();
            SuspendLayout();
            // 
            // okCanceSave1
            // 
            okCanceSave1.BackColor = BasePalette.Transparent;
            okCanceSave1.CancelStatus = CtrlNPicture.ctrlState.Normal;
            okCanceSave1.CancelVisable = true;
            okCanceSave1.Dock = DockStyle.Bottom;
            okCanceSave1.Location = new Point(0, 68);
            okCanceSave1.MinimumSize = new Size(216, 28);
            okCanceSave1.Name = "okCanceSave1";
            okCanceSave1.OkStatus = CtrlNPicture.ctrlState.Normal;
            okCanceSave1.OkVisable = true;
            okCanceSave1.SaveStatus = CtrlNPicture.ctrlState.Normal;
            okCanceSave1.SaveVisable = false;
            okCanceSave1.ShowLineOnTheTop = false;
            okCanceSave1.Size = new Size(234, 28);
            okCanceSave1.TabIndex = 0;
            okCanceSave1.CancelClick += new EventHandler(okCanceSave1_CancelClick);
            okCanceSave1.OkClick += new EventHandler(okCanceSave1_OkClick);
            // 
            // radioButton_fastExport
            // 
            radioButton_fastExport.AutoSize = true;
            radioButton_fastExport.Location = new Point(12, 35);
            radioButton_fastExport.Name = "radioButton_fastExport";
            radioButton_fastExport.Size = new Size(155, 17);
            radioButton_fastExport.TabIndex = 1;
            radioButton_fastExport.Text = "Fast export (no transcode)";
            radioButton_fastExport.UseVisualStyleBackColor = true;
            radioButton_fastExport.CheckedChanged += new EventHandler(radioButton_fastExport_CheckedChanged);
            // 
            // radioButton_transcodeExport
            // 
            radioButton_transcodeExport.AutoSize = true;
            radioButton_transcodeExport.Checked = true;
            radioButton_transcodeExport.Location = new Point(12, 12);
            radioButton_transcodeExport.Name = "radioButton_transcodeExport";
            radioButton_transcodeExport.Size = new Size(167, 17);
            radioButton_transcodeExport.TabIndex = 2;
            radioButton_transcodeExport.TabStop = true;
            radioButton_transcodeExport.Text = "Transcode export (very slow)";
            radioButton_transcodeExport.UseVisualStyleBackColor = true;
            radioButton_transcodeExport.CheckedChanged += new EventHandler(radioButton_transcodeExport_CheckedChanged);
            // 
            // ExportAsk
            // 
            ClientSize = new Size(234, 96);
            Controls.Add(radioButton_transcodeExport);
            Controls.Add(radioButton_fastExport);
            Controls.Add(okCanceSave1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximumSize = new Size(240, 120);
            MinimumSize = new Size(240, 120);
            Name = "ExportAsk";
            Text = "Select export type";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
