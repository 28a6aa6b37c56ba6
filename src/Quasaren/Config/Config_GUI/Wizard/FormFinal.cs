/*
 * Final wizard page: after a Yes/No confirmation, it commits the settings gathered by the other
 * wizard pages in a fixed order, writing one line per step into a read-only log box. The order is
 * devices, network, recorder, then users, followed by a configuration save and, if needed, a new
 * application mode file. The network and recorder steps are skipped in client mode. One shared
 * instance is built lazily through Instance. Clear resets it so the wizard can run again, and
 * ShouldLogout tells the caller whether Apply has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using Quasaren.Devices;
using Quasaren.Common.Devices;

using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Settings;
using Quasaren.Net.WWWFunctionServer;
using Quasaren.Globalizator;
using Quasaren.Common.Base.Net;

namespace Quasaren.Config.Config_GUI.Wizard
{
    using Root = global::Quasaren.Common.Root;
    public class FormFinal : FormBaseWiz
    {
        private RichTextBox richTextBox_cmd;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureLogOut;
        /// <summary>
        /// Set to true at the end of Apply, even when a step threw and was caught; set back to
        /// false only by Clear.
        /// </summary>
        public bool ShouldLogout { get; set; }
        /// <summary>
        /// Builds a new form when none exists yet or the cached one has been disposed, so callers
        /// always get a usable instance.
        /// </summary>
        public static FormFinal Instance 
        {
            get 
            {
                if (singleton == null || singleton.IsDisposed)
                    singleton = new FormFinal();
                return singleton;
            }
        }
        protected static FormFinal singleton = null;      
        private System.ComponentModel.IContainer components = null;
        public static string text_info = "When you click apply, all settnig from previous pages will be set to application.";
        public static string text_areYouShureYouWantToApplyAllChanges = "Are you sure you want to apply all settings?";
        public FormFinal()
        {
            // Must run before SetTexts, which copies the translated static fields into the
            // controls.
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(FormFinal), GlobalOptions.ModuleName);
            this.InitializeComponent();
            richTextBox_cmd.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            richTextBox_cmd.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.SetTexts();
        }
        void SetTexts()
        {            
            this.labelInfo.Text = text_info;
            this.ctrlNPictureNext.Text = StaticTexts.text_Apply;
            this.Text = StaticTexts.text_wizard;
            this.ctrlNPictureLogOut.Text = StaticTexts.text_logout;
        }
        private void ctrlNPictureNext_Click(object sender, EventArgs e)
        {            
            // Only a Yes answer applies and closes the page; any other answer leaves it open and
            // unchanged.
            if (NMessageBox.ShowF(text_areYouShureYouWantToApplyAllChanges, "", NMessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Apply();            
                this.Close();
            }
        }
        void Apply()
        {
            try
            {
                // Stops a second Apply or navigation while committing; the buttons stay disabled
                // afterwards until Clear re-enables them.
                ctrlNPictureCancel.Enabled = false;
                ctrlNPictureBack.Enabled = false;
                ctrlNPictureNext.Enabled = false;
                // Commits run on the UI thread, so pumping messages here lets the log box repaint
                // between steps.
                Application.DoEvents();
                richTextBox_cmd.Text += Environment.NewLine + StaticTexts.text_startingApplyingSettings + Environment.NewLine;
                Application.DoEvents();
                // The flag is true only outside client mode with sharing checked, e.g.
                // Client=false and Share=true gives true, while Client=true always gives false.
                if (FormDevices.Instance.Commit(!Quasaren.Config.Config_GUI.Wizard.FormStart.Instance.Client && FormNet.Instance.ShareInNetwork))
                    richTextBox_cmd.Text += StaticTexts.text_newDevicesHasBeenAdded + Environment.NewLine;
                else
                    richTextBox_cmd.Text += StaticTexts.text_noNewDevicesHasBeenAdded + Environment.NewLine;
                Application.DoEvents();
                // Short-circuit: in client mode FormNet.Commit is never called and nothing is
                // logged for this step.
                if (!FormStart.Instance.Client && FormNet.Instance.Commit()){
                    richTextBox_cmd.Text += StaticTexts.text_networkSettingsHaveBeenSet + Environment.NewLine;
                }

                Application.DoEvents();
                if (!FormStart.Instance.Client && FormRecorder.Instance.Commit()){
                    richTextBox_cmd.Text += StaticTexts.text_recorderSettingsHaveBeenSet + Environment.NewLine;
                }

                Application.DoEvents();
                // Users are committed in every mode, client or not.
                if (FormUsers.Instance.Commit())
                    richTextBox_cmd.Text += StaticTexts.text_newUsersHaveBeenAdded + Environment.NewLine;
                else
                    richTextBox_cmd.Text += StaticTexts.text_noNewUsersHaveBeenAdded + Environment.NewLine;
                richTextBox_cmd.Text += Environment.NewLine + StaticTexts.text_finishApplyingSettings + Environment.NewLine;
                // Runs only if every earlier step returned without throwing; an exception jumps
                // past it to the catch.
                Quasaren.Save.Configuration.SaveAll();
                // The mode file is written only when the mode picked on the start page differs
                // from the running mode.
                if (Root.ModeRun != Quasaren.Config.Config_GUI.Wizard.FormStart.Instance.AppMode)
                {
                    AppConfig c = new AppConfig();
                    c.Mode = Quasaren.Config.Config_GUI.Wizard.FormStart.Instance.AppMode;
                    c.SaveToFile();
                }
            }
            catch (Exception exc)
            {
                // The error is only shown, and execution still falls through to enable logout.
                NMessageBox.ShowF(exc.Message);
            }
            ctrlNPictureLogOut.Enabled = true;
            ShouldLogout = true;
        }
        private void ctrlNPictureLogOut_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Restores the page to its initial state so a new wizard run can apply again.
        /// </summary>
        internal void Clear()
        {
            richTextBox_cmd.Text = "...";
            ShouldLogout = false;
            ctrlNPictureCancel.Enabled = true;
            ctrlNPictureBack.Enabled = true;
            ctrlNPictureLogOut.Enabled = false;
            ctrlNPictureNext.Enabled = true;
        }        
        private void ctrlNPictureCancel_Click(object sender, EventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each SetChildIndex(..., 0) moves a control to the front, so the last call (the logout
        /// button) ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox_cmd = new System.Windows.Forms.RichTextBox();
            this.ctrlNPictureLogOut = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // ctrlNPictureNext
            // 
            this.ctrlNPictureNext.Click += new System.EventHandler(this.ctrlNPictureNext_Click);
            // 
            // ctrlNPictureCancel
            // 
            this.ctrlNPictureCancel.Click += new System.EventHandler(this.ctrlNPictureCancel_Click);
            // 
            // richTextBox_cmd
            // 
            this.richTextBox_cmd.AutoWordSelection = true;
            this.richTextBox_cmd.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.richTextBox_cmd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_cmd.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.richTextBox_cmd.HideSelection = false;
            this.richTextBox_cmd.Location = new System.Drawing.Point(33, 66);
            this.richTextBox_cmd.MaxLength = 21474;
            this.richTextBox_cmd.Name = "richTextBox_cmd";
            this.richTextBox_cmd.ReadOnly = true;
            this.richTextBox_cmd.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox_cmd.ShowSelectionMargin = true;
            this.richTextBox_cmd.Size = new System.Drawing.Size(567, 210);
            this.richTextBox_cmd.TabIndex = 13;
            this.richTextBox_cmd.Text = "...";                     
            // 
            // ctrlNPictureLogOut
            // 
            this.ctrlNPictureLogOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPictureLogOut.BackColor = System.Drawing.Color.OrangeRed;
            this.ctrlNPictureLogOut.Location = new System.Drawing.Point(515, 282);
            this.ctrlNPictureLogOut.Name = "ctrlNPictureLogOut";
            this.ctrlNPictureLogOut.Size = new System.Drawing.Size(85, 22);
            this.ctrlNPictureLogOut.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureLogOut.TabIndex = 14;
            this.ctrlNPictureLogOut.Text = "Log out";
            this.ctrlNPictureLogOut.ToolTipString = "";
            this.ctrlNPictureLogOut.Click += new System.EventHandler(this.ctrlNPictureLogOut_Click);
            // 
            // FormFinal
            // 
            this.ClientSize = new System.Drawing.Size(632, 557);
            this.Controls.Add(this.ctrlNPictureLogOut);
            this.Controls.Add(this.richTextBox_cmd);
            this.Name = "FormFinal";
            this.Text = "FormFinal";
            this.Controls.SetChildIndex(this.ctrlNPictureCancel, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureNext, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureBack, 0);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.richTextBox_cmd, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureLogOut, 0);
            this.ResumeLayout(false);
        }
    }
}
