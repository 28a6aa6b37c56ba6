/*
 * A dialog for editing the program's schedules, each made of seven weekday bars plus dated special
 * days. The constructor clones the engine's schedule list into CurrentScheduleList, and every edit
 * goes into that copy. Selecting a schedule or special day loads clones of its days into the
 * ScheduleBarControl bars. Each bar's ScheduleStateChanged handler writes the bar's day back into
 * the selected schedule. IsSelectedIndexModified keeps those write-backs from running while a
 * selection is being loaded. The engine list is replaced and saved to file only by SaveChanges,
 * which runs from Save or when the user accepts the save prompt on closing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Quasaren.Common.Base.Schedule;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.Common.Enums;
using System.Windows.Forms;
using Quasaren.TorteDor.Controls;
using System.Drawing;
using Quasaren.Common.Static;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    public partial class SchedulesEditor : Form
    {
        /// <summary>
        /// Backing field for the Schedule property; only RefreshSchedule reads it.
        /// </summary>
        private Schedule schedule;
        /// <summary>
        /// Bars by slot: indexes 0 to 6 are the Mon–Sun bars, matching ScheduleWeek[0..6], and
        /// index 7 is the special-day bar. InitiateSchedule fills it, so it is empty until the
        /// constructor has run that method.
        /// </summary>
        private ScheduleBarControl[] scTable = new ScheduleBarControl[8];
        private Quasaren.InputOutputModule.InputOutputEngine.InputOutputEngine ioEngine;
        /// <summary>
        /// Working copy of the engine's schedules and the DataSource of listBoxSchedules, so list
        /// positions and SelectedIndex refer to the same schedule.
        /// </summary>
        private List<Schedule> CurrentScheduleList;
        /// <summary>
        /// True while a selection handler loads bars. The bar change handlers and the rename logic
        /// skip their writes while it is set.
        /// </summary>
        private bool IsSelectedIndexModified;
        /// <summary>
        /// Set by Save and Cancel so that SchedulesEditor_FormClosing does not ask about unsaved
        /// changes.
        /// </summary>
        public bool IsCancel;

        #region Properties

        public Schedule Schedule
        {
            get { return schedule; }
            set { schedule = value; }
        }

        #endregion Properties

        #region Constructors

        public SchedulesEditor()
        {
            // The palette colours set below override the colours set in the designer.
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = BasePalette.Graphite;
            label_fri.ForeColor = BasePalette.Gainsboro;
            label_holiday.ForeColor = BasePalette.Gainsboro;
            label_mon.ForeColor = BasePalette.Gainsboro;
            label_sat.ForeColor = BasePalette.Gainsboro;
            label_sun.ForeColor = BasePalette.Gainsboro;
            label_thu.ForeColor = BasePalette.Gainsboro;
            label_tue.ForeColor = BasePalette.Gainsboro;
            label_wed.ForeColor = BasePalette.Gainsboro;
            labelNameExist.ForeColor = Color.Red;
            groupBox_holidaySchedule.ForeColor = BasePalette.Gainsboro;
            labelSpecialDayList.ForeColor = BasePalette.Gainsboro;
            groupBox_scheduleDays.ForeColor = BasePalette.Gainsboro;
            labelName.ForeColor = BasePalette.Gainsboro;
            listBoxSchedules.BackColor = BasePalette.GrayLight;
            listBoxSpecialDays.BackColor = BasePalette.GrayLight;
            // The cast to the concrete engine type is needed for Ior and SaveToFile. A null result
            // would make the loop below throw.
            ioEngine = Quasaren.Common.Root.InputOutputEngine as Quasaren.InputOutputModule.InputOutputEngine.InputOutputEngine;
            CurrentScheduleList = new List<Schedule>();
            labelNameExist.Visible = false;

            // Cloning each schedule keeps edits away from the engine's objects until SaveChanges.
            // This is also what lets ScheduleChanged compare the two lists.
            foreach (Schedule sdl in ioEngine.Ior.ScheduleList.ScheduleList)
            {
                CurrentScheduleList.Add(sdl.Clone());
            }

            // InitiateSchedule runs before the list is bound, so ActiveDeactive first sees no
            // items and disables the editors. They are enabled again when ActiveDeactive runs from
            // textBoxSheduleName_TextChanged after a schedule's name is loaded.
            InitiateSchedule();
            // Binding a non-empty list selects a schedule, and
            // listBoxSchedules_SelectedIndexChanged then loads it into the bars.
            UpdateScheduleListBox();
            UpdateScheduleSpecialDays();
            // The change handlers are attached only after the first load, so loading the initial
            // selection cannot write back into CurrentScheduleList.
            scheduleBarControl1.ScheduleStateChanged += scheduleBarControl1_ScheduleStateChanged;
            scheduleBarControl2.ScheduleStateChanged += scheduleBarControl2_ScheduleStateChanged;
            scheduleBarControl3.ScheduleStateChanged += scheduleBarControl3_ScheduleStateChanged;
            scheduleBarControl4.ScheduleStateChanged += scheduleBarControl4_ScheduleStateChanged;
            scheduleBarControl5.ScheduleStateChanged += scheduleBarControl5_ScheduleStateChanged;
            scheduleBarControl6.ScheduleStateChanged += scheduleBarControl6_ScheduleStateChanged;
            scheduleBarControl7.ScheduleStateChanged += scheduleBarControl7_ScheduleStateChanged;
            scheduleBarControl8.ScheduleStateChanged += scheduleBarControl8_ScheduleStateChanged;
            List<ScheduleBarControl> scBars = new List<ScheduleBarControl>(){scheduleBarControl1,
                                                                     scheduleBarControl2,
                                                                     scheduleBarControl3,
                                                                     scheduleBarControl4,
                                                                     scheduleBarControl5,
                                                                     scheduleBarControl6,
                                                                     scheduleBarControl7,
                                                                     scheduleBarControl8};
            // Both label bars get the same eight bars, weekday and special-day alike.
            scheduleLabelBar1.ScheduleBars.AddRange(scBars);
            scheduleLabelBar2.ScheduleBars.AddRange(scBars);
            Translation();
        }

        #endregion Constructors

        #region Schedule Editor Funktions

        /// <summary>
        /// Gives every bar a ScheduleDay and an Id equal to its scTable index, so no bar has a null
        /// SD. It then refreshes the bars and sets which controls are enabled.
        /// </summary>
        private void InitiateSchedule()
        {
            labelNameExist.Visible = false;
            // The header text bar is switched from the designer's 96 elements to 24 before it is
            // built. The tick bar scheduleLabelBar1 keeps 96, the same count as the slot loops in
            // SetAllDayOnGraph.
            scheduleLabelBar2.ElementCount = 24;
            scheduleLabelBar2.InitLabelBar();
            scTable[0] = scheduleBarControl1;
            scTable[1] = scheduleBarControl2;
            scTable[2] = scheduleBarControl3;
            scTable[3] = scheduleBarControl4;
            scTable[4] = scheduleBarControl5;
            scTable[5] = scheduleBarControl6;
            scTable[6] = scheduleBarControl7;
            scTable[7] = scheduleBarControl8;

            for (int i = 0; i < scTable.Length; i++)
            {
                // Only a bar whose SD is still the designer's null gets a new day and an Id. A bar
                // that already has a day keeps it.
                if (scTable[i].SD == null)
                {
                    scTable[i].SD = new ScheduleDay();
                    scTable[i].Id = i;
                }
            }
            ScheduleBarContainerInitiate();
            ActiveDeactive();
        }

        /// <summary>
        /// Redraws both label bars and every schedule bar. It also sets each bar's
        /// clickedElementState to Enabled.
        /// </summary>
        private void ScheduleBarContainerInitiate()
        {
            scheduleLabelBar1.RefreshAll();
            scheduleLabelBar2.RefreshAll();

            for (int i = 0; i < scTable.Length; i++)
            {
                scTable[i].RefreshAll();
                scTable[i].clickedElementState = DefaultStates.Enabled;
            }
        }

        /// <summary>
        /// Points each of the eight bars at the entry with the same index in the Schedule
        /// property's ScheduleWeek, then redraws it.
        /// </summary>
        private void RefreshSchedule()
        {
            for (int i = 0; i < scTable.Length; i++)
            {
                scTable[i].SD = schedule.ScheduleWeek[i];
                scTable[i].RefreshAll();
            }
        }

        /// <summary>
        /// Clearing DataSource before setting it again forces the ListBox to rebind. Setting it to
        /// the same list object again would not refresh the items.
        /// </summary>
        private void UpdateScheduleListBox()
        {
            listBoxSchedules.DataSource = null;
            listBoxSchedules.DataSource = CurrentScheduleList;
        }

        /// <summary>
        /// Rebinds the special-day list to the selected schedule's Holidays. With no schedule
        /// selected, the old binding is kept.
        /// </summary>
        private void UpdateScheduleSpecialDays()
        {
            if (listBoxSchedules.SelectedIndex != -1)
            {
                listBoxSpecialDays.DataSource = null;
                listBoxSpecialDays.DataSource = CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays;
            }
            // The special-day bar group is shown only when a special day is selected. An empty
            // list or no selection hides it.
            if (listBoxSpecialDays.SelectedIndex != -1 && listBoxSpecialDays.Items.Count > 0)
            {
                groupBox_holidaySchedule.Visible = true;
            }
            else
            {
                groupBox_holidaySchedule.Visible = false;
            }
        }

        /// <summary>
        /// Puts the working schedules themselves into the engine list, not clones, and then writes
        /// the engine's data to file. Edits made after this call therefore go into the engine's
        /// objects as well.
        /// </summary>
        private void SaveChanges()
        {
            ioEngine.Ior.ScheduleList.ScheduleList.Clear();

            foreach (Schedule sdl in CurrentScheduleList)
            {
                ioEngine.Ior.ScheduleList.ScheduleList.Add(sdl);
            }

            ioEngine.SaveToFile();
        }

        /// <summary>
        /// Returns true when the working list differs from the engine list in count or in the
        /// binary-serialized bytes of any schedule. It also returns true on any exception, for
        /// example when a schedule cannot be serialized. It returns false only when every
        /// comparison matches.
        /// </summary>
        private bool ScheduleChanged()
        {
            MemoryStream memStreamFirstFile = new MemoryStream();
            MemoryStream memStreamSecondFile = new MemoryStream();
            try
            {
                if (ioEngine.Ior.ScheduleList.ScheduleList.Count == CurrentScheduleList.Count)
                {
                    byte[] bFirst = null;
                    byte[] bSecond = null;
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    for (int i = 0; i < CurrentScheduleList.Count; i++)
                    {

                        // The streams are not reset between passes, so each byte comparison covers
                        // every schedule serialized so far. For example, at i = 1 both arrays hold
                        // schedules 0 and 1.
                        binaryFormatter.Serialize(memStreamFirstFile, ioEngine.Ior.ScheduleList.ScheduleList[i]); 
                        binaryFormatter.Serialize(memStreamSecondFile, CurrentScheduleList[i]);
                        bFirst = memStreamFirstFile.ToArray();
                        bSecond = memStreamSecondFile.ToArray();
                        // Arrays of different length count as a change without comparing any
                        // bytes.
                        if (bFirst.Length == bSecond.Length)
                        {
                            for (int j = 0; j < bFirst.Length; j++)
                            {
                                if (bFirst[j] != bSecond[j])
                                {
                                    memStreamFirstFile.Dispose();
                                    memStreamSecondFile.Dispose();
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            memStreamFirstFile.Dispose();
                            memStreamSecondFile.Dispose();
                            return true;
                        }
                    }
                }
                else
                {

                    memStreamFirstFile.Dispose();
                    memStreamSecondFile.Dispose();
                    return true;
                }
            }
            catch
            {
                memStreamFirstFile.Dispose();
                memStreamSecondFile.Dispose();
                return true;
            }
            memStreamFirstFile.Dispose();
            memStreamSecondFile.Dispose();
            return false;
        }

        /// <summary>
        /// Sets every slot of the bar for the given day to Enabled on a left click, or to Disabled
        /// on a right click. Day 1 to 7 means Mon to Sun and 8 the special-day bar. Any other value
        /// changes no bar but still runs the reselect at the end. It does nothing when
        /// listBoxSchedules has no items.
        /// </summary>
        private void SetAllDayOnGraph(int day, MouseEventArgs e)
        {
            int holidayIndex = -1;
            if (listBoxSchedules.Items != null && listBoxSchedules.Items.Count != 0)
            {
                // The special-day selection is saved here because reselecting the schedule rebinds
                // the special-day list.
                if (listBoxSpecialDays.SelectedIndex != -1)
                {
                    holidayIndex = listBoxSpecialDays.SelectedIndex;
                }
                if (day == 1)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl1.SD.States[i] = DefaultStates.Enabled;
                        }
                        // The change handler is called directly to write the edited day back into
                        // CurrentScheduleList. Passing null for sender and args is fine because
                        // the handlers read neither.
                        scheduleBarControl1_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl1.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl1_ScheduleStateChanged(null, null);
                    }
                }
                if (day == 2)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl2.SD.States[i] = DefaultStates.Enabled;
                        }
                        scheduleBarControl2_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl2.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl2_ScheduleStateChanged(null, null);
                    }
                }
                if (day == 3)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl3.SD.States[i] = DefaultStates.Enabled;
                        }
                        scheduleBarControl3_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl3.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl3_ScheduleStateChanged(null, null);
                    }
                }
                if (day == 4)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl4.SD.States[i] = DefaultStates.Enabled;
                        }
                        scheduleBarControl4_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl4.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl4_ScheduleStateChanged(null, null);
                    }
                }
                if (day == 5)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl5.SD.States[i] = DefaultStates.Enabled;
                        }
                        scheduleBarControl5_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl5.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl5_ScheduleStateChanged(null, null);
                    }
                }
                if (day == 6)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl6.SD.States[i] = DefaultStates.Enabled;
                        }
                        scheduleBarControl6_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl6.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl6_ScheduleStateChanged(null, null);
                    }
                }
                if (day == 7)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl7.SD.States[i] = DefaultStates.Enabled;
                        }
                        scheduleBarControl7_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl7.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl7_ScheduleStateChanged(null, null);
                    }
                }
                if (day == 8)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl8.SD.States[i] = DefaultStates.Enabled;
                        }
                        scheduleBarControl8_ScheduleStateChanged(null, null);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        for (int i = 0; i < 96; i++)
                        {
                            scheduleBarControl8.SD.States[i] = DefaultStates.Disabled;
                        }
                        scheduleBarControl8_ScheduleStateChanged(null, null);
                    }
                }
                // Reselecting reloads the bars from the list, replacing the bar's own day with a
                // fresh clone of what was written back. After a weekday change the saved
                // special-day index is then selected again. After a special-day change only the
                // special-day list is reselected.
                if (day != 8)
                {
                    ScheduleListReselect();
                    if (holidayIndex != -1)
                    {
                        listBoxSpecialDays.SelectedIndex = holidayIndex;
                    }
                }
                else
                {
                    SpecialDaysReselect();
                }
            }
        }

        #endregion Schedule Editor Funktions

        #region HelperFunktions

        /// <summary>
        /// Going through -1 makes SelectedIndexChanged fire even when the index does not really
        /// change. This forces the bars to reload from CurrentScheduleList. If nothing was
        /// selected, the index stays -1.
        /// </summary>
        private void ScheduleListReselect()
        {
            int i = listBoxSchedules.SelectedIndex;
            listBoxSchedules.SelectedIndex = -1;
            listBoxSchedules.SelectedIndex = i;
        }

        /// <summary>
        /// Same trick for the special-day list: going through -1 forces
        /// listBoxSpecialDays_SelectedIndexChanged to reload the special-day bar.
        /// </summary>
        private void SpecialDaysReselect()
        {
            int i = listBoxSpecialDays.SelectedIndex;
            listBoxSpecialDays.SelectedIndex = -1;
            listBoxSpecialDays.SelectedIndex = i;
        }

        /// <summary>
        /// Enables the name box, the weekday group and the remove and add-special-day buttons only
        /// while listBoxSchedules has items. The add-schedule, save and cancel buttons are left
        /// alone.
        /// </summary>
        private void ActiveDeactive()
        {
            if (listBoxSchedules.Items.Count == 0)
            {
                textBoxSheduleName.Enabled = false;
                groupBox_scheduleDays.Enabled = false;
                ctrlNPictureAddSpecialDay.Enabled = false;
                ctrlNPictureRemove.Enabled = false;
                ctrlNPictureRemoveSpecialDays.Enabled = false;
            }
            else
            {
                groupBox_scheduleDays.Enabled = true;
                textBoxSheduleName.Enabled = true;
                ctrlNPictureAddSpecialDay.Enabled = true;
                ctrlNPictureRemove.Enabled = true;
                ctrlNPictureRemoveSpecialDays.Enabled = true;
            }
        }

        /// <summary>
        /// Calls ResetScheduleBarControl on the seven weekday bars only. The special-day bar is
        /// handled by FillSpecialDaySchedule.
        /// </summary>
        private void FillRegularDaysSchedule()
        {
            scheduleBarControl1.ResetScheduleBarControl();
            scheduleBarControl2.ResetScheduleBarControl();
            scheduleBarControl3.ResetScheduleBarControl();
            scheduleBarControl4.ResetScheduleBarControl();
            scheduleBarControl5.ResetScheduleBarControl();
            scheduleBarControl6.ResetScheduleBarControl();
            scheduleBarControl7.ResetScheduleBarControl();
        }

        private void FillSpecialDaySchedule()
        {
            scheduleBarControl8.ResetScheduleBarControl();
        }

        /// <summary>
        /// Case-sensitive exact match against every working schedule, including the one being
        /// renamed. For example, with schedules "A" and "B", typing "B" while "A" is selected
        /// returns true.
        /// </summary>
        private bool IsScheduleNameExist(string name)
        {
            foreach (Schedule sdl in CurrentScheduleList)
            {
                if (sdl.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the designer's English texts with the texts from StaticTexts. The Save button
        /// gets the OK text.
        /// </summary>
        private void Translation()
        {
            labelNameExist.Text = StaticTexts.text_NameAlreadyExist;
            labelSpecialDayList.Text = StaticTexts.text_SpecialDayList;
            groupBox_holidaySchedule.Text = StaticTexts.text_SpecialDay;
            ctrlNPictureAddSpecialDay.Text = StaticTexts.text_add;
            ctrlNPictureRemove.Text = StaticTexts.text_remove;
            ctrlNPictureRemoveSpecialDays.Text = StaticTexts.text_remove;
            ctrlNPictureSave.Text = StaticTexts.text_OK;
            ctrlNPictureCancel.Text = StaticTexts.text_Cancel;
            ctrlNPictureAddSchedule.Text = StaticTexts.text_create;
            Text = StaticTexts.text_schedule;
            groupBox_scheduleDays.Text = StaticTexts.text_ordinaryDays;
            labelName.Text = StaticTexts.text_name;
            label_mon.Text = StaticTexts.text_monday;
            label_tue.Text = StaticTexts.text_tuesday;
            label_wed.Text = StaticTexts.text_wednesday;
            label_thu.Text = StaticTexts.text_thursday;
            label_fri.Text = StaticTexts.text_friday;
            label_sat.Text = StaticTexts.text_saturday;
            label_sun.Text = StaticTexts.text_sunday;
            label_holiday.Text = StaticTexts.text_holiday;
        }

        #endregion HelperFunktions

        #region ScheduleEventHandlers

        /// <summary>
        /// Unlike the weekday handlers, this one also requires both a schedule and a special day to
        /// be selected. It then replaces that special-day entry with the bar's own day object.
        /// </summary>
        private void scheduleBarControl8_ScheduleStateChanged(object sender, EventArgs e)
        {

            if (!IsSelectedIndexModified && listBoxSchedules.SelectedIndex > -1 && listBoxSpecialDays.SelectedIndex > -1)
            {
                CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays[listBoxSpecialDays.SelectedIndex] = scheduleBarControl8.SD;
            }
        }

        /// <summary>
        /// Stores the Sunday bar's day as ScheduleWeek[6] of the selected schedule. The index must
        /// match the bar's position in scTable.
        /// </summary>
        private void scheduleBarControl7_ScheduleStateChanged(object sender, EventArgs e)
        {
            if (!IsSelectedIndexModified)
            {
                // With no schedule selected, SelectedIndex is -1, and indexing the list with it
                // throws.
                CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[6] = scheduleBarControl7.SD;
            }
        }

        private void scheduleBarControl6_ScheduleStateChanged(object sender, EventArgs e)
        {
            if (!IsSelectedIndexModified)
            {
                CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[5] = scheduleBarControl6.SD;
            }
        }

        private void scheduleBarControl5_ScheduleStateChanged(object sender, EventArgs e)
        {
            if (!IsSelectedIndexModified)
            {
                CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[4] = scheduleBarControl5.SD;
            }
        }

        private void scheduleBarControl4_ScheduleStateChanged(object sender, EventArgs e)
        {
            if (!IsSelectedIndexModified)
            {
                CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[3] = scheduleBarControl4.SD;
            }
        }

        private void scheduleBarControl3_ScheduleStateChanged(object sender, EventArgs e)
        {
            if (!IsSelectedIndexModified)
            {
                CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[2] = scheduleBarControl3.SD;
            }
        }

        private void scheduleBarControl2_ScheduleStateChanged(object sender, EventArgs e)
        {
            if (!IsSelectedIndexModified)
            {
                CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[1] = scheduleBarControl2.SD;
            }
        }

        private void scheduleBarControl1_ScheduleStateChanged(object sender, EventArgs e)
        {
            if (!IsSelectedIndexModified)
            {
                // The bar holds a clone made on selection, so from here on the schedule and the
                // bar share this object until the next selection change.
                CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[0] = scheduleBarControl1.SD;
            }
        }

        #endregion ScheduleEventHandlers

        #region FormActions
        /// <summary>
        /// Loads clones of the selected schedule's days into the bars, so bar edits reach the list
        /// only through the change handlers. Any exception is swallowed. The flag is still cleared
        /// afterwards because it is reset outside the try block.
        /// </summary>
        private void listBoxSchedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsSelectedIndexModified = true;
            try
            {
                if (listBoxSchedules.SelectedIndex != -1)
                {
                    labelNameExist.Visible = false;
                    scheduleBarControl1.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[0].Clone();
                    scheduleBarControl1.Refresh();

                    scheduleBarControl2.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[1].Clone();
                    scheduleBarControl2.Refresh();

                    scheduleBarControl3.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[2].Clone();
                    scheduleBarControl3.Refresh();

                    scheduleBarControl4.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[3].Clone();
                    scheduleBarControl4.Refresh();

                    scheduleBarControl5.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[4].Clone();
                    scheduleBarControl5.Refresh();

                    scheduleBarControl6.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[5].Clone();
                    scheduleBarControl6.Refresh();

                    scheduleBarControl7.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].ScheduleWeek[6].Clone();
                    scheduleBarControl7.Refresh();

                    // With no special days, the special-day bar keeps whatever day it held before.
                    if (CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays.Count > 0)
                    {
                        scheduleBarControl8.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays[0].Clone();
                    }

                    scheduleBarControl8.Refresh();
                    // Setting the name runs textBoxSheduleName_TextChanged while the flag is set.
                    // That call only updates which controls are enabled and does not rename.
                    textBoxSheduleName.Text = CurrentScheduleList[listBoxSchedules.SelectedIndex].Name;
                    // Rebinding the special-day list here can run
                    // listBoxSpecialDays_SelectedIndexChanged inside this handler. That handler
                    // clears IsSelectedIndexModified before this one finishes.
                    UpdateScheduleSpecialDays();
                }
            }
            catch
            {
            }
            IsSelectedIndexModified = false;
        }

        /// <summary>
        /// Loads a clone of the selected special day into the special-day bar and shows or hides
        /// the special-day group. Any exception, such as no schedule being selected, is swallowed.
        /// </summary>
        private void listBoxSpecialDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsSelectedIndexModified = true;
            try
            {
                if (listBoxSpecialDays.SelectedIndex != -1)
                {
                    scheduleBarControl8.SD = CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays[listBoxSpecialDays.SelectedIndex].Clone();
                    scheduleBarControl8.Refresh();
                }
                if (listBoxSpecialDays.SelectedIndex != -1 && listBoxSpecialDays.Items.Count > 0)
                {
                    groupBox_holidaySchedule.Visible = true;
                }
                else
                {
                    groupBox_holidaySchedule.Visible = false;
                }
            }
            catch
            {
            }
            IsSelectedIndexModified = false;
        }

        private void ctrlNPictureAddSpecialDay_Click(object sender, EventArgs e)
        {
            // The reselect reloads the bars from the list before the special-day bar is reset
            // below.
            ScheduleListReselect();
            if (listBoxSchedules.SelectedIndex != -1)
            {

                DateTimeForm form = new DateTimeForm();
                form.ShowDialog();
                DateTime returnDate;
                // DateTime.MinValue from the dialog means no date was chosen, and the method ends
                // without changes.
                if (form.Date != DateTime.MinValue)
                {
                    returnDate = form.Date;
                }
                else
                {
                    return;
                }
                listBoxSpecialDays.DataSource = null;
                ScheduleDay sd = new ScheduleDay();

                FillSpecialDaySchedule();
                // The new entry is the ScheduleDay object held by the special-day bar after the
                // reset, not a copy, with the chosen date set on it.
                sd = scTable[7].SD;
                sd.DayDate = returnDate;
                foreach (ScheduleDay day in CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays)
                {
                    // Dates are compared with DateTime equality, so a duplicate must match to the
                    // tick, time part included.
                    if (sd.DayDate == day.DayDate)
                    {
                        // The DataSource was cleared above, so it is bound again before leaving on
                        // a duplicate.
                        UpdateScheduleSpecialDays();
                        NMessageBox.ShowF(StaticTexts.text_DateExist);
                        return;
                    }
                }
                CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays.Add(sd);
                UpdateScheduleSpecialDays();
                // Selecting the new entry runs listBoxSpecialDays_SelectedIndexChanged, which
                // loads a clone of it into the bar.
                listBoxSpecialDays.SelectedItem = sd;
            }
        }

        private void ctrlNPictureRemSpecialDays_Click(object sender, EventArgs e)
        {
            if (listBoxSpecialDays.SelectedIndex != -1 && listBoxSchedules.SelectedIndex != -1)
            {
                // Bounds check against the Holidays count before RemoveAt.
                if (listBoxSpecialDays.SelectedIndex <= CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays.Count - 1)
                    CurrentScheduleList[listBoxSchedules.SelectedIndex].Holidays.RemoveAt(listBoxSpecialDays.SelectedIndex);
            }
            UpdateScheduleSpecialDays();
            if (listBoxSpecialDays.Items.Count > 0)
            {
                // After a removal the first special day is selected, whichever entry was removed.
                listBoxSpecialDays.SelectedIndex = 0;
            }
        }

        private void ctrlNPictureAddSchedule_Click(object sender, EventArgs e)
        {
            ScheduleListReselect();
            Schedule s = new Schedule();
            // The format string puts day, month, year, hour on the 12-hour clock, minutes, seconds
            // and milliseconds after the prefix. The default name is therefore unique unless two
            // schedules are created within the same millisecond.
            s.Name = StaticTexts.text_new + "_" + DateTime.Now.ToString("ddMMyyyyhhmmssfff");
            FillRegularDaysSchedule();
            FillSpecialDaySchedule();
            // scTable.Length - 1 is 7, so only the seven weekday bars, indexes 0 to 6, are copied
            // into ScheduleWeek.
            for (int i = 0; i < scTable.Length-1; i++)
            {
                s.ScheduleWeek[i] = scTable[i].SD.Clone();
            }
            s.Holidays.Clear();

            listBoxSchedules.DataSource = null;
            CurrentScheduleList.Add(s);
            // UpdateScheduleListBox below rebinds the list again, so the list ends up bound twice.
            listBoxSchedules.DataSource = CurrentScheduleList;

            UpdateScheduleListBox();
            // Selecting the new schedule loads it into the bars. Focusing and selecting the name
            // box lets the user type over the generated name straight away.
            listBoxSchedules.SelectedItem = s;
            textBoxSheduleName.Focus();
            textBoxSheduleName.SelectAll();
        }

        private void ctrlNPictureRemSchedule_Click(object sender, EventArgs e)
        {
            if (listBoxSchedules.SelectedIndex != -1 && listBoxSchedules.SelectedIndex <= CurrentScheduleList.Count - 1)
            {
                // After RemoveAt, the removal index refers to a different schedule or is past the
                // end, so the list is rebound and the first item is selected.
                CurrentScheduleList.RemoveAt(listBoxSchedules.SelectedIndex);
            }
            UpdateScheduleListBox();
            if (listBoxSchedules.Items.Count > 0)
            {
                listBoxSchedules.SelectedIndex = 0;
            }
            if (listBoxSchedules.Items.Count == 0)
            {
                // With no schedules left, the weekday bars are reset. Clearing the name runs
                // TextChanged, and ActiveDeactive then disables the editing controls.
                FillRegularDaysSchedule();
                textBoxSheduleName.Text = "";
            }
        }

        private void ctrlNPictureSave_Click(object sender, EventArgs e)
        {
            // IsCancel is set before Close so that SchedulesEditor_FormClosing does not prompt a
            // second time after saving.
            IsCancel = true;
            SaveChanges();
            this.Close();
        }

        private void ctrlNPictureCancel_Click(object sender, EventArgs e)
        {
            IsCancel = true;
            this.Close();
        }

        /// <summary>
        /// Runs for every close. When IsCancel is still false, as when closing from the title bar,
        /// it asks to save only if ScheduleChanged finds a difference. The close goes ahead
        /// whatever the answer.
        /// </summary>
        private void SchedulesEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsCancel)
            {
                if (ScheduleChanged() && NMessageBox.ShowF(this, StaticTexts.text_SaveChanges," ", NMessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SaveChanges();
                }
            }
        }

        /// <summary>
        /// Enabled states are recomputed on every change. A non-empty name typed by the user is
        /// applied to the selected schedule only if no working schedule already has that exact
        /// name. Otherwise the warning label is shown and the name stays unchanged.
        /// </summary>
        private void textBoxSheduleName_TextChanged(object sender, EventArgs e)
        {
            ActiveDeactive();
            Schedule s = null;
            if (textBoxSheduleName.Text != "" && !IsSelectedIndexModified)
            {
                if (IsScheduleNameExist(textBoxSheduleName.Text))
                {
                    labelNameExist.Visible = true;
                }
                else
                {
                    labelNameExist.Visible = false;
                    if (listBoxSchedules.SelectedIndex != -1)
                    {
                        try
                        {
                            CurrentScheduleList[listBoxSchedules.SelectedIndex].Name = textBoxSheduleName.Text;
                            s = CurrentScheduleList[listBoxSchedules.SelectedIndex];
                            // Rebinding makes the list show the renamed item. Selecting the
                            // schedule again restores the selection that the rebind changed.
                            listBoxSchedules.DataSource = null;
                            listBoxSchedules.DataSource = CurrentScheduleList;
                            listBoxSchedules.SelectedItem = s;
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        #endregion

        #region SetAllEventHandlers
        private void label_setAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Day numbers passed to SetAllDayOnGraph: 1 to 7 are Mon to Sun and 8 is the special-day
        /// bar. A left click enables the whole day and a right click disables it.
        /// </summary>
        private void label_mon_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(1, e);
        }

        private void label_tue_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(2, e);
        }

        private void label_wed_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(3, e);
        }

        private void label_thu_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(4, e);
        }

        private void label_fri_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(5, e);
        }

        private void label_sat_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(6, e);
        }

        private void label_sun_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(7, e);
        }

        private void label_holiday_MouseClick(object sender, MouseEventArgs e)
        {
            SetAllDayOnGraph(8, e);
        }

        /// <summary>
        /// Passes day values 0 to 7. Value 0 matches no bar but still reselects, so the Mon–Sun
        /// bars are set and the special-day bar (day 8) is not.
        /// </summary>
        private void label_setAll_MouseClick(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < 8; i++)
            {
                SetAllDayOnGraph(i, e);
            }
        }
        #endregion
    }
}
