/*
 * A form that fills its client area with a playback server settings control and docks an
 * OK/Cancel/Save button bar below it. The bar's three click events drive the form. Save calls the
 * control's Save and leaves the form open. OK saves and then closes. Cancel closes without saving.
 * InitializeComponent has to run first in the constructor, because the lines after it dereference
 * the fields it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Net.PlaybackServer.PlaybackServer_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_GUI
{
    public class PlaybackServerControl : FormBase
    {
        private PlayBackServerCtrl playBackServerCtrl1;
        private OKCanceSave okCanceSave1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PlaybackServerControl()
        {
            InitializeComponent();

            // These colors match the ones InitializeComponent sets, and they run after it, so a
            // value changed here takes precedence over the designer value.
            this.playBackServerCtrl1.BackColor = BasePalette.Graphite;
            this.playBackServerCtrl1.ForeColor = BasePalette.GraySelect;

            this.okCanceSave1.BackColor = BasePalette.Transparent;
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            // Save runs before Close so the control still exists when its values are saved.
            this.playBackServerCtrl1.Save();
            this.Close();
        }

        private void okCanceSave1_SaveClick(object sender, EventArgs e)
        {
            this.playBackServerCtrl1.Save();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps this from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.playBackServerCtrl1 = new Quasaren.Net.PlaybackServer.PlaybackServer_GUI.Controls.PlayBackServerCtrl();
            this.okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
            this.SuspendLayout();
            // 
            // playBackServerCtrl1
            // 
            this.playBackServerCtrl1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.playBackServerCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playBackServerCtrl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.playBackServerCtrl1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.playBackServerCtrl1.Location = new System.Drawing.Point(0, 0);
            this.playBackServerCtrl1.Name = "playBackServerCtrl1";
            this.playBackServerCtrl1.Node = null;
            this.playBackServerCtrl1.Size = new System.Drawing.Size(558, 288);
            this.playBackServerCtrl1.TabIndex = 0;
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.okCanceSave1.CancelVisable = true;
            this.okCanceSave1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCanceSave1.Location = new System.Drawing.Point(0, 288);
            this.okCanceSave1.MinimumSize = new System.Drawing.Size(216, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.okCanceSave1.SaveVisable = true;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new System.Drawing.Size(558, 28);
            this.okCanceSave1.TabIndex = 1;
            this.okCanceSave1.SaveClick += new System.EventHandler(this.okCanceSave1_SaveClick);
            this.okCanceSave1.CancelClick += new System.EventHandler(this.okCanceSave1_CancelClick);
            this.okCanceSave1.OkClick += new System.EventHandler(this.okCanceSave1_OkClick);
            // 
            // PlaybackServerControl
            // 
            this.ClientSize = new System.Drawing.Size(558, 316);
            this.Controls.Add(this.playBackServerCtrl1);
            this.Controls.Add(this.okCanceSave1);
            this.Name = "PlaybackServerControl";
            this.ShowIcon = false;
            this.Text = "Playback Server Control";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
