/*
 * Shows a list of ActionCounter items in a list box, with Create and Remove buttons below it.
 * Setting DataSource binds the list box to the given collection's List. Both buttons change that
 * shared list directly and then rebind the list box so the change appears. DataSource must be set
 * before either button is clicked, because both handlers use List.
 */
using Quasaren.Common.Base;
using Quasaren.Common.CtrlsProperty;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.InputOutputCommon.Counters;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.InputOutputCommon.Controls
{
    public class ListBoxWithButtons : UserControl
    {
        private List<ActionCounter> List;
        private IContainer components;
        private ListBoxCtrl ThisListBox;
        private FlowLayoutPanel flowLayoutPanel1;
        private CtrlNPicture btnCreate;
        private CtrlNPicture btnRemove;

        public ListBoxWithButtons()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Write-only. It keeps the collection's own List rather than a copy, so adds and removes
        /// here change that collection.
        /// </summary>
        public ActionCounters DataSource 
        {
            set
            {
                List = value.List;
                ThisListBox.DataSource = List;
                RefreshDataSource();
            }
        }

        /// <summary>
        /// Sets DataSource to null and then back, which makes the list box read the list again. A
        /// plain List raises no change events, so without this, added or removed items would not
        /// show.
        /// </summary>
        void RefreshDataSource()
        {
            var txt = ThisListBox.DataSource;
            ThisListBox.DataSource = null;
            ThisListBox.DataSource = txt;
        }
        #region Events
        private void ThisListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                var index = ThisListBox.SelectedIndex;
            }
            catch { }
        }
        #endregion Events
        #region Buttons
        private void btnCreate_Click(object sender, System.EventArgs e)
        {
            btnRemove.Enabled = true;

            // The name is a text prefix plus the current time to tenths of a second, in a 12-hour
            // format, which keeps names from separate clicks apart.
            var item = new ActionCounter() { Name = StaticTexts.text_new + System.DateTime.Now.ToString("ddMMyyyyhhmmssf") };
            List.Add(item);
            RefreshDataSource();
        }
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            var si = ThisListBox.SelectedIndex;
            // Skips the removal when nothing is selected (-1) or the index is past the end of
            // List, but still rebinds.
            if (si != -1 && si < List.Count)
            {
                List.RemoveAt(ThisListBox.SelectedIndex);
            }
            RefreshDataSource();

            // The rebind can leave the selection somewhere else, so the first remaining item is
            // selected if there is one.
            if (ThisListBox.Items.Count > 0)
            {
                ThisListBox.SelectedIndex = 0;
            }
        }
        #endregion Buttons
        #region Designer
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCreate = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ThisListBox = new Quasaren.Common.CtrlsProperty.ListBoxCtrl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCreate);
            this.flowLayoutPanel1.Controls.Add(this.btnRemove);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 284);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(192, 36);
            this.flowLayoutPanel1.TabIndex = 133;
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnCreate.HideText = false;
            this.btnCreate.Location = new System.Drawing.Point(3, 3);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(78, 22);
            this.btnCreate.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable;
            this.btnCreate.TabIndex = 134;
            this.btnCreate.Text = "Create new";
            this.btnCreate.ToolTipString = "";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnRemove.HideText = false;
            this.btnRemove.Location = new System.Drawing.Point(87, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(73, 22);
            this.btnRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable;
            this.btnRemove.TabIndex = 135;
            this.btnRemove.Text = "Remove";
            this.btnRemove.ToolTipString = "";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // ThisListBox
            // 
            this.ThisListBox.FormattingEnabled = true;
            this.ThisListBox.IntegralHeight = false;
            this.ThisListBox.Location = new System.Drawing.Point(3, 3);
            this.ThisListBox.Name = "ListBoxxx";
            this.ThisListBox.Size = new System.Drawing.Size(181, 275);
            this.ThisListBox.TabIndex = 132;
            this.ThisListBox.SelectedIndexChanged += new System.EventHandler(this.ThisListBox_SelectedIndexChanged);
            // 
            // ListBoxWithButtons
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.ThisListBox);
            this.Name = "ListBoxWithButtons";
            this.Size = new System.Drawing.Size(192, 320);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer

    }
}
