/*
 * Hosts a dockable panel that shows one camera's schedule in a ScheduleBarContainer and keeps it
 * in step with the camera chosen elsewhere. Setting Camera first saves any unsaved edits of the
 * shown schedule. It then passes the camera's schedule through the Schedule property into the
 * container and labels it with the device and camera name. Edit state is read back from the
 * container through ScheduleChanged, and closing the form asks whether to save such edits.
 * Resizing re-runs the container's initiation so its layout follows the form.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.TorteDor.Controls;

namespace Quasaren.TorteDor.Forms
{
    public partial class FormSchedule : DockContent
    {
        private Schedule schedule;
        public Schedule Schedule
        {
            get { return schedule; }
            set
            {
                schedule = value;
                // A null schedule is stored but not pushed, so the container keeps showing the
                // previous one.
                if (schedule != null) RefreshSchedule();
            }
        }
        public bool ScheduleChanged
        {
            get
            {
                // Edit tracking lives in the container; this form keeps no changed flag of its
                // own.
                return scheduleBarContainer2.IsChanged();
            }
        }
        private ICamera camera;
        public ICamera Camera
        {
            get { return camera; }
            set
            {
                camera = value;

                if (camera != null)
                {

                    // Saving must come before the new schedule is assigned below, because that
                    // assignment replaces the container's schedule and its unsaved edits with it.
                    // A null camera changes only the field and leaves the container's schedule and
                    // name as they were.
                    if (scheduleBarContainer2 != null && scheduleBarContainer2.Schedule != null)
                        if (ScheduleChanged)
                        {
                            scheduleBarContainer2.Save();
                        }
                        
                    this.Schedule = camera.Schedule;
                    // Title shown in the container; for example, device "DVR1" and camera "Gate"
                    // give "DVR1-Gate".
                    scheduleBarContainer2.DevAndCameraName = camera.Device.Name + "-" + camera.Name;
                }


            }
        }

        private readonly string text_ScheduleHasBeenChanged = "Schedule has been changed. Apply changes ?";
        public FormSchedule()
        {
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();
            // Palette colours and localized texts are set again after InitializeComponent so they
            // take the place of the designer values.
            scheduleBarContainer2.BackColor = BasePalette.Graphite;
            scheduleBarContainer2.ForeColor = BasePalette.Gainsboro;
            label_cameraNameTop.ForeColor = BasePalette.LightGray;
            label_ScheduleForTop.ForeColor = BasePalette.LightGray;
            TabText = StaticTexts.text_schedule;
            label_ScheduleForTop.Text = StaticTexts.text_scheduleFor;
            scheduleBarContainer2.ScheduleBarContainerInitiate();
            HorizontalScroll.Enabled = true;
            HorizontalScroll.Visible = true;
            Text = StaticTexts.text_schedule;
        }

        public bool ScheduleContainerEnabled
        {
            get { return scheduleBarContainer2.Enabled; }
            set
            {
                scheduleBarContainer2.Enabled = value;

                if (scheduleBarContainer2.Enabled)
                {
                    scheduleBarContainer2.EnableDisableFormButtons(true);
                }
                else
                {
                    scheduleBarContainer2.EnableDisableFormButtons(false);
                }
            }
        }
       
        private void FormSchedule_Resize(object sender, EventArgs e)
        {
            scheduleBarContainer2.ScheduleBarContainerInitiate();
        }

        public void RefreshSchedule()
        {
            scheduleBarContainer2.Schedule = schedule;
        }

        public void RefreshScheduleContainer()
        {
            // Each entry of the container's scTable redraws itself through RefreshAll.
            for (int i = 0; i < scheduleBarContainer2.scTable.Length; i++)
                scheduleBarContainer2.scTable[i].RefreshAll();
        }
        
        public void SetLabelScheduleFor(string cameraName)
        {
            scheduleBarContainer2.SetLabelScheduleFor(cameraName);
        }

        public void SaveSchedule()
        {
            scheduleBarContainer2.Save();
        }

        private void FormSchedule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No closes without saving; the close itself is not cancelled here, since
            // e.Cancel is left untouched.
            if (scheduleBarContainer2 != null && scheduleBarContainer2.Schedule != null)
                if (ScheduleChanged)
                {
                    if (MessageBox.Show(text_ScheduleHasBeenChanged, StaticTexts.text_CaptionInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        scheduleBarContainer2.Save();
                    }
                }
        }
    }
}
