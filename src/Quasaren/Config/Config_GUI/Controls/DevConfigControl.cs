/*
 * Hosts four device-configuration tabs (general, recording, analytics, advanced) and forwards each
 * object selection to the control on the active tab. Before leaving a tab or changing the
 * selection, it asks whether to save that control's unsaved changes. IsChanged, Save and Reset are
 * passed to every control placed directly on the tab pages. The handlers share three fields:
 * activeTab, lastSelectedObject and lastSelectSender. SelectObject records the selection so that a
 * later tab switch can replay it to the newly shown control.
 */
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Enum;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class DevConfigControl : UserControl, IClose, ISave, ISelectedElement
    {
        TreeNode node;
        /// <summary>
        /// Child control that receives selections and timer refreshes. The constructor sets it to
        /// the general control, and tab switches reassign it by page index.
        /// </summary>
        ISelectedElement activeTab = null;
        /// <summary>
        /// The last selection and its sender are kept so they can be replayed to whichever tab
        /// becomes active.
        /// </summary>
        object lastSelectedObject = null;
        object lastSelectSender = null;

        NTabControl tabControl_devConfig;
        TabPage tabPage_advanced;
        TabPage tabPage_RecordingMode;
        TabPage tabPage_general;
        CtrlGeneralConfig ctrlGeneralConfig1;
        CtrlAdvancedConfig ctrlAdvancedConfig1;
        private System.Windows.Forms.Timer timer1;
        RecordingConfigure recordingConfiguration1;

        System.ComponentModel.IContainer components = null;
        private TabPage tabPage_Analytics;
        private CtrlAnalyticsRecorder ctrlAnalytic1;

        public DevConfigControl()
        {
            // InitializeComponent must run first, because every later call here touches the
            // controls it creates.
            InitializeComponent();
            InitializeControlsColors();
            try
            {
                Quasaren.Globalizator.Globalizator.TranslateControlsNoRecurency(this);
                activeTab = ctrlGeneralConfig1;
                SetTexts();
                // The control stays disabled until SelectObject receives an object. Any exception
                // from translation or setup in this block is swallowed.
                this.Enabled = false;
                // Index 1 is the recording page, going by the order the pages are added in the
                // designer.
                if (Root.IsClientMode) tabControl_devConfig.TabPages[1].Enabled = false;
            }
            catch { }           
        }

        void SetTexts()
        {
            tabPage_general.Text = StaticTexts.text_general;
            tabPage_RecordingMode.Text = StaticTexts.text_Recording;
            tabPage_advanced.Text = StaticTexts.text_advanced;
            tabPage_Analytics.Text = StaticTexts.text_RecordingAnalytics;
        }

        void InitializeControlsColors()
        {
            // These palette colours override the ARGB values assigned in the designer.
            tabPage_general.BackColor = BasePalette.Graphite;
            tabPage_RecordingMode.BackColor = BasePalette.Graphite;
            recordingConfiguration1.BackColor = BasePalette.Graphite;
            recordingConfiguration1.ForeColor = BasePalette.Gainsboro;
            tabPage_advanced.BackColor = BasePalette.Graphite;
            ctrlAdvancedConfig1.BackColor = BasePalette.Graphite;
            ctrlAdvancedConfig1.ForeColor = BasePalette.Gainsboro;

            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
        }

        public bool ScheduleEnabled { set { recordingConfiguration1.Enabled = value; } }
        public void SetScheduleCameraName(string cameraName) { }

        #region IClose Members

        /// <summary>
        /// Prompts only when the given control reports changes. Yes saves and allows closing, No
        /// allows closing without saving, and Cancel returns false to keep it open. An unchanged
        /// control returns true with no prompt.
        /// </summary>
        public bool TryClose(IClose controlClose)
        {
            if (controlClose.IsChanged())
            {
                DialogResult res = MessageBox.Show(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (res)
                {
                    case DialogResult.Yes: controlClose.Save(); return true;
                    case DialogResult.No: return true;
                    case DialogResult.Cancel: return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Turns horizontal scrolling on when this control is narrower than the general config
        /// control. Nothing here turns it off again.
        /// </summary>
        private void tabPage_general_Resize(object sender, EventArgs e) { if (this.Size.Width < ctrlGeneralConfig1.Size.Width) tabPage_general.HorizontalScroll.Enabled = true; }

        /// <summary>
        /// Selecting fires before the page changes, so setting e.Cancel keeps the current tab.
        /// Answering Yes saves and No resets, so a tab never keeps unsaved edits once it is left.
        /// </summary>
        private void tabControl_devConfig_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (activeTab != null)
            {
                IClose existActiveTab = activeTab as IClose;
                if (existActiveTab != null && existActiveTab.IsChanged())
                {
                    DialogResult result = NMessageBox.ShowF(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNoCancel);
                    switch (result)
                    {
                        case DialogResult.Yes: existActiveTab.Save(); break;
                        case DialogResult.No: existActiveTab.Reset(); break;
                        case DialogResult.Cancel: e.Cancel = true; return;
                    }
                }
            }

            // Indexes follow the order the pages are added to the tab control. Any other index
            // clears activeTab.
            switch (e.TabPageIndex)
            {
                case 0: activeTab = ctrlGeneralConfig1; break;
                case 1: activeTab = recordingConfiguration1; break;
                case 2: activeTab = ctrlAnalytic1; break;
                case 3: activeTab = ctrlAdvancedConfig1; break;
                default: activeTab = null; break;
            }

            // Replays the last selection so the newly shown tab displays the same object.
            if (activeTab != null) activeTab.SelectObject(lastSelectSender, lastSelectedObject);
        }

        /// <summary>
        /// Runs every 1000 ms (the interval set in the designer). Only an active tab that
        /// implements IControlRefresh is refreshed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            IControlRefresh refresh = activeTab as IControlRefresh;
            if (refresh != null)
                refresh.RefreshControl();
        }

        /// <summary>
        /// Offers only Yes or No; No leaves the edits in place without resetting them. Exceptions
        /// are logged rather than thrown, so the selection change still goes ahead.
        /// </summary>
        void AskSaveSelected()
        {
            if (activeTab != null)
            {
                IClose existActiveTab = activeTab as IClose;
                if (existActiveTab != null)
                {
                    try
                    {
                        if (existActiveTab.IsChanged())
                        {
                            switch (NMessageBox.ShowF(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo, NMessageBoxIcons.Question))
                            {
                                case DialogResult.Yes: existActiveTab.Save();
                                    break;
                            }
                        }
                    }
                    catch (Exception ex) { Root.LogException(ex); }
                }
            }
        }

        #region ISelected Members

        /// <summary>
        /// Ignores selections echoed back from this control and repeats of the same object,
        /// compared by reference. The prompt below applies to the active tab's edits on the
        /// previously shown object.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            if (sender == this) return;
            if (obj == lastSelectedObject) return;
            if (obj == null) Enabled = false;
            lastSelectedObject = obj;
            lastSelectSender = sender;
            AskSaveSelected();

            // A client-side stream object disables the whole control; any other object enables it.
            if (obj is QuasarenStreamOnClient) Enabled = false;
            else Enabled = true;
            // Passes the original sender along so the tab can recognise its own echoes.
            if (activeTab != null)
                activeTab.SelectObject(sender, obj);
        }

        #endregion

        #region IClose Members

        public bool IsDisposedObject { get { return IsDisposed; } }

        /// <summary>
        /// Returns true as soon as any control on any page reports changes.
        /// </summary>
        public bool IsChanged()
        {
            foreach (TabPage page in tabControl_devConfig.Controls)
                if (page.Controls.Count > 0)
                    foreach (Control control in page.Controls)
                    {
                        IClose close = control as IClose;
                        if (control != null)
                            if (close.IsChanged()) return true;
                    }
            return false;
        }

        #endregion

        #region ISave Members

        /// <summary>
        /// Saves every page control, then starts the asynchronous save of device configuration. It
        /// returns true without checking either result.
        /// </summary>
        public bool Save()
        {
            foreach (TabPage page in tabControl_devConfig.Controls)
                if (page.Controls.Count > 0)
                    foreach (Control control in page.Controls)
                    {
                        IClose close = control as IClose;
                        if (control != null) close.Save();
                    }
            Quasaren.Save.Configuration.SaveDevicesAsync();

            return true;
        }

        #endregion

        #region IClose Members


        /// <summary>
        /// Asks every page control to revert its edits; the result is always true.
        /// </summary>
        public bool Reset()
        {
            foreach (TabPage page in tabControl_devConfig.Controls)
                if (page.Controls.Count > 0)
                    foreach (Control control in page.Controls)
                    {
                        IClose close = control as IClose;
                        if (control != null) close.Reset();
                    }
            return true;
        }

        #endregion

        #region ISelectedElement Members

        public TreeNode Node { get { return node; } set { node = value; } }
        
        public string GetInfoChange() { return ""; }

        #endregion
        /// <summary>
        /// Clears the general tab's selection and forgets the last object, so reselecting that same
        /// object afterwards is not skipped by the duplicate check in SelectObject.
        /// lastSelectSender is left unchanged.
        /// </summary>
        internal void Empty()
        {
            ctrlGeneralConfig1.SelectObject(null, null);
            lastSelectedObject = null;
        }
    }
}
