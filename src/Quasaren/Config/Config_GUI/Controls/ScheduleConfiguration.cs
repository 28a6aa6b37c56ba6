/*
 * Lets the user pick, add, remove and rename the recorder schedules kept in
 * Root.RecorderSchedules, and assign one of them to a selected camera. The combo box holds the
 * Schedule objects themselves, and CurrentSchedule reads its selection, so remove, rename and save
 * all act on whatever is selected. A selection change hands the chosen schedule to the bar
 * container for editing, after offering to save pending changes. Edit mode swaps the combo for a
 * name box, and ApplyChanges saves the bars, renames, leaves edit mode and writes every schedule
 * to the configuration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Schedule;
using Quasaren.Forms.NBase_GUI.Forms;
using System.Timers;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class ScheduleConfiguration : System.Windows.Forms.UserControl, Common.Interfaces.IClose, Common.Interfaces.ISave, Common.Interfaces.ISelectedElement
    {
        private TreeNode node;
        /// <summary>
        /// Null unless SelectObject last received an ICamera; it decides how IsChanged and Save
        /// behave.
        /// </summary>
        private ICamera camera = null;
        private bool editMode = false;
        /// <summary>
        /// True only while Reset runs, so IsChanged reports no change and selection events fired by
        /// refilling the combo do not prompt.
        /// </summary>
        bool reset = false;

        public ScheduleConfiguration()
        {
            InitializeComponent();
            UpdateCombo();
            UpdateAddRemove();
            DoubleBuffered = true;
            SetText();
            lbNameValidation.ForeColor = Color.Red;
            lbNameValidation.Visible = false;
        }
        private void SetText()
        {
            btnEdit.Text = StaticTexts.text_edit;
            btnApply.Text = StaticTexts.text_Apply;
            labelSchedule.Text = StaticTexts.text_schedule;
            lbNameValidation.Text = StaticTexts.text_TheNameIsNotValid;

        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The number comes from the list count, not from existing names: with two schedules
            // the new one gets the default name plus " 3".
            Schedule temp = new Schedule();
            temp.Name = temp.Name + " " + (Root.RecorderSchedules.Count + 1).ToString();           
            Root.RecorderSchedules.Add(temp);
            // Refilling and selecting fires SelectedIndexChanged, which loads the new schedule
            // into the bar container; UpdateCombo then keeps it selected because it is in the
            // list.
            cbSchedule.Items.Clear();
            cbSchedule.Items.AddRange(Root.RecorderSchedules.ToArray());
            cbSchedule.SelectedItem = temp;
            UpdateCombo();
            UpdateAddRemove();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (CurrentSchedule != null)
            {
                    // At least one schedule must always remain.
                    if (Root.RecorderSchedules.Count > 1)
                    {
                        // Only channels with an enabled stream block removal; the count picks the
                        // singular or plural message.
                        int isInUsed = IsCurrentScheduleInUsed();
                        if (isInUsed > 0)
                        {
                            if (isInUsed == 1)
                                NMessageBox.ShowF(StaticTexts.text_CantDeleteSchedule +"\r\n\r\n"+ StaticTexts.text_ScheduleAssignedToStream, StaticTexts.text_CaptionInformation);
                            else
                                NMessageBox.ShowF(StaticTexts.text_CantDeleteSchedule + "\r\n\r\n" + StaticTexts.text_ScheduleAssignedToStreams+": "+ isInUsed.ToString(), StaticTexts.text_CaptionInformation);
                        }
                        else if (NMessageBox.ShowF(StaticTexts.text_MessageAreYouSure, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // UpdateCombo finds the old selection gone and falls back to the first
                            // schedule.
                            Root.RecorderSchedules.Remove(CurrentSchedule);
                            UpdateAddRemove();
                            UpdateCombo();
                        }                        
                    }
                    else
                        NMessageBox.ShowF(StaticTexts.text_CantDeleteSchedule, StaticTexts.text_CaptionInformation);

            }
            
        }


        /// <summary>
        /// Counts CameraChannel channels on every device whose Schedule is the selected object by
        /// reference and whose stream mode is not Disabled. Example: three channels use it and one
        /// is disabled, so the result is 2.
        /// </summary>
        private int IsCurrentScheduleInUsed() {
            int counter = 0;
            foreach (var device in Root.BaseQuasarenRoot.Devices.Devices)
            {
                foreach (var cam in device.Channels)
                {
                    var temp = cam as CameraChannel;
                    if (temp != null)
                        if (temp.Schedule == CurrentSchedule && temp.CameraStreamMode != CameraStreamMode.Disabled) counter++;
                }
            }

            return counter;
        }
        /// <summary>
        /// With a camera, a change means the combo selection differs from the camera's assigned
        /// schedule, and bar edits are not checked. Without one, only an enabled control asks the
        /// bar container.
        /// </summary>
        public bool IsChanged()
        {
            if (reset)
                return false;

            if (camera != null)
            {
                if (cbSchedule.SelectedItem != camera.Schedule)
                    return true;
            }
            else if (Enabled)
            {
                if (scheduleBarContainer1.IsChanged()) return true;
            }                

            return false;
        }

        public bool Reset()
        {
            reset = true;
            UpdateCombo();           
            scheduleBarContainer1.Reset();
            reset = false;
            return true;
        }
        /// <summary>
        /// The second check runs last and decides Remove: any non-empty list enables it, and the
        /// single-schedule case is refused in btnRemove_Click instead.
        /// </summary>
        private void UpdateAddRemove()
        {
            if (Root.RecorderSchedules.Count > 1)
            {
                btnRemove.Enabled = true;
            }
            else
            {
                btnRemove.Enabled = false;
            }

            
            if (Root.RecorderSchedules.Count == 0)
            {
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
            }
            else
            {
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
        }
        private void UpdateCombo()
        {
            // Clearing the items drops the selection, so the old one is captured first. It is kept
            // if still listed, otherwise index 0 is chosen; an empty list leaves nothing selected
            // and CurrentSchedule null.
            Schedule scheduleOld = CurrentSchedule;

            cbSchedule.Items.Clear();
            cbSchedule.Items.AddRange(Root.RecorderSchedules.ToArray());
            if (Root.RecorderSchedules.Count > 0)
            {
                if ((scheduleOld != null) && (Root.RecorderSchedules.IndexOf(scheduleOld) >= 0))
                    cbSchedule.SelectedItem = scheduleOld;
                else
                    cbSchedule.SelectedIndex = 0;
            }
        }

        public TreeNode Node { get => node; set => node = value; }

        public string GetInfoChange()
        {
            return "";
        }

        /// <summary>
        /// ApplyChanges runs first so bar edits and renames are written before the camera gets the
        /// selected schedule; the result is always true.
        /// </summary>
        public bool Save()
        {
            ApplyChanges();
            if (camera != null)
            {
                camera.Schedule = CurrentSchedule;
            }
            return true;
        }
        
        public Schedule CurrentSchedule
        {
            get
            {
                return cbSchedule.SelectedItem as Schedule;                
            }
        }
        public void SelectObject(object sender, object obj) {

            // Any non-camera object clears the camera, so later IsChanged and Save only deal with
            // schedule contents.
            camera = obj as ICamera;
            if(obj is ICamera){
                camera = obj as ICamera;
                if (camera != null)
                {
                    // The list is refreshed before the camera's schedule is selected, so that
                    // schedule can be found; the selection fires SelectedIndexChanged.
                    UpdateCombo();
                    this.Enabled = true;
                    cbSchedule.SelectedItem = camera.Schedule;
                    scheduleBarContainer1.SelectObject(sender, obj);

                    Invalidate();
                }
                return;
            }
            else if(!ModeReadonly)
                this.Enabled = true;
           else
                this.Enabled = false;
        }

        public bool IsDisposedObject
        {
            get
            {
                return this.IsDisposed;
            }
        }

        /// <summary>
        /// Runs after the selection has already moved. With a camera, IsChanged compares the new
        /// selection to the camera's schedule, so choosing another schedule prompts, and Yes
        /// assigns the new one to the camera. The bar container switches to the new schedule only
        /// at the end, after any Save.
        /// </summary>
        private void cbSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!ModeReadonly)
            {
            if(IsChanged())
            {
                    NMessageBox n1 = new NMessageBox();
                    DialogResult dr1 = n1.Show(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo);
                    switch (dr1)
                    {
                        case DialogResult.Yes:
                            Save();
                            break;
                    }
            }

            }
           Schedule temp = (cbSchedule.SelectedItem as Schedule);
            scheduleBarContainer1.Schedule = temp;
        }

        /// <summary>
        /// Entering edit mode reads CurrentSchedule.Name, so a schedule must be selected; btnEdit
        /// is disabled when the list is empty. Leaving enables Add and Remove regardless of the
        /// schedule count.
        /// </summary>
        public bool EditMode { get => editMode; set
            { 
                this.editMode = value;
                if (editMode)
                {
                    cbSchedule.Visible = false;
                    txtName.Text = CurrentSchedule.Name;
                    txtName.Visible = true;
                    btnAdd.Enabled = false;
                    btnRemove.Enabled = false;
                    txtName.Focus();
                    btnEdit.Text = StaticTexts.text_Cancel;
                    btnApply.Visible = true;
                }
                else
                {
                    btnApply.Visible = false;
                    txtName.Visible = false;
                    cbSchedule.Visible = true;
                    btnAdd.Enabled = true;
                    btnRemove.Enabled = true;
                    btnEdit.Text = StaticTexts.text_edit;
                    lbNameValidation.Visible = false;
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {

            this.EditMode = !this.EditMode;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
        }
        private void ApplyChanges()
        {
            // Bar edits are saved on every call, not only in edit mode.
            scheduleBarContainer1.Save();
            if (EditMode)
            {
                if (CurrentSchedule != null)
                    if (CurrentSchedule.Name != txtName.Text)
                    {
                        // Logs the rename as old name -> new name before the name changes.
                        Root.LogSystemObject.AddLogApplication($"{StaticTexts.text_SheduleConfigChanged} - {CurrentSchedule.Name} -> {txtName.Text}", Vss.Enums.Priority.Normal, Common.Enums.LogSystem.LogType.ConfigurationChanged_15, Root.BaseQuasarenRoot.CurrentLogin, null);
                        CurrentSchedule.Name = txtName.Text;                        
                        // Reset and UpdateCombo refresh the shown name, since the combo displays
                        // the Schedule item itself.
                        scheduleBarContainer1.Reset();
                        UpdateCombo();
                    }
            }
            // Edit mode always ends, and the schedules are written to the configuration even when
            // nothing was renamed.
            EditMode = false;
            Quasaren.Save.Configuration.SaveRecorderSchedules();
        }
        public bool ModeReadonly
        {
            set
            {
                {
                    this.SuspendLayout();

                    scheduleBarContainer1.SetModeReadonly(value);
                    btnEdit.Visible = !value;
                    btnEdit.Visible = !value;
                    btnAdd.Visible = !value;
                    btnRemove.Visible = !value;
                    scheduleBarContainer1.Enabled = !value;
                    this.ResumeLayout(false);


                }
            }
            get
            {
                // The read-only state lives in the bar container; this control stores none of its
                // own.
                return scheduleBarContainer1.IsModeReadonly();
            }
        }

        private void txtName_KeyUp(object sender, KeyEventArgs e)
        {
            SetApplayButtonVisibility();
        }

        private void txtName_Enter(object sender, EventArgs e)
        {
            SetApplayButtonVisibility();
        }
        /// <summary>
        /// Runs on entering the box and on each key release. A blank or whitespace-only name
        /// disables Apply and shows the red validation text.
        /// </summary>
        private void SetApplayButtonVisibility()
        {
            if (txtName.Text.Trim()=="")
            {
                this.btnApply.Enabled = false;
                lbNameValidation.Visible = true;
            }
            else
            {
                this.btnApply.Enabled = true;
                lbNameValidation.Visible = false;
            }
        }
    }
}
