/*
 * A dockable window that hosts a device list recorder control, with Apply, Close and Reset buttons
 * along the bottom. On Load it reads RecorderSettings and pushes the size, folder path and
 * delete-after values into the control. Apply and form closing both copy those values back through
 * SaveChanges, which also starts saving the device configuration. Apply first stops the playback
 * server if it is running, after the user confirms, and reopens it afterwards. The Ctrl+Alt+W
 * shortcut toggles the recorder's UseWriteBufferingWhileCreatingBox flag, and an asterisk in the
 * title shows when it is on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using static Quasaren.FileSystem.Recorder.Recorder;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Globalizator = Quasaren.Globalizator.Globalizator;
using Quasaren.Common.Static;
namespace Quasaren.FileSystem.NRecorder_GUI_2.Forms
{
    /// <summary>
    /// default device list 
    /// </summary>
    public partial class DeviceListRecorderForm : DockContent, IDeviceListRecorderForm, ISelectedElement
    {
        /// <summary>
        /// Texts read by SetTranslateVAriables, RefreshTitle and the Apply handler.
        /// </summary>
        string text_RecorderText = "Recorder";
        string text_ToolTipApply = "Save the change. This option cannot be restored. Please be sure, what you are doing.";
        string text_ToolTipClose = "Close this window. Do not save.";
        string text_playbackServerIsrunning = "This operation requires stoping playback server. Do You wish to continue?";
        private List<IDevice> devices;

        /// <summary>
        /// Replaces the designer tooltips, which all read "Start diagnostic", and rebuilds the
        /// title, so it must run after InitializeComponent has created the buttons.
        /// </summary>
        void SetTranslateVAriables()
        {
            ctrlNPicture_apply.ToolTipString = text_ToolTipApply;
            ctrlNPicture_Close.ToolTipString = text_ToolTipClose;
            ctrlNPicture_Reset.ToolTipString = StaticTexts.text_reset;

            RefreshTitle();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceListRecorderForm()
        {            
            // This runs before InitializeComponent, while every control field is still null. The
            // controls themselves go to TranslateControls further down.
            Globalizator.Globalizator.TranslateStrings(this, "");


            this.ForeColor = BasePalette.Gainsboro;
            InitializeComponent();
			// These palette colors are assigned after InitializeComponent, so they override the
			// designer values, which happen to be the same colors.
			ctrlNPicture_apply.BackColor = BasePalette.DimGray;
			panel1.BackColor = BasePalette.DimGray;
			ctrlNPicture_Close.BackColor = BasePalette.DimGray;
            nToolStripMenuItem1.OffSecondColorFont = BasePalette.Silver;
            nToolStripMenuItem1.OnSecondColorFont = BasePalette.LightGray;
            this.BackColor = BasePalette.TextDark;
            deviceListRecorder.BackColor = BasePalette.DimGray;
            deviceListRecorder.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_Reset.BackColor = BasePalette.DimGray;
            
            // With KeyPreview on, the form's OnKeyDown sees Ctrl+Alt+W before the focused child
            // control does.
            KeyPreview = true;

            Globalizator.Globalizator.TranslateControls(this);
            SetTranslateVAriables();
            // Nodes are built only when the root and its Devices collection both exist. Otherwise
            // the tree stays empty until BuildDeviceNodes is called later.
            if (BaseQuasarenRoot != null)
            {
                if (BaseQuasarenRoot.Devices != null)
                {
                    BuildDeviceNodes();
                }
            }

        }

        /// <summary>
        /// build device nodes
        /// </summary>
        public void BuildDeviceNodes()
        {
            deviceListRecorder.BuildDeviceNodes();
        }

        /// <inheritdoc/>
        public bool IsWindowDisposed
        {
            get
            {
                return IsDisposed;
            }
        }

        /// <summary>
        /// The window docks into the panel when the panel is a DockPanel. Any other panel falls
        /// back to the parameterless Show, and the panel itself is not used.
        /// </summary>
        public void ShowWindow(Panel panel)
        {
            if (panel is DockPanel)
            {
                DockPanel dockPanel = (DockPanel)panel;
                Show(dockPanel);
            }
            else
            {
                Show();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void ctrlNPicture_diagnostic_resetDiagnostic_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If CanApply rejects the input, nothing happens. When the server is running and the user
        /// answers No, nothing is saved and the server keeps running. Otherwise the server is
        /// closed before saving and reopened only when it was running at the start, so a stopped
        /// server stays stopped.
        /// </summary>
        private void ctrlNPicture_apply_Click(object sender, EventArgs e)
        {
            // test 
            if (!deviceListRecorder.CanApply()) return;


            // stop server
            var play = PlayBackServer;
            bool isrunning = play.IsServerRunning();

            if (isrunning)
            {
                if (NMessageBox.ShowF(WindowMain, text_playbackServerIsrunning, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YYesNo) == DialogResult.No)
                {
                    return;
                }
                PlayBackServer.Close();
            }


            // The control saves first, then SaveChanges writes the folder, size and delete-after
            // settings. If the control is already disposed, neither step runs, but a server closed
            // above is still reopened.
            if (!deviceListRecorder.IsDisposed)
            {
                deviceListRecorder.Save();
                SaveChanges();
            }

            // start server if was run
            if (isrunning)
            {
                PlayBackServer.Open();
            }
        }

        #region nabidka RMB

        private void nToolStripMenuItem_resetTimeEstimation_Click(object sender, EventArgs e)
        {
            if (!deviceListRecorder.IsDisposed)
            {
                deviceListRecorder.ResetDiagnostic();
            }
        }

        private void nToolStripMenuItem_RestoreSettings_Click(object sender, EventArgs e)
        {
            if (!deviceListRecorder.IsDisposed)
            {
                deviceListRecorder.RestoreSettings();
            }
        }

        private void nToolStripMenuItem_ReloadDisks_Click(object sender, EventArgs e)
        {
            if (!deviceListRecorder.IsDisposed)
            {
                deviceListRecorder.RebuildDisk();
            }
        }

        private void nToolStripMenuItem_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void ctrlNPicture_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The loaded instance is kept in setting, so SaveChanges updates it instead of creating a
        /// new one.
        /// </summary>
        private void DeviceListRecorderForm_Load(object sender, EventArgs e)
        {
            // nacte data z xml a nastavi
            setting = RecorderSettings.Load();

            deviceListRecorder.SetNumericSize(setting.Size);
            deviceListRecorder.SetTextBoxPath(setting.FoldrPath);
            deviceListRecorder.SetNumericDownDeleteAfter(setting.DeleteAfter);
        }

        /// <summary>
        /// Settings are written on every close, so values edited in the control are kept even
        /// without Apply.
        /// </summary>
        private void DeviceListRecorderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveChanges();
        }

        RecorderSettings setting = null;

        /// <summary>
        /// A new RecorderSettings is created only when Load never set one. SaveDevicesAsync is
        /// called without being awaited.
        /// </summary>
        private void SaveChanges()
        {
            if (setting == null) setting = new RecorderSettings();

            setting.FoldrPath = deviceListRecorder.GetTextBoxPath();
            setting.Size = deviceListRecorder.GetNumericSize();
            setting.DeleteAfter = deviceListRecorder.GetNumericUpDownDeleteAfter();
            setting.Save();
            Save.Configuration.SaveDevicesAsync();
        }

        /// <summary>
        /// select object 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="obj"></param>
        public void SelectObject(object sender, object obj)
        {
            // A selection raised by this form is not fed back to itself, and disposed forms ignore
            // selections.
            if (sender == this) return;
            if (IsDisposed) return;
            deviceListRecorder.SelectObject(sender, obj);
        }

        /// <summary>
        /// is disposed!
        /// </summary>
        public bool IsDisposedObject
        {
            get
            {
                return IsDisposed;
            }
        }

        private void ctrlNPicture_Reset_Click(object sender, EventArgs e)
        {
            if (!deviceListRecorder.IsDisposed)
            {
                deviceListRecorder.Reset();
            }
        }

        /// <summary>
        /// KeyData includes the modifiers, so only the exact Ctrl+Alt+W combination matches; adding
        /// Shift, for example, does not. The event is marked handled, but base.OnKeyDown still
        /// runs.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.Alt | Keys.W))
            {
                RecSettings.UseWriteBufferingWhileCreatingBox = !RecSettings.UseWriteBufferingWhileCreatingBox;
                RefreshTitle();
                e.Handled = true;
            }

            base.OnKeyDown(e);

        }
        /// <summary>
        /// With the flag on the title becomes "Recorder*", with it off "Recorder". The dock tab
        /// text mirrors it.
        /// </summary>
        private void RefreshTitle()
        {
            Text = text_RecorderText + (RecSettings.UseWriteBufferingWhileCreatingBox ? "*" : "");
            TabText = Text;
        }

    }
}
