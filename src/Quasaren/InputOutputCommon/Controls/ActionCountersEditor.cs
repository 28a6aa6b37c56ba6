/*
 * Lets the user create, rename and remove action counters and choose camera streams for each one,
 * all on a working copy of the counting engine's counter list. The constructor copies the engine's
 * counters into currentList and binds the list box to it. Each selection change pushes the
 * selected counter into actionCounterCtrl1, tbName and the shared camera presenter. Add, remove
 * and rename change currentList.List and then rebind the list box by clearing its DataSource.
 * IsContentChanged compares the copy with the engine's list, and SaveChanges hands the copy back
 * to the engine.
 */
using Quasaren.Common;
using Quasaren.Common.Base.NFile;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.IO;
using Quasaren.Forms.FenvaZa.Controls.IO.Presenter;
using Quasaren.InputOutputCommon.Control;
using Quasaren.InputOutputCommon.Counters;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.InputOutputCommon.Controls
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Dialog that edits a working copy of the counting engine's counter list; the engine is only
    /// rebuilt from that copy when SaveChanges runs.
    /// </summary>
    public class ActionCountersEditor : NBaseFormWithButtons
    {
        #region Private fields

        private IContainer components;
        private Label lbSelectStream;
        private CtrlCameraStream CamerasPanel;
        private FlowLayoutPanel flpCounterName;
        private Label lbName;
        private TextBox tbName;
        private Label lbNameExist;
        private CtrlNPicture btnRemove;
        private CtrlNPicture btnAdd;
        private ListBox ListView;
        private ActionCounterCtrl actionCounterCtrl1;

        /// <summary>
        /// Working copy bound to ListView; replaced in InitializeAndDataConnection, so the list
        /// shown is never the engine's own instance.
        /// </summary>
        private ActionCounters currentList = new ActionCounters();

        /// <summary>
        /// A single presenter serves every counter; UpdateDataOnCamerasPanel loads it again with
        /// the selected counter's CameraIdList on each selection.
        /// </summary>
        private CtrlCameraPresenter camerasPresenter = new CtrlCameraPresenter();

        /// <summary>
        /// These settings are handed to CamerasPanel.InitializeParameter again each time a counter
        /// is shown.
        /// </summary>
        private CtrlCameraStream.Settings camerasParameter = new CtrlCameraStream.Settings
        {
            isAutoSaveOn = true,
            mode = TreeDeviceMode.OnlySelection,
            checkedDeviceEnable = false
        };

        #endregion
        /// <summary>
        /// Order matters: the presenter must be connected and the list bound before
        /// UpdateDataOnCamerasPanel fills the camera panel for the first selection.
        /// </summary>
        public ActionCountersEditor()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            InitializeControlsColor();
            InitializeControls();
            SetText();
            CamerasPanel.ConnectPresenter(camerasPresenter);
            InitializeAndDataConnection();
            UpdateDataOnCamerasPanel();
            CamerasPanel.ColumnHeadersVisible = false;
        }
        void InitializeControls()
        {
            // The duplicate-name warning starts hidden; tbName_TextChanged is what shows it.
            lbNameExist.Visible = false;
        }
        void InitializeControlsColor()
        {
            lbNameExist.ForeColor = Color.Red;
            lbSelectStream.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            lbName.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        }
        void SetText()
        {
            Text = StaticTexts.text_counters;
            lbName.Text = StaticTexts.text_name;
            lbNameExist.Text = StaticTexts.text_NameAlreadyExist;
            lbSelectStream.Text = StaticTexts.text_SelectStream;
            btnAdd.Text = StaticTexts.text_create;
            btnRemove.Text = StaticTexts.text_remove;
        }
        void InitializeAndDataConnection()
        {
            // Assumes Root.CountersEngine is an ActionCountersEngine; any other type gives null
            // here and the next line throws.
            var ActionCountersEngine = Root.CountersEngine as ActionCountersEngine;

            // The engine's counters are wrapped in a new ActionCounters object, and the list box
            // binds to that object's List.
            currentList = new ActionCounters(ActionCountersEngine.Counters);
            ListView.DataSource = currentList.List;
        }
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception raised while refreshing the panels is swallowed, so the selection
            // change itself still completes.
            try
            {
                // SelectedIndex is -1 while the list is rebound through a null DataSource, so
                // those intermediate events do nothing.
                if (ListView.SelectedIndex != -1)
                {
                    lbNameExist.Visible = false;
                    UpdateDataOnCamerasPanel();
                }
            }
            catch { }
        }
        /// <summary>
        /// With no selection the counter control is cleared, but tbName and the camera panel keep
        /// whatever they last showed.
        /// </summary>
        void UpdateDataOnCamerasPanel()
        {
            if(ListView.SelectedItem != null)
            {
                // currentList is passed by ref, so the counter control may replace this field
                // itself.
                actionCounterCtrl1.Update(ListView.SelectedItem as ActionCounter, ref currentList);
            }
            else
            {
                // With no selected item, the counter control is given null.
                actionCounterCtrl1.Update(null, ref currentList);
            }



            if (ListView.SelectedItem != null)
            {
                lbNameExist.Visible = false;
                tbName.Text = (ListView.SelectedItem as IStreamListIOElement).Name;
                // Hidden a second time because assigning tbName.Text fires tbName_TextChanged, and
                // Exists then finds the selected counter's own name.
                lbNameExist.Visible = false;

                CamerasPanel.InitializeParameter(camerasParameter);

                // The presenter is reloaded with the camera ids of the counter now selected.
                camerasPresenter.Inicialize((ListView.SelectedItem as IStreamListIOElement).CameraIdList);
                // The presenter consults CamerasAddingLimitIsNotReached before adding a stream,
                // with 5 as the limit.
                camerasPresenter.SetValidateFunction(currentList.CamerasAddingLimitIsNotReached, 5);
            }
        }

        /// <summary>
        /// The warning follows the current text: it is shown for a duplicate and hidden again
        /// once the name is unique.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // An empty name is never flagged as a duplicate.
            lbNameExist.Visible = tbName.Text != "" && currentList.Exists(tbName.Text);
        }
        void RenameItem()
        {
            if (ListView.SelectedIndex != -1)
            {
                try
                {
                    // Renames in place, then rebinds, because the list box does not redraw item
                    // text from a plain List on its own.
                    currentList.List[ListView.SelectedIndex].Name = tbName.Text;
                    // The reference is kept because rebinding resets the selection; the same
                    // object is selected again afterwards.
                    var item = currentList.List[ListView.SelectedIndex];

                    RefreshListView();
                    // Selecting the item fires SelectedIndexChanged, which runs
                    // UpdateDataOnCamerasPanel and writes the stored name back into tbName.
                    ListView.SelectedItem = item;

                    // The caret position is saved and put back after the rebind, without taking
                    // focus, since this runs while focus is leaving the box.
                    var start = tbName.SelectionStart;
                    tbName.SelectionLength = 0;
                    tbName.SelectionStart = start;
                }
                catch { }
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The name panel and Remove button are enabled whenever a counter is created.
            flpCounterName.Enabled = true;
            btnRemove.Enabled = true;

            // Timestamp suffix (day, month, year, 12-hour clock to tenths of a second) keeps new
            // default names apart; two creations within the same tenth, or an AM/PM pair, would
            // still collide.
            var item = new ActionCounter() { Name = StaticTexts.text_new + DateTime.Now.ToString("ddMMyyyyhhmmssf") };
            // The counter goes only into the working copy. It is then rebound and selected, so its
            // fields show at once.
            currentList.List.Add(item);
            RefreshListView();
            ListView.SelectedItem = item;

            // Focusing and selecting all lets typing replace the default name; tbName_Leave
            // commits the new name.
            tbName.Focus();
            tbName.SelectAll();
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The upper bound check guards against a selection index left over from an older
            // binding.
            if (ListView.SelectedIndex != -1 && ListView.SelectedIndex <= currentList.List.Count - 1)
            {
                // Only the working copy changes; the engine keeps the counter until SaveChanges
                // runs.
                currentList.List.RemoveAt(ListView.SelectedIndex);
            }
            // Setting DataSource to null first forces the ListBox to rebind to the same List
            // instance after it changed.
            ListView.DataSource = null;
            ListView.DataSource = currentList.List;
            // After removing the last counter the fields are emptied, since no selection change
            // will clear them.
            if (ListView.Items.Count == 0)
            {
                tbName.Text = "";
                // This passes null to the counter control, because the list is now empty.
                UpdateDataOnCamerasPanel();
                return;
            }
            if (ListView.Items.Count > 0)
            {
                // The first remaining counter is selected so the fields show it. For example,
                // after removing the third of three counters, index 0 is shown.
                ListView.SelectedIndex = 0;
            }
        }
        void RefreshListView()
        {
            // Setting DataSource to null and back makes the ListBox reread the same List after it
            // has been changed in place. Add and rename both use this.
            ListView.DataSource = null;
            ListView.DataSource = currentList.List;
        }
        protected override bool IsContentChanged()
        {
            // The direct cast throws if the engine is a different type, unlike the as cast used
            // elsewhere.
            var counters = ((ActionCountersEngine)Root.CountersEngine).Counters;
            // Compares the engine's stored list with the working copy to decide whether there are
            // unsaved changes.
            return ObjectComparer.CurrentListIsDifferentThenOrginal(counters.List, (IList)currentList.List);
        }
        /// <summary>
        /// Hands the working list to the engine's RebuiltList. No add, remove or rename touches the
        /// engine before this runs.
        /// </summary>
        protected override void SaveChanges()
        {
            (Root.CountersEngine as ActionCountersEngine).RebuiltList(currentList.List);
        }
        #region buttons
        private void tbName_Leave(object sender, EventArgs e)
        {
            // A rename is committed only when the name differs and is not flagged as a duplicate;
            // a flagged name is dropped when focus leaves.
            if (ListView.SelectedIndex != -1)
            {
                // The name in the text box is compared with the name stored on the selected
                // counter in the working copy.
                if (currentList.List[ListView.SelectedIndex].Name != tbName.Text && !lbNameExist.Visible)
                {
                    RenameItem();
                }
            }
        }

        #endregion buttons
        #region Designer
        /// <summary>
        /// The components container is disposed before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires tbName's TextChanged and Leave, the list
        /// box's selection change and both buttons' clicks. The captions set here are overwritten
        /// by SetText in the constructor. tbName.MaxLength of 24 caps what the user can type as a
        /// counter name.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("");
            this.lbSelectStream = new System.Windows.Forms.Label();
            this.flpCounterName = new System.Windows.Forms.FlowLayoutPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbNameExist = new System.Windows.Forms.Label();
            this.btnRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnAdd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ListView = new System.Windows.Forms.ListBox();
            this.CamerasPanel = new Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream();
            this.actionCounterCtrl1 = new Quasaren.InputOutputCommon.Control.ActionCounterCtrl();
            this.flpCounterName.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSelectStream
            // 
            this.lbSelectStream.AutoSize = true;
            this.lbSelectStream.Location = new System.Drawing.Point(553, 22);
            this.lbSelectStream.Name = "lbSelectStream";
            this.lbSelectStream.Size = new System.Drawing.Size(74, 13);
            this.lbSelectStream.TabIndex = 148;
            this.lbSelectStream.Text = "Select  stream";
            // 
            // flpCounterName
            // 
            this.flpCounterName.Controls.Add(this.lbName);
            this.flpCounterName.Controls.Add(this.tbName);
            this.flpCounterName.Controls.Add(this.lbNameExist);
            this.flpCounterName.Location = new System.Drawing.Point(171, 12);
            this.flpCounterName.Name = "flpCounterName";
            this.flpCounterName.Size = new System.Drawing.Size(327, 32);
            this.flpCounterName.TabIndex = 146;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(0, 15);
            this.lbName.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(35, 13);
            this.lbName.TabIndex = 108;
            this.lbName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(35, 10);
            this.tbName.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tbName.MaxLength = 24;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(156, 20);
            this.tbName.TabIndex = 107;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            // 
            // lbNameExist
            // 
            this.lbNameExist.AutoSize = true;
            this.lbNameExist.Location = new System.Drawing.Point(194, 15);
            this.lbNameExist.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.lbNameExist.Name = "lbNameExist";
            this.lbNameExist.Size = new System.Drawing.Size(99, 13);
            this.lbNameExist.TabIndex = 109;
            this.lbNameExist.Text = "Name already exist!";
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnRemove.HideText = false;
            this.btnRemove.Location = new System.Drawing.Point(95, 275);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(73, 22);
            this.btnRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable;
            this.btnRemove.TabIndex = 145;
            this.btnRemove.Text = "Remove";
            this.btnRemove.ToolTipString = "";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnAdd.HideText = false;
            this.btnAdd.Location = new System.Drawing.Point(12, 275);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(78, 22);
            this.btnAdd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable;
            this.btnAdd.TabIndex = 144;
            this.btnAdd.Text = "Create new";
            this.btnAdd.ToolTipString = "";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ListView
            // 
            this.ListView.FormattingEnabled = true;
            this.ListView.Location = new System.Drawing.Point(12, 12);
            this.ListView.Name = "ListView";
            this.ListView.Size = new System.Drawing.Size(156, 251);
            this.ListView.TabIndex = 143;
            this.ListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            // 
            // CamerasPanel
            // 
            this.CamerasPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.CamerasPanel.Location = new System.Drawing.Point(556, 50);
            this.CamerasPanel.Name = "CamerasPanel";
            treeNode9.Name = "";
            treeNode9.Text = "";
            this.CamerasPanel.Node = treeNode9;
            this.CamerasPanel.RowsCount = 2;
            this.CamerasPanel.Size = new System.Drawing.Size(508, 388);
            this.CamerasPanel.TabIndex = 147;
            // 
            // actionCounterCtrl1
            // 
            this.actionCounterCtrl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.actionCounterCtrl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.actionCounterCtrl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.actionCounterCtrl1.Location = new System.Drawing.Point(174, 50);
            this.actionCounterCtrl1.Name = "actionCounterCtrl1";
            this.actionCounterCtrl1.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Text_Box;
            this.actionCounterCtrl1.Size = new System.Drawing.Size(357, 255);
            this.actionCounterCtrl1.TabIndex = 149;
            // 
            // ActionCountersEditor
            // 
            this.ClientSize = new System.Drawing.Size(1205, 518);
            this.Controls.Add(this.actionCounterCtrl1);
            this.Controls.Add(this.lbSelectStream);
            this.Controls.Add(this.CamerasPanel);
            this.Controls.Add(this.flpCounterName);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.ListView);
            this.Name = "ActionCountersEditor_New";
            this.Text = "N E W";
            this.Controls.SetChildIndex(this.ListView, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.flpCounterName, 0);
            this.Controls.SetChildIndex(this.CamerasPanel, 0);
            this.Controls.SetChildIndex(this.lbSelectStream, 0);
            this.Controls.SetChildIndex(this.actionCounterCtrl1, 0);
            this.flpCounterName.ResumeLayout(false);
            this.flpCounterName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer
    }
}
