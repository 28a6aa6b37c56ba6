/*
 * Hosts four editor pages (devices, schedule, users and general) in one tab control, each page
 * holding a single editor control. Outside selections arrive through SelectObject, are remembered,
 * and go to the editor of the current page. The schedule editor never receives them. When the user
 * switches pages, the Selecting handler asks the page being left to save, resets the page being
 * entered and replays the remembered selection to it. Closing and IsChanged look across all pages,
 * while Save writes only the current page and then logs the change. Dispose saves the devices tree
 * before the children go away.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Config.Config_GUI.Controls;
using static Quasaren.Config.Config_GUI.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.LogSystem;
using Quasaren.Vss;
using Quasaren.Vss.Enums;
using Quasaren.Forms.NBase_GUI.Enum;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Acts as one close/save/select unit for the configuration screen by handing each call on to
    /// the editors placed on its pages.
    /// </summary>
    public class ControlConfigure : UserControl, IClose, ISelectedElement, ISave
    {
        private System.ComponentModel.IContainer components = null;
        private NTabControl tabControl_configure;
        private System.Windows.Forms.TabPage tabPage_users;
        private System.Windows.Forms.TabPage tabPage_devices;
        private System.Windows.Forms.TabPage tabPage_general;
        /// <summary>
        /// Each page gets exactly one of these editors in InitializeComponent, which is why
        /// IsChanged can look only at a page's first child.
        /// </summary>
        private Configure configure1;
        private DevicesConfigure2 devicesConfigure21;
        private UserConfigure2 userConfigure1;
        private System.Windows.Forms.TabPage tabPage_Schedule;
        private ScheduleConfiguration scheduleConfiguration1;

        public ControlConfigure()
        {
            InitializeComponent();
            // SetTexts runs after translation, so the page titles end up as the StaticTexts
            // values, replacing the titles set in InitializeComponent.
            Globalizator.Globalizator.TranslateControlsNoRecurency(this);
            SetTexts();
            if (Root.BaseQuasarenRoot != null)
                if (Root.BaseQuasarenRoot.UserManager != null)
                {
                    // When the root or its user manager is missing, the users editor keeps the
                    // null UserManager it was given in InitializeComponent.
                    userConfigure1.UserManager = Root.BaseQuasarenRoot.UserManager;
                }
            // Tab index 0 is the devices page, so the active tab has to start as the devices
            // control to match the page shown at start.
            activeTab = devicesConfigure21;
            scheduleConfiguration1.ModeReadonly = false;
        }

        /// <summary>
        /// Gives the four pages their titles from the shared text resources.
        /// </summary>
        private void SetTexts()
        {
            tabPage_general.Text = StaticTexts.text_ApplicationGeneral;
            tabPage_users.Text = StaticTexts.text_users;
            tabPage_devices.Text = StaticTexts.text_devices;
            tabPage_Schedule.Text = StaticTexts.text_schedule;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Selecting the users tab first and then the devices tab makes the Selecting handler
            // run for both pages, so each one is reset and given the last selected object before
            // the panel is shown.
            tabControl_configure.SelectTab(tabPage_users);
            tabControl_configure.SelectTab(tabPage_devices);
            base.OnLoad(e);
        }

        /// <summary>
        /// Returns the users editor created in InitializeComponent, the same instance for the life
        /// of this control.
        /// </summary>
        public UserConfigure2 UserControl
        {
            get
            {
                return userConfigure1;
            }
        }

        public DevicesConfigure2 DevicesControl
        {
            get
            {
                return devicesConfigure21;
            }
        }

        #region IClose Members

        /// <summary>
        /// Returns true when the panel may close.
        /// </summary>
        public bool Closing()
        {
            if (IsChanged())
            {
                NMessageBox nmsg = new NMessageBox();
                // Yes saves and lets the panel close, No drops the changes and closes, and Cancel
                // or closing the box keeps the panel open.
                switch (nmsg.Show(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        Save();
                        return true;
                    case DialogResult.No:
                        return true;
                    default:
                        return false;
                }
            }
            // Nothing unsaved returns true, so the panel closes without asking.
            return true;
        }

        /// <summary>
        /// The tab control's Controls collection holds the pages, and each page's Controls holds
        /// its editor. An empty page is skipped, and the first page that reports changes ends the
        /// loop with true.
        /// </summary>
        public bool IsChanged()
        {
            // Only the first child of each page is checked, so a page whose editor is not its
            // first control never counts as changed.
            foreach (Control op in tabControl_configure.Controls)
            {
                IClose ic = null;
                if (op.Controls.Count > 0)
                    ic = op.Controls[0] as IClose;
                if (ic != null && ic.IsChanged())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false after logging the exception, in which case no configuration-changed entry
        /// is written.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Only the tab shown now is saved. Changes on the other tabs are handled when the
                // user leaves them, through the Selecting handler.
                var op = tabControl_configure.SelectedTab;
                if (op != null)
                {
                    // Unlike IsChanged, every IClose child on the page is saved, not only the
                    // first one.
                    foreach (Control control in  op.Controls)
                    {
                        var item0 = control as IClose;
                        if (item0 != null)
                            item0.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                Root.LogException(ex);
                return false;
            }

            // The change is logged only after every save on the tab has run without throwing.
            saveLog(StaticTexts.text_configurationChanged);
            return true;
        }
        /// <summary>
        /// Writes an application log entry tagged as a configuration change. When no log system
        /// object exists, nothing is recorded and no error is raised.
        /// </summary>
        private void saveLog(string info)
        {
            if(Root.LogSystemObject != null)
            {
                // This reads CurrentLogin from BaseQuasarenRoot without a null check, although the
                // constructor does check that root.
                Root.LogSystemObject.AddLogApplication(info, Priority.normal, LogType.configurationChanged,
                    Root.BaseQuasarenRoot.CurrentLogin, null);
            }
        }

        /// <summary>
        /// Resets every IClose control on every page, not only the current one. It returns true
        /// whatever the children report.
        /// </summary>
        public bool Reset()
        {
            foreach (Control op in tabControl_configure.Controls)
            {
                foreach (Control c in op.Controls)
                {
                    IClose ic = c as IClose;
                    if (ic != null)
                        ic.Reset();
                }
            }
            return true;
        }

        /// <summary>
        /// Hidden from designer serialization. The getter builds a new empty node on each call, and
        /// the setter discards its value.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNode Node
        {
            get
            {
                return new TreeNode();
            }
            set
            {
            }
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }
        #endregion

        /// <summary>
        /// The editor of the current page. It is null when the Selecting handler sees a page index
        /// outside 0 to 3.
        /// </summary>
        ISelectedElement activeTab = null;
        /// <summary>
        /// The last object and sender passed to SelectObject, kept so that a page can be given them
        /// again when it is entered.
        /// </summary>
        object lastSelectedObject = null;
        object lastSelectSender = null;
        #region ISelectedElement Members

        public void SelectObject(object sender, object obj)
        {
            // A repeated object or a call from this panel itself is ignored, so events bounced
            // back between panels cannot start an endless loop.
            if (sender == this || obj == lastSelectedObject)
                return;
            // A disposed panel neither records nor forwards the selection.
            if (IsDisposed)
                return;
            lastSelectedObject = obj;
            lastSelectSender = sender;
            // The selection is recorded even when the current page is the schedule page, so it is
            // replayed once the user moves to another page.
            if (activeTab != null)
                if (activeTab != scheduleConfiguration1)
                    activeTab.SelectObject(sender, obj);
        }
        #endregion

        #region IClose Members

        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }

        #endregion

        /// <summary>
        /// For example, going from devices to users: the devices editor is offered a save,
        /// activeTab becomes userConfigure1, which is reset and then sent lastSelectSender and
        /// lastSelectedObject. The selection is never cancelled here.
        /// </summary>
        private void tabControl_configure_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The page being left is asked about its unsaved changes before the active tab
            // changes, so any save goes to that page's editor.
            if (activeTab != null)
            {
                IClose tabClosed = activeTab as IClose;
                if (tabClosed != null)
                    Static.AskSaveSelected(tabClosed);
            }
            // These cases follow page order, not TabIndex: 0 devices, 1 schedule, 2 users, 3
            // general. Reordering the pages means changing this switch too.
            switch (e.TabPageIndex)
            {
                case 0:
                    activeTab = devicesConfigure21;
                    break;
                case 1:
                    activeTab = scheduleConfiguration1;
                    break;
                case 2:
                    activeTab = userConfigure1;
                    break;
                case 3:
                    activeTab = configure1;
                    break;
                default:
                    activeTab = null;
                    break;
            }
            // The editor being entered is reset first so that it drops any state left from its
            // last visit before it receives the replayed selection.
            if (activeTab != null)
            {
                IClose tabClosed = activeTab as IClose;
                if (tabClosed != null)
                    tabClosed.Reset();
                if (activeTab != scheduleConfiguration1)
                    activeTab.SelectObject(lastSelectSender, lastSelectedObject);
            }
        }

        /// <summary>
        /// Selects the users page and then asks the users editor to select its first group, after
        /// the page switch has made it the active tab.
        /// </summary>
        public void SetTabUsers()
        {
            tabControl_configure.SelectedTab = tabPage_users;
            userConfigure1.SelectFirstGroup();
        }

        private void devicesConfigure21_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The devices tree save and clearing activeTab run only on an explicit dispose, not from a
        /// finalizer. If the save throws, activeTab keeps its value.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The devices tree is saved while the child controls still exist. Errors are
                    // swallowed so that a failed save never stops disposal.
                    devicesConfigure21.SaveTreeGridView();
                    activeTab = null;
                }
                catch
                {
                }
            }


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the tab control, on every page and on this control while children
        /// are added, and is resumed at the end. The order of the Controls.Add calls on the tab
        /// control sets the page indexes.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl_configure = new NTabControl();
            tabPage_devices = new System.Windows.Forms.TabPage();
            devicesConfigure21 = new DevicesConfigure2();
            tabPage_Schedule = new System.Windows.Forms.TabPage();
            scheduleConfiguration1 = new ScheduleConfiguration();
            tabPage_users = new System.Windows.Forms.TabPage();
            userConfigure1 = new UserConfigure2();
            tabPage_general = new System.Windows.Forms.TabPage();
            configure1 = new Configure();
            tabControl_configure.SuspendLayout();
            tabPage_devices.SuspendLayout();
            tabPage_Schedule.SuspendLayout();
            tabPage_users.SuspendLayout();
            tabPage_general.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl_configure
            // 
            tabControl_configure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tabControl_configure.Controls.Add(tabPage_devices);
            tabControl_configure.Controls.Add(tabPage_Schedule);
            tabControl_configure.Controls.Add(tabPage_users);
            tabControl_configure.Controls.Add(tabPage_general);
            tabControl_configure.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl_configure.Location = new System.Drawing.Point(0, 0);
            tabControl_configure.Name = "tabControl_configure";
            tabControl_configure.SelectedIndex = 0;
            tabControl_configure.Size = new System.Drawing.Size(1044, 854);
            tabControl_configure.TabIndex = 0;
            tabControl_configure.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(tabControl_configure_Selecting);
            // 
            // tabPage_devices
            // 
            tabPage_devices.Controls.Add(devicesConfigure21);
            tabPage_devices.Location = new System.Drawing.Point(4, 25);
            tabPage_devices.Name = "tabPage_devices";
            tabPage_devices.Size = new System.Drawing.Size(1036, 825);
            tabPage_devices.TabIndex = 2;
            tabPage_devices.Text = "Devices";
            tabPage_devices.UseVisualStyleBackColor = true;
            // 
            // devicesConfigure21
            // 
            devicesConfigure21.AllowDrop = true;
            devicesConfigure21.AllowSelectObjectInApp = true;
            devicesConfigure21.AutoScroll = true;
            devicesConfigure21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            devicesConfigure21.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            devicesConfigure21.ConfigMode = true;
            devicesConfigure21.Devices = null;
            devicesConfigure21.Dock = System.Windows.Forms.DockStyle.Fill;
            devicesConfigure21.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            devicesConfigure21.Location = new System.Drawing.Point(0, 0);
            devicesConfigure21.Name = "devicesConfigure21";
            devicesConfigure21.Size = new System.Drawing.Size(1036, 825);
            devicesConfigure21.TabIndex = 0;
            devicesConfigure21.Load += new System.EventHandler(devicesConfigure21_Load);
            // 
            // tabPage_Schedule
            // 
            tabPage_Schedule.Controls.Add(scheduleConfiguration1);
            tabPage_Schedule.Location = new System.Drawing.Point(4, 25);
            tabPage_Schedule.Name = "tabPage_Schedule";
            tabPage_Schedule.Size = new System.Drawing.Size(1036, 825);
            tabPage_Schedule.TabIndex = 4;
            tabPage_Schedule.Text = "Schedule";
            tabPage_Schedule.UseVisualStyleBackColor = true;
            // 
            // scheduleConfiguration1
            // 
            scheduleConfiguration1.Dock = System.Windows.Forms.DockStyle.Fill;
            scheduleConfiguration1.EditMode = false;
            scheduleConfiguration1.Location = new System.Drawing.Point(0, 0);
            scheduleConfiguration1.ModeReadonly = false;
            scheduleConfiguration1.Name = "scheduleConfiguration1";
            scheduleConfiguration1.Node = null;
            scheduleConfiguration1.Size = new System.Drawing.Size(1036, 825);
            scheduleConfiguration1.TabIndex = 1;
            // 
            // tabPage_users
            // 
            tabPage_users.Controls.Add(userConfigure1);
            tabPage_users.Location = new System.Drawing.Point(4, 25);
            tabPage_users.Name = "tabPage_users";
            tabPage_users.Size = new System.Drawing.Size(1036, 825);
            tabPage_users.TabIndex = 0;
            tabPage_users.Text = "Users";
            tabPage_users.UseVisualStyleBackColor = true;
            // 
            // userConfigure1
            // 
            userConfigure1.AutoScroll = true;
            userConfigure1.AutoSize = true;
            userConfigure1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            userConfigure1.Dock = System.Windows.Forms.DockStyle.Fill;
            userConfigure1.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            userConfigure1.Location = new System.Drawing.Point(0, 0);
            userConfigure1.Name = "userConfigure1";
            userConfigure1.Size = new System.Drawing.Size(1036, 825);
            userConfigure1.TabIndex = 0;
            userConfigure1.UserManager = null;
            // 
            // tabPage_general
            // 
            tabPage_general.Controls.Add(configure1);
            tabPage_general.Location = new System.Drawing.Point(4, 25);
            tabPage_general.Name = "tabPage_general";
            tabPage_general.Size = new System.Drawing.Size(1036, 825);
            tabPage_general.TabIndex = 3;
            tabPage_general.Text = "General";
            tabPage_general.UseVisualStyleBackColor = true;
            // 
            // configure1
            // 
            configure1.ActuallyUsingIClose = null;
            configure1.AutoScroll = true;
            configure1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            configure1.Dock = System.Windows.Forms.DockStyle.Fill;
            configure1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            configure1.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            configure1.Location = new System.Drawing.Point(0, 0);
            configure1.Name = "configure1";
            configure1.PaleteMode = CalsavexPaleteMode.Dark;
            configure1.Size = new System.Drawing.Size(1036, 825);
            configure1.TabIndex = 1;
            // 
            // ControlConfigure
            // 
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            Controls.Add(tabControl_configure);
            Name = "ControlConfigure";
            Size = new System.Drawing.Size(1044, 854);
            tabControl_configure.ResumeLayout(false);
            tabPage_devices.ResumeLayout(false);
            tabPage_Schedule.ResumeLayout(false);
            tabPage_users.ResumeLayout(false);
            tabPage_users.PerformLayout();
            tabPage_general.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
