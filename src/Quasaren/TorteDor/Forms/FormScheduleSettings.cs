/*
 * Lets the user rename and recolour the five default schedule states held in
 * Quasaren.Common.Root.DefaultScheduleState. FillComboBox must run first: it loads copies of the
 * states into the combo box in a fixed order. The selected copy becomes ss, which the name box and
 * the colour dialog edit in place. applyChanges writes the five copies back by position, while the
 * default button replaces the shared states with built-in values without touching the list. Close
 * asks whether to apply edits that were not applied yet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base.Schedule;
using static Quasaren.Common.Root;
using Quasaren.Forms.NBase_GUI;

namespace Quasaren.TorteDor.Forms
{
    public partial class FormScheduleSettings : Form
    {
        private DefaultScheduleStates defaultScheduleState;
        ColorDialog cd;
        /// <summary>
        /// Placeholder target for edits made before any state is selected; such edits reach no list
        /// item.
        /// </summary>
        ScheduleStates ss = new ScheduleStates("temp", Color.Black);
        /// <summary>
        /// Set only by applyChanges; ctrlNPicture_close_Click prompts only while it is false.
        /// </summary>
        bool changesApplied = false;
        public FormScheduleSettings()
        {
            InitializeComponent();
        }

        public DefaultScheduleStates DefaultScheduleState
        {
            get { return defaultScheduleState; }
            set { defaultScheduleState = value; }
        }

        /// <summary>
        /// Created by InitializeComponent; the ComboBoxEdit property exposes it to outside code and
        /// is what FillComboBox fills through.
        /// </summary>
        ComboBox comboBox_edit;
        public ComboBox ComboBoxEdit
        {
            get { return comboBox_edit; }
            set { comboBox_edit = value; }
        }
        string text_applyChanges="Do You wish to apply changes made to the states?";
        string text_resetSchedule ="You're going to reset schedule states to default values. Do you wish to continue?";
        string text_captionWarning="Warning!";
        private void ctrlNPicture_apply_changes_Click(object sender, EventArgs e)
        {
            applyChanges();
            this.Close();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ss now refers to the list item itself, so later name and colour edits change that
            // item directly.
            ss = (ScheduleStates)comboBox_edit.Items[comboBox_edit.SelectedIndex];
            pictureBox_color.BackColor = ss.StateColor;
            textBox_schedule_state_name.Text = ss.StateName;
        }

        private void ctrlNPicture_change_color_Click(object sender, EventArgs e)
        {
            cd=new ColorDialog();
            if (cd.ShowDialog()==DialogResult.OK)
            {
                pictureBox_color.BackColor = cd.Color;
                ss.StateColor = cd.Color;
                // The brush is rebuilt from the new colour so it paints the colour just chosen.
                ss.StateBrush = new SolidBrush(ss.StateColor);
                // Assigning the item back to its slot makes the combo box redraw its text. With no
                // selection, the index is -1 and no item is assigned.
                if (comboBox_edit.SelectedIndex >= 0)
                    comboBox_edit.Items[comboBox_edit.SelectedIndex] = ss;
            }
            // Apply is enabled even when the colour dialog was cancelled.
            ctrlNPicture_apply_changes.Enabled = true;
        }

        private void textBox_schedule_state_name_TextChanged(object sender, EventArgs e)
        {
            // This can also fire when selecting a state fills the box, which enables Apply though
            // nothing was typed.
            ss.StateName = textBox_schedule_state_name.Text;
            ctrlNPicture_apply_changes.Enabled = true;
        }

        private void ctrlNPicture_close_Click(object sender, EventArgs e)
        {
            if (changesApplied==false)
            {
                // Yes applies and closes, No closes without applying, Cancel leaves the form open.
                DialogResult dialog = MessageBox.Show(text_applyChanges, text_captionWarning, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                if (dialog == DialogResult.Yes)
                {
                    applyChanges();
                    this.Close();
                }
                if (dialog == DialogResult.No)
                {
                    this.Close();
                }
            }
            
        }

        public void FillComboBox()
        {
            // Copies are added, so an edit reaches the shared default states only through applyChanges.
            var states = Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates;
            // This order fixes the indexes 0 to 4 that applyChanges reads back.
            foreach (ScheduleStates state in new[] { states.Alarm, states.AlarmAndMotionDetection, states.Empty, states.MotionDetection, states.Record })
                ComboBoxEdit.Items.Add(new ScheduleStates(state.StateName, state.StateColor));
        }

        private void applyChanges()
        {
            // Needs the five items from FillComboBox; with fewer, the item lookup throws
            // ArgumentOutOfRangeException. After this the shared states hold the same objects as
            // the list.
            Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.Alarm = (ScheduleStates)comboBox_edit.Items[0];
            Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.AlarmAndMotionDetection = (ScheduleStates)comboBox_edit.Items[1];
            Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.Empty = (ScheduleStates)comboBox_edit.Items[2];
            Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.MotionDetection = (ScheduleStates)comboBox_edit.Items[3];
            Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.Record = (ScheduleStates)comboBox_edit.Items[4];
            changesApplied = true;
        }

        private void ctrlNPicture_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ctrlNPicture_defalut_states_values_Click(object sender, EventArgs e)
        {
            
            if (MessageBox.Show(text_resetSchedule,text_captionWarning,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) ==DialogResult.OK)
            {
                // Replaces the shared states at once, without asking about pending edits, and
                // closes; the combo box copies are left as they were.
                Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.Alarm = new ScheduleStates("Alarm Input", Color.Red);
                Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.AlarmAndMotionDetection = new ScheduleStates("Alarm input or motion detection", Color.FromArgb(255,130,0));
                Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.Empty = new ScheduleStates("None", Color.FromArgb(225,225,225));
                Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.MotionDetection = new ScheduleStates("Motion detection", Color.FromArgb(255,203,0));
                Quasaren.Common.Root.DefaultScheduleState.DefScheduleStates.Record = new ScheduleStates("Continuous", Color.YellowGreen);
                this.Close();
            }
            
        }


    }
}
