using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.InputOutputCommon.Stream;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.IO;
using Quasaren.Forms.FenvaZa.Controls.IO.Presenter;
using System;
using System.Windows.Forms;
using Quasaren.Common.Base.NFile;

namespace Quasaren.InputOutputCommon.Controls
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Represents a control for editing stream supervisors 
    /// </summary>
    public class StreamSupervisorsEditor : NBaseFormWithButtons
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// List of stream supervisors.
        /// </summary>
        private StreamSupervisors currentList = new StreamSupervisors();
        /// <summary>
        /// Camera presenter for editing camera streams.
        /// </summary>
        private CtrlCameraPresenter camerasPresenter = new CtrlCameraPresenter();
        /// <summary>
        /// Camera stream settings.
        /// </summary>
        private Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream.Settings camerasParameter = new Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream.Settings()
        {
            isAutoSaveOn = true,
            mode = TreeDeviceMode.TvIpStreamMode,
            checkedDeviceEnable = true
        };
        private Label lbSelectStream;
        private CtrlCameraStream CamerasPanel;
        private FlowLayoutPanel flpCounterName;
        private Label lbName;
        private TextBox tbName;
        private Label lbNameExist;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnRemove;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnAdd;
        private ListBox ListView;

        /// <summary>
        /// Creates a new instance of the <see cref="StreamSupervisorsEditor"/> class. 
        /// </summary>
        public StreamSupervisorsEditor()
        {
            InitializeComponent();
            // Set after InitializeComponent so the designer code cannot override the start
            // position.
            this.StartPosition = FormStartPosition.CenterScreen;           
            InitializeControlsColor();
            InitializeControls();
            SetText();
            // The presenter must be connected before UpdateDataOnCamerasPanel, which initializes
            // it with the selected item's camera ids.
            CamerasPanel.ConnectPresenter(camerasPresenter);
            InitializeAndDataConnection();
            UpdateDataOnCamerasPanel();
        }
        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            lbNameExist.Visible = false;
        }
        /// <summary>
        /// Initializes the colors of the controls.
        /// </summary>
        private void InitializeControlsColor()
        {
            lbNameExist.ForeColor = System.Drawing.Color.Red;
            lbSelectStream.ForeColor = BasePalette.Gainsboro;
            lbName.ForeColor = BasePalette.Gainsboro;
        }
        /// <summary>
        /// Sets the text of the controls.
        /// </summary>
        private void SetText()
        {
            this.Text = StaticTexts.text_streamSupervisors;

            lbName.Text = StaticTexts.text_name;
            lbNameExist.Text = StaticTexts.text_NameAlreadyExist;
            lbSelectStream.Text = StaticTexts.text_SelectStream;
            btnAdd.Text = StaticTexts.text_create;
            btnRemove.Text = StaticTexts.text_remove;
        }
        /// <summary>
        /// Initializes the <see cref="StreamSupervisors"/> list and binds it to the user interface.
        /// </summary>
        private void InitializeAndDataConnection()
        {
            // The edited list is a new StreamSupervisors built from the engine's supervisors, so
            // edits stay apart from the engine until SaveChanges rebuilds it, and IsContentChanged
            // compares the two.
            var l = new StreamSupervisors((Root.SupervisorsEngine as StreamSupervisorsEngine).Supervisors);
            currentList = l;
            // Binding to currentList.List means every add, remove or rename must be followed by a
            // rebind for the list box to show it.
            ListView.DataSource = currentList.List;
        }
        /// <summary>
        /// Updates data when changing the selection.
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 while the data source is being reset, so the panel is only
                // refreshed for a real selection.
                if (ListView.SelectedIndex != -1)
                {
                    lbNameExist.Visible = false;
                    UpdateDataOnCamerasPanel();
                }
            }
            catch { }
        }
        /// <summary>
        /// Updates data on the camera panel.
        /// </summary>
        private void UpdateDataOnCamerasPanel()
        {
            if (ListView.SelectedItem != null)
            {
                lbNameExist.Visible = false;
                tbName.Text = (ListView.SelectedItem as StreamSupervisor).Name;
                lbNameExist.Visible = false;
                // Parameters are reapplied before the presenter is given the new camera id list,
                // so each selection starts from the same panel settings.
                CamerasPanel.InitializeParameter(camerasParameter);
                camerasPresenter.Inicialize((ListView.SelectedItem as StreamSupervisor).CameraIdList);
            }
        }
        /// <summary>
        /// Checks the name in the text field to see if it already exists, but only if the text field is not empty.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // An empty name is never flagged; the warning follows the current text and is also
            // hidden on selection change.
            lbNameExist.Visible = tbName.Text != "" && currentList.Exists(tbName.Text);
        }
        /// <summary>
        /// Renames the selected item in the list.
        /// </summary>
        private void RenameItem()
        {
            if (ListView.SelectedIndex != -1)
            {
                try
                {
                    // The item is renamed in place and taken back by index, because rebinding
                    // clears the selection and it has to be restored afterwards.
                    currentList.List[ListView.SelectedIndex].Name = tbName.Text;
                    var item = currentList.List[ListView.SelectedIndex];
                    RefreshListView();
                    ListView.SelectedItem = item;
                    // Caret position is saved and put back after the list rebinds, without
                    // taking focus, since this runs while focus is leaving the text box.
                    var start = tbName.SelectionStart;
                    tbName.SelectionLength = 0;
                    tbName.SelectionStart = start;
                }
                catch { }
            }
        }
        /// <summary>
        /// Adds a new stream supervisor to the list.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.flpCounterName.Enabled = true;
            this.btnRemove.Enabled = true;

            var newStreamSupervisor = new StreamSupervisor()
            {
                Name = StaticTexts.text_new + DateTime.Now.ToString("ddMMyyyyhhmmssf")
            };

            currentList.List.Add(newStreamSupervisor);
            RefreshListView();
            ListView.SelectedItem = newStreamSupervisor;
            tbName.Focus();
            tbName.SelectAll();
        }
        /// <summary>
        /// Removes the selected item from the list.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The upper bound check keeps RemoveAt inside the list if the box and the list have
            // drifted apart.
            if (ListView.SelectedIndex != -1 && ListView.SelectedIndex <= currentList.List.Count - 1)
            {
                currentList.List.RemoveAt(ListView.SelectedIndex);
            }

            // Setting DataSource to null first forces the list box to reread the list; assigning
            // the same list again would not refresh it.
            ListView.DataSource = null;
            ListView.DataSource = currentList.List;

            // With nothing left the name box is cleared; otherwise the first item is selected so
            // the panel shows a valid supervisor.
            if (ListView.Items.Count == 0)
            {
                tbName.Text = "";
            }
            else if (ListView.Items.Count > 0)
            {
                ListView.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Refreshes the list of stream supervisors.
        /// </summary>
        private void RefreshListView()
        {
            ListView.DataSource = null;
            ListView.DataSource = currentList.List;
        }
        /// <summary>
        /// Determines whether the edited list differs from the list held by the engine.
        /// </summary>
        /// <returns>True if the edited list differs, otherwise false.</returns>
        protected override bool IsContentChanged()
        {
            return ObjectComparer.CurrentListIsDifferentThenOrginal<System.Collections.IList>((Root.SupervisorsEngine as StreamSupervisorsEngine).Supervisors.List, currentList.List);
        }
        /// <summary>
        /// Saves the changes by rebuilding the engine's list from the edited list.
        /// </summary>
        protected override void SaveChanges()
        {
            (Root.SupervisorsEngine as StreamSupervisorsEngine).RebuiltList(this.currentList.List);
        }
        /// <summary>
        /// Renames the item in the list if another item with the same name does not exist.
        /// </summary>
        private void tbName_Leave(object sender, EventArgs e)
        {
            // A rename happens only when the name really changed and the duplicate warning is
            // hidden, so a name already in use is never applied.
            if (ListView.SelectedIndex != -1 && currentList.List[ListView.SelectedIndex].Name != tbName.Text && !lbNameExist.Visible)
            {
                RenameItem();
            }
        }
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            lbSelectStream = new System.Windows.Forms.Label();
            flpCounterName = new System.Windows.Forms.FlowLayoutPanel();
            lbName = new System.Windows.Forms.Label();
            tbName = new System.Windows.Forms.TextBox();
            lbNameExist = new System.Windows.Forms.Label();
            btnRemove = new Forms.NBase_GUI.Controls.CtrlNPicture();
            btnAdd = new Forms.NBase_GUI.Controls.CtrlNPicture();
            ListView = new System.Windows.Forms.ListBox();
            CamerasPanel = new Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream();
            flpCounterName.SuspendLayout();
            SuspendLayout();
            // 
            // lblSelectStream
            // 
            lbSelectStream.AutoSize = true;
            lbSelectStream.Location = new System.Drawing.Point(553, 22);
            lbSelectStream.Name = "lblSelectStream";
            lbSelectStream.Size = new System.Drawing.Size(74, 13);
            lbSelectStream.TabIndex = 148;
            lbSelectStream.Text = "Select  stream";
            // 
            // flpCounterName
            // 
            flpCounterName.Controls.Add(lbName);
            flpCounterName.Controls.Add(tbName);
            flpCounterName.Controls.Add(lbNameExist);
            flpCounterName.Location = new System.Drawing.Point(171, 12);
            flpCounterName.Name = "flpCounterName";
            flpCounterName.Size = new System.Drawing.Size(327, 32);
            flpCounterName.TabIndex = 146;
            // 
            // lbName
            // 
            lbName.AutoSize = true;
            lbName.Location = new System.Drawing.Point(0, 15);
            lbName.Margin = new Padding(0, 15, 0, 0);
            lbName.Name = "labelName";
            lbName.Size = new System.Drawing.Size(35, 13);
            lbName.TabIndex = 108;
            lbName.Text = "Name";
            // 
            // tbName
            // 
            tbName.Location = new System.Drawing.Point(35, 10);
            tbName.Margin = new Padding(0, 10, 0, 0);
            tbName.MaxLength = 24;
            tbName.Name = "tbName";
            tbName.Size = new System.Drawing.Size(156, 20);
            tbName.TabIndex = 107;
            tbName.TextChanged += tbName_TextChanged;
            tbName.Leave += tbName_Leave;
            // 
            // lbNameExist
            // 
            lbNameExist.AutoSize = true;
            lbNameExist.Location = new System.Drawing.Point(194, 15);
            lbNameExist.Margin = new Padding(3, 15, 3, 0);
            lbNameExist.Name = "labelNameExist";
            lbNameExist.Size = new System.Drawing.Size(99, 13);
            lbNameExist.TabIndex = 109;
            lbNameExist.Text = "Name already exist!";
            // 
            // btnRemove
            // 
            btnRemove.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            btnRemove.HideText = false;
            btnRemove.Location = new System.Drawing.Point(95, 275);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(73, 22);
            btnRemove.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            btnRemove.TabIndex = 145;
            btnRemove.Text = "Remove";
            btnRemove.ToolTipString = "";
            btnRemove.Click += btnRemove_Click;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            btnAdd.HideText = false;
            btnAdd.Location = new System.Drawing.Point(12, 275);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(78, 22);
            btnAdd.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            btnAdd.TabIndex = 144;
            btnAdd.Text = "Create new";
            btnAdd.ToolTipString = "";
            btnAdd.Click += btnAdd_Click;
            // 
            // ListView
            // 
            ListView.FormattingEnabled = true;
            ListView.Location = new System.Drawing.Point(12, 12);
            ListView.Name = "ListView";
            ListView.Size = new System.Drawing.Size(156, 251);
            ListView.TabIndex = 143;
            ListView.SelectedIndexChanged += ListView_SelectedIndexChanged;
            // 
            // CamerasPanel
            // 
            CamerasPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            CamerasPanel.Location = new System.Drawing.Point(556, 50);
            CamerasPanel.Name = "CamerasPanel";
            treeNode1.Name = "";
            treeNode1.Text = "";
            CamerasPanel.Node = treeNode1;
            CamerasPanel.Size = new System.Drawing.Size(508, 388);
            CamerasPanel.TabIndex = 147;
            // 
            // StreamSupervisorsEditor
            // 
            ClientSize = new System.Drawing.Size(1205, 518);
            Controls.Add(lbSelectStream);
            Controls.Add(CamerasPanel);
            Controls.Add(flpCounterName);
            Controls.Add(btnRemove);
            Controls.Add(btnAdd);
            Controls.Add(ListView);
            Name = "StreamSupervisorsEditor";
            Text = "StreamSupervisorsEditor";
            Controls.SetChildIndex(ListView, 0);
            Controls.SetChildIndex(btnAdd, 0);
            Controls.SetChildIndex(btnRemove, 0);
            Controls.SetChildIndex(flpCounterName, 0);
            Controls.SetChildIndex(CamerasPanel, 0);
            Controls.SetChildIndex(lbSelectStream, 0);
            flpCounterName.ResumeLayout(false);
            flpCounterName.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Disposes of the resources used by this form.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
