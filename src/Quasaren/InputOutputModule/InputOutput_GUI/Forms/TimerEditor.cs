/*
 * Lets the user add, rename, remove and schedule timers on copies of the engine's timer list, then
 * write them back. The constructor clones each engine timer into CurrentTimerList and binds it to
 * the list box. Selecting an item calls UpdateControls to fill the editors, and each editor
 * handler writes straight into the selected clone. Save swaps the clones into the engine list and
 * saves to file. Save and Cancel both set IsCancel so FormClosing skips its check; any other close
 * compares serialized copies in ScheduleChanged and offers to save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.Base;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms {
    using Root = global::Quasaren.Common.Root;
    public partial class TimerEditor : Form {
        #region "variables"
        private InputOutputModule.InputOutputEngine.InputOutputEngine ioEngine;
        /// <summary>
        /// Working copies shown in the list box; the engine's own list is only touched by
        /// SaveChanges.
        /// </summary>
        private List<ScenarioTimer> CurrentTimerList;
        /// <summary>
        /// Set by both the Save and Cancel buttons before Close, so the unsaved-changes prompt only
        /// runs when the form is closed some other way.
        /// </summary>
        private bool IsCancel = false;
        private bool DisableRadioEvents = false;
        #endregion
        #region "Constructor"
        public TimerEditor() {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = BasePalette.Graphite;
            labelNameExist.ForeColor = Color.Red;
            labelName.ForeColor = BasePalette.Gainsboro;
            listBoxTimers.BackColor = BasePalette.GrayLight;
            // Editors stay disabled until a timer is selected or created.
            flowLayoutPanel1.Enabled = false;
            nGroupBox1.Enabled = false;
            ctrlNPictureRemove.Enabled = false;
            labelNameExist.Visible = false;

            ioEngine = Root.InputOutputEngine as InputOutputModule.InputOutputEngine.InputOutputEngine;
            CurrentTimerList = new List<ScenarioTimer>();

            foreach (ScenarioTimer scenarioTimer in ioEngine.Ior.TimersList.TimerList) {
                // Cloning keeps edits away from the engine's timers until the user saves.
                CurrentTimerList.Add(scenarioTimer.Clone() as ScenarioTimer);
            }
            // List<T> raises no change notifications, so the binding is refreshed by clearing and
            // reassigning DataSource; the same pattern recurs after every add, remove or rename.
            listBoxTimers.DataSource = null;
            listBoxTimers.DataSource = this.CurrentTimerList;

            this.UpdateControls();
            this.Translation();
        }
        /// <summary>
        /// Returns true when the count differs, when any serialized pair differs in length or any
        /// byte, or when serialization throws. Both streams keep growing across iterations, so at
        /// index i each array holds timers 0..i and the comparison covers everything written so
        /// far.
        /// </summary>
        private bool ScheduleChanged() {
            MemoryStream memoryStream1 = new MemoryStream();
            MemoryStream memoryStream2 = new MemoryStream();

            try {

                // Different counts count as a change without serializing anything.
                if (ioEngine.Ior.TimersList.TimerList.Count == CurrentTimerList.Count) {

                    byte[] ioEngineSchedule = null;
                    byte[] scenarioSchedule = null;
                    DataContractSerializer serializer = new DataContractSerializer(typeof(ScenarioTimer));

                    for (int i = 0; i < CurrentTimerList.Count; i++) {

                        serializer.WriteObject(memoryStream1, ioEngine.Ior.TimersList.TimerList[i]);
                        serializer.WriteObject(memoryStream2, CurrentTimerList[i]);

                        ioEngineSchedule = memoryStream1.ToArray();
                        scenarioSchedule = memoryStream2.ToArray();

                        if (ioEngineSchedule.Length == scenarioSchedule.Length) {
                            for (int j = 0; j < ioEngineSchedule.Length; j++) {
                                if (ioEngineSchedule[j] != scenarioSchedule[j]) {
                                    memoryStream1.Dispose();
                                    memoryStream2.Dispose();
                                    return true;

                                }
                            }
                        } else {
                            memoryStream1.Dispose();
                            memoryStream2.Dispose();
                            return true;
                        }
                    }
                } else {
                    memoryStream1.Dispose();
                    memoryStream2.Dispose();
                    return true;
                }
            } catch {
                memoryStream1.Dispose();
                memoryStream2.Dispose();
                return true;
            }
            memoryStream1.Dispose();
            memoryStream2.Dispose();
            return false;
        }
        /// <summary>
        /// The engine list ends up holding the same clone instances the form edited, in list-box
        /// order.
        /// </summary>
        private void SaveChanges() {
            ioEngine.Ior.TimersList.TimerList.Clear();
            foreach (ScenarioTimer timer in CurrentTimerList) {
                ioEngine.Ior.TimersList.TimerList.Add(timer);
            }
            ioEngine.SaveToFile();
        }
        /// <summary>
        /// Exact, case-sensitive match over all working timers, including the selected one, so
        /// typing the selected timer's current name also reports it as existing.
        /// </summary>
        private bool IsTimerNameExist(string name) {

            foreach (ScenarioTimer t in this.CurrentTimerList) {
                if (t.TimerName == name) {
                    return true;
                }
            }
            return false;
        }
        private void Translation() {
            labelNameExist.Text = StaticTexts.text_NameAlreadyExist;
            radioButtonOnce.Text = StaticTexts.text_just_once;
            ctrlNPictureRemove.Text = StaticTexts.text_remove;
            ctrlNPictureSave.Text = StaticTexts.text_OK;
            ctrlNPictureCancel.Text = StaticTexts.text_Cancel;
            ctrlNPictureAddTimer.Text = StaticTexts.text_create;
            Text = StaticTexts.text_timer;
            labelName.Text = StaticTexts.text_name;
            labelNameExist.Text = StaticTexts.text_NameAlreadyExist;
            nGroupBox1.Text = StaticTexts.text_timer_details;
            radioButtonOnce.Text = StaticTexts.text_just_once;
            radioButtonSelectedTime.Text = StaticTexts.text_every_period;
            label1.Text = StaticTexts.text_first_start;
            label2.Text = StaticTexts.text_Select_interval;
            secsLabel.Text = StaticTexts.text_seconds;
            minsLabel.Text = StaticTexts.text_minutes;
            hoursLabel.Text = StaticTexts.text_hours;
            daysLabel.Text = StaticTexts.text_days;

        }

        #endregion

        #region "Events"
        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, for example after the last timer is
        /// removed, which disables the editors again.
        /// </summary>
        private void listBoxTimers_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (listBoxTimers.SelectedIndex != -1) {
                    labelNameExist.Visible = false;
                    UpdateControls();
                    flowLayoutPanel1.Enabled = true;
                    nGroupBox1.Enabled = true;
                    ctrlNPictureRemove.Enabled = true;

                } else {
                    flowLayoutPanel1.Enabled = false;
                    nGroupBox1.Enabled = false;
                    ctrlNPictureRemove.Enabled = false;
                }
            } catch { }
        }
        private void ctrlNPictureAddTimer_Click(object sender, EventArgs e) {
            flowLayoutPanel1.Enabled = true;
            nGroupBox1.Enabled = true;
            ctrlNPictureRemove.Enabled = true;
            ScenarioTimer scenarioTimer = new ScenarioTimer();
            // Prefix plus a timestamp down to milliseconds (12-hour clock) keeps the default name
            // distinct from timers created earlier.
            scenarioTimer.TimerName = StaticTexts.text_new + "_" + DateTime.Now.ToString("ddMMyyyyhhmmssfff");
            scenarioTimer.OnlyOnce = true;
            // 2555 days is the value UpdateControls treats as no user period and shows as all
            // zeros.
            scenarioTimer.Interval = TimeSpan.FromDays(2555);
            listBoxTimers.DataSource = null;
            CurrentTimerList.Add(scenarioTimer);
            listBoxTimers.DataSource = CurrentTimerList;
            // Selecting the new item raises SelectedIndexChanged, which fills the editors from it.
            listBoxTimers.SelectedItem = scenarioTimer;
            textBoxTimerName.Focus();
            textBoxTimerName.SelectAll();
        }
        private void ctrlNPictureRemove_Click(object sender, EventArgs e) {
            // Guards against no selection and against an index past the end of the working list.
            if (listBoxTimers.SelectedIndex != -1 && listBoxTimers.SelectedIndex <= CurrentTimerList.Count - 1) {
                CurrentTimerList.RemoveAt(listBoxTimers.SelectedIndex);
            }
            listBoxTimers.DataSource = null;
            listBoxTimers.DataSource = CurrentTimerList;
            if (listBoxTimers.Items.Count > 0) {
                listBoxTimers.SelectedIndex = 0;
            }
            // With nothing left to select the name box is cleared; TextChanged ignores empty text,
            // so no timer is touched.
            if (listBoxTimers.Items.Count == 0) {
                textBoxTimerName.Text = "";
            }
        }
        private void ctrlNPictureSave_Click(object sender, EventArgs e) {
            // Set before Close so FormClosing does not ask again after saving.
            this.IsCancel = true;
            this.SaveChanges();
            Close();
        }
        private void ctrlNPictureCancel_Click(object sender, EventArgs e) {
            IsCancel = true;
            Close();
        }
        private void TimerEditor_FormClosing(object sender, FormClosingEventArgs e) {
            if (!this.IsCancel) {
                if (this.ScheduleChanged()) {
                    // Yes saves; No closes and drops the working copies.
                    if (NMessageBox.ShowF(this, StaticTexts.text_SaveChanges, " ", NMessageBoxButtons.YesNo) == DialogResult.Yes) {
                        this.SaveChanges();
                    }
                }
            }
        }
        private void textBoxTimerName_TextChanged(object sender, EventArgs e) {
            ScenarioTimer tempScenarioTimer = null;
            if (textBoxTimerName.Text != "") {
                // A duplicate only shows the warning; the timer keeps its previous name until the
                // text is unique.
                if (IsTimerNameExist(textBoxTimerName.Text)) {
                    labelNameExist.Visible = true;
                } else {
                    labelNameExist.Visible = false;

                    if (listBoxTimers.SelectedIndex != -1) {
                        try {
                            this.CurrentTimerList[listBoxTimers.SelectedIndex].TimerName = textBoxTimerName.Text;
                            tempScenarioTimer = this.CurrentTimerList[listBoxTimers.SelectedIndex];
                            // Rebinding and reselecting raise SelectedIndexChanged, which runs
                            // UpdateControls and rewrites the text box, so the caret is saved here
                            // and put back afterwards.
                            int cp = textBoxTimerName.SelectionStart;
                            listBoxTimers.DataSource = null;
                            listBoxTimers.DataSource = this.CurrentTimerList;
                            listBoxTimers.SelectedItem = tempScenarioTimer;
                            textBoxTimerName.Select();
                            textBoxTimerName.SelectionLength = 0;
                            textBoxTimerName.SelectionStart = cp;
                        } catch { }
                    }
                    return;
                }
            }
        }
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e) {
            // Writes directly into the selected clone; no other check is made on the chosen date.
            if (listBoxTimers.SelectedItem != null) {
                ((ScenarioTimer)listBoxTimers.SelectedItem).StartTime = dateTimePicker1.Value;
            }
        }
        private void radioButtonSelectedTime_CheckedChanged(object sender, EventArgs e) {
            // Both radio buttons raise CheckedChanged when the choice flips; acting only on the
            // one now checked keeps OnlyOnce from being set twice.
            if (listBoxTimers.SelectedItem != null && ((RadioButton)sender).Checked) {
                ((ScenarioTimer)listBoxTimers.SelectedItem).OnlyOnce = false;
                numericUpDownDays.Enabled = true;
                numericUpDownHours.Enabled = true;
                numericUpDownMinutes.Enabled = true;
                numericUpDownSeconds.Enabled = true;
            }
        }
        private void radioButtonOnce_CheckedChanged(object sender, EventArgs e) {
            if (listBoxTimers.SelectedItem != null && ((RadioButton)sender).Checked) {
                ((ScenarioTimer)listBoxTimers.SelectedItem).OnlyOnce = true;
                numericUpDownDays.Enabled = false;
                numericUpDownSeconds.Enabled = false;
                numericUpDownMinutes.Enabled = false;
                numericUpDownHours.Enabled = false;
            }
        }
        private void numberUpDownChanged(object sender, EventArgs e) {
            // Interval is only written for periodic timers, so resetting the boxes for a once-only
            // timer leaves its Interval alone.
            if (listBoxTimers.SelectedItem != null && !((ScenarioTimer)listBoxTimers.SelectedItem).OnlyOnce) {
                ((ScenarioTimer)listBoxTimers.SelectedItem).Interval = new TimeSpan((int)numericUpDownDays.Value, (int)numericUpDownHours.Value, (int)numericUpDownMinutes.Value, (int)numericUpDownSeconds.Value);
            }
        }
        /// <summary>
        /// Does nothing when no item is selected. Setting controls here raises their change
        /// handlers, which write the same values back into the selected timer.
        /// </summary>
        private void UpdateControls() {

            if (listBoxTimers.SelectedItem != null) {
                labelNameExist.Visible = false;
                textBoxTimerName.Text = ((ScenarioTimer)listBoxTimers.SelectedItem).TimerName;
                // Setting the text fires TextChanged, which finds the timer's own name in the list
                // and shows the warning, so it is hidden again here.
                labelNameExist.Visible = false;
                dateTimePicker1.Value = ((ScenarioTimer)listBoxTimers.SelectedItem).StartTime;

                if (((ScenarioTimer)listBoxTimers.SelectedItem).OnlyOnce) {
                    radioButtonOnce.Checked = true;

                    numericUpDownDays.Enabled = false;
                    numericUpDownHours.Enabled = false;
                    numericUpDownMinutes.Enabled = false;
                    numericUpDownSeconds.Enabled = false;

                    numericUpDownDays.Value = 0;
                    numericUpDownHours.Value = 0;
                    numericUpDownMinutes.Value = 0;
                    numericUpDownSeconds.Value = 0;
                } else {
                    radioButtonSelectedTime.Checked = true;
                    numericUpDownDays.Enabled = true;
                    numericUpDownHours.Enabled = true;
                    numericUpDownMinutes.Enabled = true;
                    numericUpDownSeconds.Enabled = true;
                    TimeSpan ts = ((ScenarioTimer)listBoxTimers.SelectedItem).Interval;

                    // The 2555-day value set for new timers is shown as zeros instead of 2555
                    // days.
                    if (ts == TimeSpan.FromDays(2555)) {
                        numericUpDownDays.Value = 0;
                        numericUpDownHours.Value = 0;
                        numericUpDownMinutes.Value = 0;
                        numericUpDownSeconds.Value = 0;
                    } else {
                        // Days, Hours, Minutes and Seconds are the TimeSpan components, for
                        // example 3.04:05:06 fills 3, 4, 5 and 6.
                        numericUpDownDays.Value = ts.Days;
                        numericUpDownHours.Value = ts.Hours;
                        numericUpDownMinutes.Value = ts.Minutes;
                        numericUpDownSeconds.Value = ts.Seconds;
                    }
                }
            }
        }
        private void listBoxTimers_MouseClick(object sender, MouseEventArgs e) {

        }
        #endregion
    }
}
