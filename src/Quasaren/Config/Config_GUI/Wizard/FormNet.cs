/*
 * Wizard page with a single checkbox that decides whether the local servers are shared on the
 * network. Next leads to the users page in client mode and to the recorder page otherwise.
 * FormFinal reads ShareInNetwork to pass to the device commit, then calls Commit outside client
 * mode. Commit copies the checkbox state into each server held by Root and opens or closes it. One
 * shared instance is built lazily through Instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common;
using Quasaren.Save;
using Quasaren.Net.Server;
using Quasaren.Common.Base.Net;
using Quasaren.Net.RtspServer;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Wizard
{
    using Root = global::Quasaren.Common.Root;
    public class FormNet : FormBaseWiz
    {
        public static FormNet Instance
        {
            get
            {
                if (singleton == null || singleton.IsDisposed)
                    singleton = new FormNet();
                return singleton;
            }
        }
        protected static FormNet singleton = null;
        private System.Windows.Forms.CheckBox checkBoxShare;
        private System.ComponentModel.IContainer components = null;
        public static string text_info = "You have to decide shoud you share all your devices in network";
        public FormNet()
        {
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(FormNet), GlobalOptions.ModuleName);
            this.InitializeComponent();
            this.checkBoxShare.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.checkBoxShare.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.SetTexts();
        }
        void SetTexts()
        {
            this.checkBoxShare.Text = StaticTexts.text_shareDevicesInNetwork;
            this.labelInfo.Text = text_info;
            this.Text = StaticTexts.text_wizard + " - " + StaticTexts.text_network;
        }
        /// <summary>
        /// Read live from the checkbox, which starts checked both in the designer and after Clear.
        /// </summary>
        public bool ShareInNetwork
        {
            get
            {
                return this.checkBoxShare.Checked;
            }
        }
        /// <summary>
        /// Client mode skips the recorder page entirely.
        /// </summary>
        private void ctrlNPictureNext_Click(object sender, EventArgs e)
        {
            if (FormStart.Instance.Client)
                this.ShowNext(FormUsers.Instance);
            else
                this.ShowNext(FormRecorder.Instance);

        }
        /// <summary>
        /// Each block runs only when the Root reference is that concrete server type; `is` is false
        /// for null, so missing servers are skipped. For each one it sets AutoRun, saves the
        /// config, and then opens or closes the server, so the saved startup state is written
        /// before Open or Close runs. Exceptions are not caught here and propagate to the caller.
        /// </summary>
        public bool Commit()
        {
            if (Root.QuasarenRtspServer is Quasaren.Net.QuasarenRtspServer.IxtaRo.QuasarenRtspServer)
            {
                // Cannot be null here, because the preceding `is` test already passed.
                Quasaren.Net.QuasarenRtspServer.IxtaRo.QuasarenRtspServer quasarenServer = Root.QuasarenRtspServer as Quasaren.Net.QuasarenRtspServer.IxtaRo.QuasarenRtspServer;
                quasarenServer.Configure.AutoRun = this.checkBoxShare.Checked;
                quasarenServer.SaveConfig();
                if (checkBoxShare.Checked)
                    quasarenServer.Open();
                else
                    quasarenServer.Close();
            }

            if (Root.WWWFunctionServer is Quasaren.Net.WWWFunctionServer.WWWFunctionServer)
            {
                Quasaren.Net.WWWFunctionServer.WWWFunctionServer quasarenServer = Root.WWWFunctionServer as Quasaren.Net.WWWFunctionServer.WWWFunctionServer;
                quasarenServer.Configure.AutoRun = this.checkBoxShare.Checked;
                quasarenServer.SaveConfig();
                if (checkBoxShare.Checked)
                    quasarenServer.Open();
                else
                    quasarenServer.Close();
            }

            if (Root.QuasarenServer is Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenServer)
            {
                Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenServer quasarenServer = Root.QuasarenServer as Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenServer;
                quasarenServer.Configure.AutoRun = this.checkBoxShare.Checked;
                quasarenServer.SaveConfig();
                if (checkBoxShare.Checked)
                    quasarenServer.Open();
                else
                    quasarenServer.Close();
            }

            if (Root.PlayBackServer is Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer)
            {
                Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer quasarenServer = Root.PlayBackServer as Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer;
                quasarenServer.Configure.AutoRun = this.checkBoxShare.Checked;
                quasarenServer.SaveConfig();
                if (checkBoxShare.Checked)
                    quasarenServer.Open();
                else
                    quasarenServer.Close();
            }          
            // Only a null check is made here, and no config save is called for this server in this
            // method.
            if (Root.HttpServer != null)
            {
                Root.HttpServer.Autorun = this.checkBoxShare.Checked;
                if (checkBoxShare.Checked)
                    Root.HttpServer.Start();
                else
                    Root.HttpServer.Stop();
            }
            // Returns true on every path that does not throw, so FormFinal logs the network line
            // whenever it calls this.
            return true;
        }
        /// <summary>
        /// Re-checks sharing, matching the designer default.
        /// </summary>
        internal void Clear()
        {
            checkBoxShare.Checked = true;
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
        /// Each SetChildIndex(..., 0) brings a control to the front, so the checkbox, set last,
        /// ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxShare = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ctrlNPictureNext
            // 
            this.ctrlNPictureNext.Click += new System.EventHandler(this.ctrlNPictureNext_Click);

            // 
            // checkBoxShare
            // 
            this.checkBoxShare.AutoSize = true;
            this.checkBoxShare.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.checkBoxShare.Checked = true;
            this.checkBoxShare.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShare.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(238)));
            this.checkBoxShare.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.checkBoxShare.Location = new System.Drawing.Point(33, 172);
            this.checkBoxShare.Name = "checkBoxShare";
            this.checkBoxShare.Size = new System.Drawing.Size(204, 24);
            this.checkBoxShare.TabIndex = 13;
            this.checkBoxShare.Text = "Share devices in network";
            this.checkBoxShare.UseVisualStyleBackColor = false;
            // 
            // FormNet
            // 
            this.ClientSize = new System.Drawing.Size(632, 557);
            this.Controls.Add(this.checkBoxShare);
            this.Name = "FormNet";
            this.Text = "FormNet";

            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureCancel, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureNext, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureBack, 0);            
            this.Controls.SetChildIndex(this.checkBoxShare, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
