/*
 * Provides the shared frame for wizard pages: the constructor builds the designer controls,
 * recolors them from the palette, tries to load a background image and replaces the button
 * captions with shared texts. Navigation relies on nested modal dialogs. Each page calls ShowNext,
 * which hides it and waits until the next page closes. That page's result then decides whether the
 * waiting page reappears or closes too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Config.Config_GUI.Wizard
{
    /// <summary>
    /// Base for every wizard page. It holds the shared Back, Next and Cancel buttons and the info
    /// label, and pages are chained through ShowNext.
    /// </summary>
    public class FormBaseWiz : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormBaseWiz()

        {
            // Must run first, because the control fields stay null until the designer code creates
            // them.
            InitializeComponent();

            // The palette colors replace the fixed colors set in the designer code.
            labelInfo.BackColor = CalsavexPalette.BasePalette.Transparent;
            labelInfo.ForeColor = CalsavexPalette.BasePalette.TextDark;

            labelInfo.ForeColor = CalsavexPalette.BasePalette.White;

            ctrlNPictureBack.BackColor = CalsavexPalette.BasePalette.DimGray;
            ctrlNPictureNext.BackColor = CalsavexPalette.BasePalette.DimGray;
            ctrlNPictureCancel.BackColor = CalsavexPalette.BasePalette.DimGray;

            this.BackColor = CalsavexPalette.BasePalette.Graphite;

            try
            {
                // If the layout image is missing or unreadable, the exception is ignored and the
                // page keeps its plain Graphite background.
                BackgroundImage = Image.FromFile(PaletteSingleton.LayoutPath + "quasaren_setup-wizard.png");
            }
            catch
            {
            }

            // Runs after InitializeComponent, so the shared texts overwrite the designer captions
            // "Back", "Next" and "Cancel".
            SetTexts();
        }

        private void SetTexts()
        {
            ctrlNPictureCancel.Text = Quasaren.Common.Static.StaticTexts.text_Cancel;
            ctrlNPictureBack.Text = Quasaren.Common.Static.StaticTexts.text_previousPage;
            ctrlNPictureNext.Text = Quasaren.Common.Static.StaticTexts.text_nextPage;
        }

        /// <summary>
        /// Cancel makes each page waiting in ShowNext close as well, so the whole chain of pages
        /// unwinds.
        /// </summary>
        private void ctrlNPictureCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ctrlNPictureBack_Click(object sender, EventArgs e)
        {
            // Retry tells the calling page's ShowNext to show that page again, which is how Back
            // works.
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Shows the next page modally while this one is hidden. Retry brings this page back. Any
        /// other result closes this page too.
        /// </summary>
        protected void ShowNext(Form form)
        {
            // Hiding first keeps a single page visible while ShowDialog blocks here until the next
            // page closes.
            Hide();
            // Retry is the only result that shows this page again. OK, Cancel or any other result
            // leads to Close, which passes the unwinding up to the page that opened this one.
            if (form.ShowDialog() == DialogResult.Retry)
                Show();
            else
                Close();
        }



        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBaseWiz));
            this.labelInfo = new System.Windows.Forms.Label();
            this.ctrlNPictureBack = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureNext = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelInfo.Location = new System.Drawing.Point(30, 389);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(426, 91);
            this.labelInfo.TabIndex = 12;
            this.labelInfo.Text = "label1 ,iasdfadf ,masdfasd,asdfasd";
            // 
            // ctrlNPictureBack
            // 
            this.ctrlNPictureBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPictureBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureBack.HideText = false;
            this.ctrlNPictureBack.Location = new System.Drawing.Point(333, 514);
            this.ctrlNPictureBack.Name = "ctrlNPictureBack";
            this.ctrlNPictureBack.Size = new System.Drawing.Size(85, 22);
            this.ctrlNPictureBack.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureBack.TabIndex = 11;
            this.ctrlNPictureBack.Text = "Back";
            this.ctrlNPictureBack.ToolTipString = "";
            this.ctrlNPictureBack.Click += new System.EventHandler(this.ctrlNPictureBack_Click);
            // 
            // ctrlNPictureNext
            // 
            this.ctrlNPictureNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPictureNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureNext.HideText = false;
            this.ctrlNPictureNext.Location = new System.Drawing.Point(424, 514);
            this.ctrlNPictureNext.Name = "ctrlNPictureNext";
            this.ctrlNPictureNext.Size = new System.Drawing.Size(85, 22);
            this.ctrlNPictureNext.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureNext.TabIndex = 10;
            this.ctrlNPictureNext.Text = "Next";
            this.ctrlNPictureNext.ToolTipString = "";
            // 
            // ctrlNPictureCancel
            // 
            this.ctrlNPictureCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPictureCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureCancel.HideText = false;
            this.ctrlNPictureCancel.Location = new System.Drawing.Point(515, 514);
            this.ctrlNPictureCancel.Name = "ctrlNPictureCancel";
            this.ctrlNPictureCancel.Size = new System.Drawing.Size(85, 22);
            this.ctrlNPictureCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureCancel.TabIndex = 9;
            this.ctrlNPictureCancel.Text = "Cancel";
            this.ctrlNPictureCancel.ToolTipString = "";
            this.ctrlNPictureCancel.Click += new System.EventHandler(this.ctrlNPictureCancel_Click);
            // 
            // FormBaseWiz
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(632, 557);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.ctrlNPictureBack);
            this.Controls.Add(this.ctrlNPictureNext);
            this.Controls.Add(this.ctrlNPictureCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBaseWiz";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormBase";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// These are protected so derived pages can set the label text and react to the buttons.
        /// </summary>
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureBack;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureNext;
        protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureCancel;
        protected System.Windows.Forms.Label labelInfo;
    }
}
