/*
 * Edits one camera's recording mode and, when the mode is Schedule, its schedule through the
 * embedded ScheduleConfiguration. SelectObject binds a camera and reloads the controls from it.
 * Save writes the mode to the camera and then hands over to the schedule editor's Save. The copy
 * button applies the chosen mode, and in Schedule mode the current schedule, to every camera
 * channel of every device.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common;

namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class RecordingConfigure : UserControl, IClose, ISave, ISelectedElement
    {
        TreeNode node;
        /// <summary>
        /// Camera bound by SelectObject. While it is null, only the schedule editor takes part in
        /// IsChanged, Reset and Save.
        /// </summary>
        ICamera camera;

        public RecordingConfigure()
        {
            InitializeComponent();

            if (scheduleConfiguration1 != null)
                scheduleConfiguration1.ModeReadonly = true;

            // The collection is built from the RecMode type. GetItem maps a combo entry back to a
            // RecMode, and GetTranslateItem maps a RecMode to its entry.
            ElementCollection<RecMode> col = new ElementCollection<RecMode>(typeof(RecMode));
            comboBox_recordingMode.DataSource = col;

            ctrlNPicture_copy2all.Text = StaticTexts.text_copyToAll;
            label_recordingMode.Text = StaticTexts.text_Recording;
        }

        #region ISelectedElement Members

        public TreeNode Node
        {
            get { return this.node; }
            set { this.node = value; }
        }

        public bool IsDisposedObject
        {
            get { return this.IsDisposed; }
        }

        public string GetInfoChange()
        {
            return "";
        }

        #endregion

        #region ISave Members

        public bool IsChanged()
        {
            if (camera != null)
            {
                ElementCollection<RecMode> col = ((ElementCollection<RecMode>)(comboBox_recordingMode.DataSource));
                // A mode that differs from the camera's counts as a change before any schedule
                // edits are checked.
                if (!col.GetItem(comboBox_recordingMode.SelectedItem).Equals(camera.RecordingMode))
                {
                    return true;
                } 
            }

            // Schedule edits count only while the editor is visible, which is only in Schedule
            // mode.
            if (scheduleConfiguration1.Visible)
                return scheduleConfiguration1.IsChanged();
            else
                return false;
        }

        public bool Reset()
        {
            ElementCollection<RecMode> col = ((ElementCollection<RecMode>)(comboBox_recordingMode.DataSource));

            if (camera != null)
            {
                // Selecting the entry fires SelectedIndexChanged, which shows or hides the
                // schedule editor to match the camera's mode.
                comboBox_recordingMode.SelectedItem = col.GetTranslateItem(camera.RecordingMode);
            }

            return scheduleConfiguration1.Reset();
        }

        public bool Save()
        {
            if (camera != null)
            {
                ElementCollection<RecMode> col = ((ElementCollection<RecMode>)(comboBox_recordingMode.DataSource));
                // The mode is written onto the camera object before the schedule is saved. The
                // result returned comes from the schedule editor alone.
                camera.RecordingMode = col.GetItem(comboBox_recordingMode.SelectedItem);
            }          

            return scheduleConfiguration1.Save();
        }

        #endregion

        #region ISelectedElement Members

        public void SelectObject(object sender, object obj)
        {
            if (obj is ICamera)
            {
                this.Visible = true;
                camera = obj as ICamera;

                // Division-stream cameras are shown but cannot be edited.
                this.Enabled = !camera.IsDivisionStream;

                // Binds the schedule editor to the same camera before Reset, so its Reset loads
                // that camera's schedule.
                scheduleConfiguration1.SelectObject(sender, obj);
                Reset();
            }
            else
                this.Visible = false;
        }

        #endregion

        private void comboBox_recordingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ElementCollection<RecMode> col = ((ElementCollection<RecMode>)(comboBox_recordingMode.DataSource));
            if (col.GetItem(comboBox_recordingMode.SelectedItem).Equals(RecMode.Schedule))
            {
                scheduleConfiguration1.Visible = true;
            }
            else
                scheduleConfiguration1.Visible = false;
        }

        private void ctrlNPicture_copy2all_Click(object sender, EventArgs e)
        {
            try
            {
                ElementCollection<RecMode> col = ((ElementCollection<RecMode>)(comboBox_recordingMode.DataSource));
                // The mode is read before the confirmation dialog opens.
                RecMode recordingMode = col.GetItem(comboBox_recordingMode.SelectedItem);
                if (NMessageBox.ShowF(StaticTexts.text_DoYouWantToChangeConfigGlobally, StaticTexts.text_CaptionInformation, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo) == DialogResult.Yes)
                    if (Quasaren.Common.Root.BaseQuasarenRoot != null)
                        for (int i = 0; i < Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices.Count; i++)
                        {
                            IDevice device = Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices[i];
                            for (int j = 0; j < device.Channels.Count; j++)
                            {
                                // Channels that are not ICamera are skipped.
                                ICamera cameraItem = Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices[i].Channels[j] as ICamera;
                                if(cameraItem != null)
                                    cameraItem.RecordingMode = recordingMode;
                                // In any other mode, cameras keep their existing schedules.
                                if (cameraItem != null && recordingMode == RecMode.Schedule)
                                    cameraItem.Schedule = scheduleConfiguration1.CurrentSchedule;
                            }
                        }
            }
            catch { }
        }
    }
}
