/*
 * Hosts a weekly recording-schedule editor built from seven weekday bars (scTable, index 0 is
 * Monday through 6 is Sunday) and one holiday bar (scheduleBarControl8). Setting Schedule keeps
 * the caller's object in schedule and clones it into scheduleCopy. RefreshSchedule then binds each
 * weekday bar to the matching day of that copy, so painting on a bar edits the copy directly.
 * Radio buttons choose the state that clicks paint. Save, Apply, Cancel, Reset and IsChanged move
 * changes between the working copy and the original. Holidays are kept in scheduleCopy.Holidays,
 * sorted by date and shown in the grid, and the holiday bar shows whichever one is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Seldelor.Utilities.Serializers;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.DataGrid;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Vss.Enums;

namespace Quasaren.TorteDor.Controls
{
    using Root = global::Quasaren.Common.Root;
    // Forms.NBase_GUI below means Quasaren.Forms, not the namespace Quasaren.TorteDor.Forms.
    using Forms = global::Quasaren.Forms;
	[ToolboxItem(true)]
	public partial class ScheduleBarContainer : NBaseControl, IClose, ISave, ISelectedElement
	{
		public string settingsFileName;

		/// <summary>
		/// Scratch day object; no method shown here reads it.
		/// </summary>
		private ScheduleDay sdTMP = new ScheduleDay();
		/// <summary>
		/// Holds the seven weekday bars in display order; the constructor fills it from
		/// scheduleBarControl1..7, and every weekday loop and the day-label handlers index into it.
		/// </summary>
		public ScheduleBarControl[] scTable = new ScheduleBarControl[7];
		#region Fields
		/// <summary>
		/// Stored and returned only through DevAndCameraName; nothing here uses it otherwise.
		/// </summary>
		private string devAndCameraName = "";

		private TreeNode node = null;		
		/// <summary>
		/// State painted on the weekday bars by label and column fills; right-click fills override
		/// it with Empty. The normal radio buttons set it.
		/// </summary>
		private Common.Enums.DefaultStates defaultState = Common.Enums.DefaultStates.Record;
		/// <summary>
		/// Holiday-bar counterpart of defaultState, set by the "special" radio buttons and used by
		/// fillScheduleHoliday.
		/// </summary>
		private Common.Enums.DefaultStates holidayDefaultState = Common.Enums.DefaultStates.Record;
		/// <summary>
		/// Camera last passed to SelectObject; null when the selected object was not an ICamera.
		/// Save uses it to write a device log entry.
		/// </summary>
		private ICamera camera;
		/// <summary>
		/// Working copy that every edit goes to: bar states by reference, holidays, and the
		/// key-frame frequency. It stays null until Schedule is first set to a non-null value, so
		/// handlers that dereference it need a schedule to be loaded first.
		/// </summary>
		private Schedule scheduleCopy;

		/// <summary>
		/// Appended to the localized file-type label to build the open and save dialog filters.
		/// </summary>
		private string filefilters = "(*.xml)|*.xml";
		#endregion


		#region Constructor
		/// <summary>
		/// The order of steps matters here: designer controls must exist before they are coloured,
		/// translated and linked, and scTable must be filled before the loops that give each bar a
		/// ScheduleDay.
		/// </summary>
		public ScheduleBarContainer()
		{
			InitializeComponent();
			// Without this, binding scheduleCopy.Holidays as DataSource would add generated
			// columns beyond the two designer columns that DisplayHolidayList fills.
			dataGridView_addedHolidays.AutoGenerateColumns = false;
			InitializeControlsColors();
			SetTexts();

			// Overrides the designer's 96 so the text bar labels 24 hours while scheduleLabelBar1
			// keeps 96 cells; four cells per hour is the factor fillScheduleColumns multiplies by.
			scheduleLabelBar2.ElementCount = 24;
			scheduleLabelBar2.InitLabelBar();
			SetLegend();
			scTable[0] = scheduleBarControl1;
			scTable[1] = scheduleBarControl2;
			scTable[2] = scheduleBarControl3;
			scTable[3] = scheduleBarControl4;
			scTable[4] = scheduleBarControl5;
			scTable[5] = scheduleBarControl6;
			scTable[6] = scheduleBarControl7;

			for (int i = 0; i < scTable.Length; i++)
			{
				// The designer sets SD to null, so each bar gets an empty day and an Id equal to
				// its weekday index (0..6) before any schedule is loaded.
				if (scTable[i].SD == null)
				{
					scTable[i].SD = new ScheduleDay();
					scTable[i].Id = i;
				}
			}
			// Marks the eighth bar as the holiday bar and gives it its own day; RefreshSchedule
			// never rebinds it to the week.
			scheduleBarControl8.IsHolidayBar = true;
			scheduleBarControl8.SD = new ScheduleDay();

			// Both label bars receive all eight bars, holiday included, so whatever they broadcast
			// reaches the holiday row too.
			List<ScheduleBarControl> list = new List<ScheduleBarControl>{ scheduleBarControl1,scheduleBarControl2,scheduleBarControl3,
			scheduleBarControl4,scheduleBarControl5,scheduleBarControl6,scheduleBarControl7,scheduleBarControl8};//holiday
			scheduleLabelBar1.ScheduleBars.AddRange(list);
			scheduleLabelBar2.ScheduleBars.AddRange(list);

			// Checking radioButton_record_normal and radioButton_record_special here raises their
			// CheckedChanged handlers, which set defaultState and holidayDefaultState to Record.
			ScheduleBarContainerInitiate();
			// scheduleCopy is still null at this point, so this call changes nothing; the buttons
			// are set again once a schedule arrives.
			EnableDisableHolidayDeleteButtons();
			this.DoubleBuffered = true;
			// Starts editable: the holiday editing controls and the bottom button panel are shown.
			SetModeReadonly(false);
		}

		/// <summary>
		/// Replaces designer colours with palette colours so the control follows the shared
		/// palette; the camera label starts hidden whatever SetLabelScheduleFor later writes into
		/// it.
		/// </summary>
		void InitializeControlsColors()
		{
			panel_showHolidays.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
			dataGridView_addedHolidays.BackgroundColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
			dataGridView_addedHolidays.GridColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
			ctrlNPicture_removeSingleHoliday.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_createHoliday.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_removeHolidays.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			monthCalendar1.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
			ctrlNPicture_reset_holiday.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_reset.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			panel_control_buttons.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
			ctrlNPicture_copy2all.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_import_to_all.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_apply.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_cancel.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			label_scheduleCameraLabel.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
			ctrlNPicture_import_schedule.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_export_schedule.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			label_scheduleCameraLabel.Visible = false;
		}

		/// <summary>
		/// Swaps every designer caption for its StaticTexts entry; the normal and special rows, and
		/// their slow variants, share the same strings.
		/// </summary>
		void SetTexts()
		{
			label_normal_all.Text = StaticTexts.text_record_all;
			label_special_all.Text = StaticTexts.text_record_all;
			label_normal_onlyFullFrame.Text = StaticTexts.text_record_only_full_frames;
			label_special_onlyFullFrame.Text = StaticTexts.text_record_only_full_frames;
			label_frameRecordingFreq.Text = StaticTexts.text_frameRecordingFrequency;


			ctrlNPicture_apply.Text = StaticTexts.text_Apply;
			ctrlNPicture_cancel.Text = StaticTexts.text_Cancel;
			ctrlNPicture_copy2all.Text = StaticTexts.text_copyToAll;
			ctrlNPicture_createHoliday.Text = StaticTexts.text_add;
			ctrlNPicture_export_schedule.Text = StaticTexts.text_export;
			ctrlNPicture_import_schedule.Text = StaticTexts.text_import;
			ctrlNPicture_import_to_all.Text = StaticTexts.text_importToAll;
			ctrlNPicture_removeHolidays.Text = StaticTexts.text_removeAll;
			ctrlNPicture_removeSingleHoliday.Text = StaticTexts.text_remove;
			ctrlNPicture_reset.Text = StaticTexts.text_reset;
			ctrlNPicture_reset_holiday.Text = StaticTexts.text_reset;
			label_addedHolidays.Text = StaticTexts.text_hollidaysAdded;
			checkBox_annually_repeated.Text = StaticTexts.text_annuallyRepeated;
			label_scheduleCameraLabel.Text = StaticTexts.text_scheduleFor;
			label_motion_detect_normal.Text = StaticTexts.text_motionDetection;
			label_motion_detect_normal_slow.Text = StaticTexts.text_motionDetection;
			label_motion_detect_special.Text = StaticTexts.text_motionDetection;
			label_motion_detect_special_slow.Text = StaticTexts.text_motionDetection;
			label_record_normal.Text = StaticTexts.text_continous;
			label_record_normal_slow.Text = StaticTexts.text_continous;
			label_record_special.Text = StaticTexts.text_continous;
			label_record_special_slow.Text = StaticTexts.text_continous;
			label_alarm_normal.Text = StaticTexts.text_alarmInput;
			label_alarm_normal_slow.Text = StaticTexts.text_alarmInput;
			label_alarm_special.Text = StaticTexts.text_alarmInput;
			label_alarm_special_slow.Text = StaticTexts.text_alarmInput;
			label_amd_normal.Text = StaticTexts.text_MDorAI;
			label_amd_normal_slow.Text = StaticTexts.text_MDorAI;
			label_amd_special.Text = StaticTexts.text_MDorAI;
			label_amd_special_slow.Text = StaticTexts.text_MDorAI;
			label_empty_normal.Text = StaticTexts.text_empty;
			label_empty_special.Text = StaticTexts.text_empty;
			groupBox_scheduleDays.Text = StaticTexts.text_ordinaryDays;
			groupBox_holidaySchedule.Text = StaticTexts.text_Holiday;
			label_mon.Text = StaticTexts.text_monday;
			label_tue.Text = StaticTexts.text_tuesday;
			label_wed.Text = StaticTexts.text_wednesday;
			label_thu.Text = StaticTexts.text_thursday;
			label_fri.Text = StaticTexts.text_friday;
			label_sat.Text = StaticTexts.text_saturday;
			label_sun.Text = StaticTexts.text_sunday;
			label_holiday.Text = StaticTexts.text_holiday;

			label_continius_event.Text = label_continius_event_sp.Text= StaticTexts.text_continousWhenEvent;
		}

		#endregion
		#region Methods
		/// <summary>
		/// Redraws every bar and puts all of them, holiday included, back to painting Record, then
		/// checks both Record radio buttons. Their handlers fire only if the check actually
		/// changes.
		/// </summary>
		public void ScheduleBarContainerInitiate()
		{

			scheduleLabelBar1.RefreshAll();
			scheduleLabelBar2.RefreshAll();
			for (int i = 0; i < scTable.Length; i++)
			{
				scTable[i].RefreshAll();
				scTable[i].clickedElementState = Common.Enums.DefaultStates.Record;
			}

			scheduleBarControl8.RefreshAll();
			scheduleBarControl8.clickedElementState = Common.Enums.DefaultStates.Record;

			radioButton_record_normal.Checked = true;
			radioButton_record_special.Checked = true;

		}
		#endregion

		/// <summary>
		/// Only the seven weekday bars receive the state; the holiday bar is set separately by
		/// ScheduleHolidayState.
		/// </summary>
		public void ScheduleBarState(Common.Enums.DefaultStates state)
		{
			for (int i = 0; i < scTable.Length; i++)
				scTable[i].clickedElementState = state;
		}

		public void ScheduleHolidayState(Common.Enums.DefaultStates state)
		{
			scheduleBarControl8.clickedElementState = state;
		}

		/// <summary>
		/// Calls ResetScheduleBarControl on each weekday bar, then rechecks Record, which sets
		/// defaultState back to Record if it was something else.
		/// </summary>
		private void ResetSchedule()
		{
			for (int i = 0; i < scTable.Length; i++)
				scTable[i].ResetScheduleBarControl();
			radioButton_record_normal.Checked = true;
		}
		private void ResetHoliday()
		{
			scheduleBarControl8.ResetScheduleBarControl();
			radioButton_record_special.Checked = true;
		}
		
		/// <summary>
		/// Needs scheduleCopy to be non-null. Each weekday bar is given the copy's own ScheduleDay
		/// object rather than a clone, so later painting writes straight into scheduleCopy. Setting
		/// nFrameRecordingFreq.Value raises ValueChanged, which writes the same number back to the
		/// copy. NumericUpDown throws if the value is outside its Minimum..Maximum range, and the
		/// designer leaves that range at its defaults.
		/// </summary>
		public void RefreshSchedule()
		{
			for (int i = 0; i < scTable.Length; i++)
			{
				scTable[i].SD = scheduleCopy.ScheduleWeek[i];
				scTable[i].RefreshAll();
			}
			DisplayHolidayList();
			scheduleBarControl8.RefreshAll();
			this.nFrameRecordingFreq.Value = scheduleCopy.KeyFarameFreq;
		}

		/// <summary>
		/// Each day label passes its fixed scTable index, from Mon = 0 to Sun = 6.
		/// </summary>
		private void label_mon_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleRow(0);
		}

		private void label_tue_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleRow(1);
		}

		private void label_wed_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleRow(2);
		}

		private void label_thu_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleRow(3);
		}

		private void label_fri_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleRow(4);
		}

		private void label_sat_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleRow(5);
		}

		private void label_sun_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleRow(6);
		}

		/// <summary>
		/// The corner cell fills all seven weekday rows; the holiday row is left alone.
		/// </summary>
		private void label_setAll_MouseDown(object sender, MouseEventArgs e)
		{
			for (int i = 0; i < scTable.Length; i++)
				fillScheduleRow(i);
		}

		private void label_holiday_MouseDown(object sender, MouseEventArgs e)
		{
			fillScheduleHoliday();
		}


		/// <summary>
		/// Right button gives Empty, any other button gives holidayDefaultState. Each cell's
		/// DefaultState and the bar's SD.States entry are set, then the cell is drawn. SD.States is
		/// skipped when SD is null. The final Refresh repaints the whole bar.
		/// </summary>
		private void fillScheduleHoliday()
		{
			Common.Enums.DefaultStates state = holidayDefaultState;
			if (Control.MouseButtons == MouseButtons.Right)
				state = Common.Enums.DefaultStates.Empty;
			using (Graphics g = CreateGraphics())
			{
				for (int i = 0; i < scheduleBarControl8.scBar.Length; i++)
				{
					scheduleBarControl8.scBar[i].DefaultState = state;
					if (scheduleBarControl8.SD != null)
						scheduleBarControl8.SD.States[i] = state;
					scheduleBarControl8.scBar[i].Draw(g);
				}
				scheduleBarControl8.Refresh();
			}
		}

		/// <summary>
		/// Uses the same left/right rule as fillScheduleHoliday but for one weekday row. It
		/// delegates each cell to the bar's paintCell, which receives the state to apply.
		/// </summary>
		private void fillScheduleRow(int rowIndex)
		{
			Common.Enums.DefaultStates state = defaultState;
			if (Control.MouseButtons == MouseButtons.Right)
				state = Common.Enums.DefaultStates.Empty;
			using (CreateGraphics())
			{
				for (int i = 0; i < scTable[rowIndex].scBar.Length; i++)
					scTable[rowIndex].paintCell(i, state);
			}
		}

		/// <summary>
		/// Sets one cell index across all seven weekday rows, in both the cell object and the bound
		/// SD.States, then draws it. A right-button click paints Empty instead of defaultState.
		/// Rows whose bar fails the range check are skipped.
		/// </summary>
		public void fillScheduleColumn(int columnIndex)
		{
			Common.Enums.DefaultStates state = defaultState;
			if (Control.MouseButtons == MouseButtons.Right)
				state = Common.Enums.DefaultStates.Empty;
			using (Graphics g = CreateGraphics())
			{
				for (int i = 0; i < scTable.Length; i++)
				{
					if (columnIndex < 0 || columnIndex > scTable[i].ElementCount)
						continue;

					scTable[i].scBar[columnIndex].DefaultState = state;
					if (scTable[i].SD != null)
						scTable[i].SD.States[columnIndex] = state;
					scTable[i].scBar[columnIndex].Draw(g);
				}
			}
		}



		/// <summary>
		/// Takes an hour index and converts it to the first of four consecutive cells: hour 3 gives
		/// cells 12, 13, 14 and 15. Those four cells are set to defaultState in every weekday row,
		/// and each bar's clickedElementState is set as well. Unlike fillScheduleColumn, this
		/// method does not check for a right-button click.
		/// </summary>
		public void fillScheduleColumns(int columnIndex)
		{
			using (Graphics g = CreateGraphics())
			{
				columnIndex *= 4;
				for (int i = 0; i < scTable.Length; i++)
				{
					if (columnIndex < 0 || columnIndex > scTable[i].ElementCount)
						continue;
					scTable[i].clickedElementState = defaultState;
					scTable[i].scBar[columnIndex].DefaultState = defaultState;
					scTable[i].scBar[columnIndex + 1].DefaultState = defaultState;
					scTable[i].scBar[columnIndex + 2].DefaultState = defaultState;
					scTable[i].scBar[columnIndex + 3].DefaultState = defaultState;

					if (scTable[i].SD != null)
					{
						scTable[i].SD.States[columnIndex] = scTable[i].SD.States[columnIndex + 1] = scTable[i].SD.States[columnIndex + 2] = scTable[i].SD.States[columnIndex + 3] = defaultState;
					}

					scTable[i].scBar[columnIndex].Draw(g);
					scTable[i].scBar[columnIndex + 1].Draw(g);
					scTable[i].scBar[columnIndex + 2].Draw(g);
					scTable[i].scBar[columnIndex + 3].Draw(g);
				}
			}
		}

		#region RadiobuttonsControl

		/// <summary>
		/// Each normal handler stores its state and pushes it to all weekday bars as the state
		/// their own clicks paint. CheckedChanged also fires when a button is unchecked, and the
		/// button being checked fires after it, so the last value written wins.
		/// </summary>
		private void radioButton_record_normal_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.Record;
			ScheduleBarState(defaultState);
		}

		private void radioButton_motion_detect_normal_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.MotionDetection;
			ScheduleBarState(defaultState);
		}

		private void radioButton_alarm_normal_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.Alarm;
			ScheduleBarState(defaultState);
		}
		private void radioButton_amd_normal_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.AlarmAndMotionDetection;
			ScheduleBarState(defaultState);
		}

		private void radioButton_empty_normal_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.Empty;
			ScheduleBarState(defaultState);
		}

		private void radioButton_record_normal_slow_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.RecordSlow;
			ScheduleBarState(defaultState);
		}

		private void radioButton_motion_detect_normal_slow_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.MotionDetectionSlow;
			ScheduleBarState(defaultState);
		}

		private void radioButton_alarm_normal_slow_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.AlarmSlow;
			ScheduleBarState(defaultState);
		}
		private void radioButton_amd_normal_slow_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.AlarmAndMotionDetectionSlow;
			ScheduleBarState(defaultState);
		}


		/// <summary>
		/// Special-day handlers mirror the normal ones but only change the holiday bar and
		/// holidayDefaultState.
		/// </summary>
		private void radioButton_record_special_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.Record;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_motion_detect_special_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.MotionDetection;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_alarm_special_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.Alarm;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_amd_special_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.AlarmAndMotionDetection;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_empty_special_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.Empty;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_record_special_slow_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.RecordSlow;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_motion_detect_special_slow_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.MotionDetectionSlow;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_alarm_special_slow_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.AlarmSlow;
			ScheduleHolidayState(holidayDefaultState);
		}

		private void radioButton_amd_special_slow_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.AlarmAndMotionDetectionSlow;
			ScheduleHolidayState(holidayDefaultState);
		}

		#endregion

		#region Legend

		/// <summary>
		/// Colours only the five solid legend boxes from the default state colours. The slow and
		/// continuous-on-event boxes are painted by their Paint handlers instead. When
		/// Root.DefaultScheduleState is null, the designer colours stay.
		/// </summary>
		public void SetLegend()
		{
			if (Root.DefaultScheduleState != null)
			{
				pictureBox_legend_alarm_normal.BackColor = Root.DefaultScheduleState.DefScheduleStates.Alarm.StateColor;
				pictureBox_legend_amd_normal.BackColor = Root.DefaultScheduleState.DefScheduleStates.AlarmAndMotionDetection.StateColor;
				pictureBox_legend_motion_detect_normal.BackColor = Root.DefaultScheduleState.DefScheduleStates.MotionDetection.StateColor;
				pictureBox_legend_record_normal.BackColor = Root.DefaultScheduleState.DefScheduleStates.Record.StateColor;
				pictureBox_legend_empty_normal.BackColor = Root.DefaultScheduleState.DefScheduleStates.Empty.StateColor;

				pictureBox_legend_alarm_special.BackColor = Root.DefaultScheduleState.DefScheduleStates.Alarm.StateColor;
				pictureBox_legend_amd_special.BackColor = Root.DefaultScheduleState.DefScheduleStates.AlarmAndMotionDetection.StateColor;
				pictureBox_legend_motion_detect_special.BackColor = Root.DefaultScheduleState.DefScheduleStates.MotionDetection.StateColor;
				pictureBox_legend_record_special.BackColor = Root.DefaultScheduleState.DefScheduleStates.Record.StateColor;
				pictureBox_legend_empty_special.BackColor = Root.DefaultScheduleState.DefScheduleStates.Empty.StateColor;

			}
		}

		#endregion

		#region HolidayControl
		/// <summary>
		/// Only one holiday per calendar date: if scheduleCopy.Holidays already holds the selected
		/// date, a message is shown and nothing is added.
		/// </summary>
		private void ctrlNPicture_createHoliday_Click(object sender, EventArgs e)
		{
			if (!scheduleCopy.Holidays.Exists(HolidayExists))
				CreateAddHoliday();
			else
				NMessageBox.ShowF(StaticTexts.text_holidayDefined, StaticTexts.text_CaptionInformation);
		}

		/// <summary>
		/// Creates a holiday from the calendar's selected date and a cloned copy of the holiday
		/// bar's current states, so later painting on the bar does not change the new record. It
		/// then stores the same states in HolidayTemp, adds the holiday, re-sorts the list by date,
		/// and rebinds the grid.
		/// </summary>
		private void CreateAddHoliday()
		{
			ScheduleDay sdTemp = new ScheduleDay();
			string month = "";
			string day = "";
			sdTemp.States = (Common.Enums.DefaultStates[])scheduleBarControl8.SD.States.Clone();
			sdTemp.DayDate = monthCalendar1.SelectionStart.Date;
			// The zero-padded month and day strings built here are not read later in this method.
			if (sdTemp.DayDate.Month < 10)
				month = "0" + sdTemp.DayDate.Month;
			else
				month = sdTemp.DayDate.Month.ToString();
			if (sdTemp.DayDate.Day < 10)
				day = "0" + sdTemp.DayDate.Day;
			else
				day = sdTemp.DayDate.Day.ToString();
			// AnnuallyRepeated is only ever set to true here; an unchecked box leaves the new
			// ScheduleDay's own default.
			if (checkBox_annually_repeated.Checked)
			{
				sdTemp.AnnuallyRepeated = true;
			}
			scheduleCopy.HolidayTemp.States =(Common.Enums.DefaultStates[])scheduleBarControl8.SD.States.Clone(); // for Holiday rollback
			scheduleCopy.Holidays.Add(sdTemp);
			scheduleCopy.Holidays.Sort(HolidayCompareDate);
			EnableDisableHolidayDeleteButtons();
			DisplayHolidayList();
		}

		/// <summary>
		/// Clearing DataSource first makes the grid rebind even when the same list instance is
		/// assigned again after Add, Sort or RemoveAt. Column 1 shows the bound "Date" property,
		/// and column 0 is refilled with 1-based row numbers, so deleting row 2 of 3 renumbers the
		/// rest as 1 and 2. When the list is empty, the grid stays unbound.
		/// </summary>
		private void DisplayHolidayList()
		{
			this.SuspendLayout();
			dataGridView_addedHolidays.DataSource = null;
			dataGridView_addedHolidays.Columns[1].DataPropertyName = "Date";
			if (scheduleCopy.Holidays.Count > 0)
			{
				dataGridView_addedHolidays.DataSource = scheduleCopy.Holidays;
				for (int i = 0; i < dataGridView_addedHolidays.Rows.Count; i++)
				{
					dataGridView_addedHolidays.Rows[i].Cells[0].Value = (i + 1);
				}
			}
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Does nothing while scheduleCopy or its Holidays is null. When the list is empty, both
		/// delete buttons are disabled and the holiday bar is reset as well.
		/// </summary>
		private void EnableDisableHolidayDeleteButtons()
		{
			if (scheduleCopy != null && scheduleCopy.Holidays != null)
				if (scheduleCopy.Holidays.Count > 0)
				{
					ctrlNPicture_removeHolidays.Enabled = true;
					ctrlNPicture_removeSingleHoliday.Enabled = true;
				}
				else
				{
					ctrlNPicture_removeHolidays.Enabled = false;
					ctrlNPicture_removeSingleHoliday.Enabled = false;
					scheduleBarControl8.ResetScheduleBarControl();
				}
		}

		/// <summary>
		/// Predicate for Exists; matches on the full DateTime value, which CreateAddHoliday always
		/// stores with the time part stripped (.Date).
		/// </summary>
		private bool HolidayExists(ScheduleDay sd)
		{
			if (sd.DayDate == monthCalendar1.SelectionStart.Date)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Predicate that matches holidays whose date equals the one at the first selected cell's
		/// row index in scheduleCopy.Holidays. This depends on the grid rows being in list order,
		/// which holds because the list itself is the DataSource. With nothing selected, it matches
		/// nothing.
		/// </summary>
		private bool HolidaySelectedExists(ScheduleDay sd)
		{
			if (dataGridView_addedHolidays.SelectedCells.Count > 0)
			{
				int rowIndex = dataGridView_addedHolidays.SelectedCells[0].RowIndex;
				if (sd.DayDate == scheduleCopy.Holidays[rowIndex].DayDate)
					return true;
				else
					return false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Comparison for List.Sort that orders holidays by DayDate ticks, earliest first.
		/// </summary>
		private int HolidayCompareDate(ScheduleDay sd1, ScheduleDay sd2)
		{
			long dd = sd1.DayDate.Ticks;
			return dd.CompareTo(sd2.DayDate.Ticks);
		}

		/// <summary>
		/// Asks for confirmation only when the list is not empty. The grid is unbound before Clear
		/// so it is not left showing removed items. The button update that follows then resets the
		/// holiday bar because the list is now empty.
		/// </summary>
		private void ctrlNPicture_removeHolidays_Click(object sender, EventArgs e)
		{
			if (scheduleCopy.Holidays.Count != 0)
				if (NMessageBox.ShowF(StaticTexts.text_deleteAllHolidaysWarning, StaticTexts.text_CaptionWarning, NMessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					dataGridView_addedHolidays.DataSource = null;
					scheduleCopy.Holidays.Clear();
					EnableDisableHolidayDeleteButtons();
				}
		}

		/// <summary>
		/// The confirmation is shown even when no row is selected; in that case FindIndex returns
		/// -1 and nothing is removed.
		/// </summary>
		private void ctrlNPicture_removeSingleHoliday_Click(object sender, EventArgs e)
		{
			if (NMessageBox.ShowF(StaticTexts.text_deleteHoliday, StaticTexts.text_CaptionWarning, NMessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				int index = scheduleCopy.Holidays.FindIndex(HolidaySelectedExists);
				if (index >= 0)
					scheduleCopy.Holidays.RemoveAt(index);
				DisplayHolidayList();
				EnableDisableHolidayDeleteButtons();

			}
		}

		/// <summary>
		/// Shows the selected holiday on the holiday bar. The bar's States is nulled first, so it
		/// stays null when nothing matches. On a match, the bar gets the holiday's own array, not a
		/// copy, so painting the bar edits that holiday in scheduleCopy. HolidayTemp receives a
		/// clone of it as the rollback point. The first line throws if the bar's SD is null.
		/// </summary>
		private void dataGridView_addedHolidays_CellCliked()
		{
			scheduleBarControl8.SD.States = null;
			if (scheduleCopy != null)
				if (scheduleCopy.Holidays != null && scheduleCopy.Holidays.Count > 0)
				{
					ScheduleDay sd = scheduleCopy.Holidays.Find(HolidaySelectedExists);
					if (sd != null)
						if (sd.States != null)
						{
							scheduleBarControl8.SD.States = sd.States;
							scheduleCopy.HolidayTemp.States = (Common.Enums.DefaultStates[])sd.States.Clone();

							scheduleBarControl8.Refresh();
						}
				}
		}

		/// <summary>
		/// Only clicks on the date column (index 1) reload the bar. The three grid handlers swallow
		/// every exception raised while reloading.
		/// </summary>
		private void dataGridView_addedHolidays_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == 1)
					dataGridView_addedHolidays_CellCliked();
			}
			catch	{}
		}

		private void dataGridView_addedHolidays_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == 1)
					dataGridView_addedHolidays_CellCliked();
			}
			catch { }
		}

		/// <summary>
		/// Selection changes also occur while DisplayHolidayList rebinds the grid, so the bar
		/// follows whatever row becomes current.
		/// </summary>
		private void dataGridView_addedHolidays_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				dataGridView_addedHolidays_CellCliked();
			}
			catch { }
		}

		/// <summary>
		/// Restores the holiday bar from the HolidayTemp of the original schedule (not the working
		/// copy), as a clone so later painting does not alter it. This throws if schedule or its
		/// HolidayTemp states are null.
		/// </summary>
		public void HolidayRollback()
		{
			scheduleBarControl8.SD.States =(Common.Enums.DefaultStates[])schedule.HolidayTemp.States.Clone();
			scheduleBarControl8.Refresh();
		}

		private void ctrlNPicture_reset_holiday_Click(object sender, EventArgs e)
		{
			ResetHoliday();
		}
		#endregion



		/// <summary>
		/// Original schedule as handed in through the Schedule property; it changes only in Save
		/// and when a new schedule is assigned.
		/// </summary>
		private Schedule schedule=null;
		private int id = -1;
		/// <summary>
		/// Plain identifier; it starts at -1 and nothing in this control reads it.
		/// </summary>
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public TreeNode Node
		{
			get { return node; }
			set { node = value; }
		}


		
		/// <summary>
		/// Compares the working copy with the original through IsNotEqual; always false while no
		/// schedule has been assigned.
		/// </summary>
		public bool IsChanged()
		{
			if (schedule != null)
			{
				if(scheduleCopy.IsNotEqual(schedule))
					return true;
			}
			return false;
		}
		
		#region ISave interface
		/// <summary>
		/// Refused in read-only mode. Otherwise it writes a device log entry whenever a camera is
		/// selected, even if nothing changed. An application log entry is added only when IsChanged
		/// is true. Finally it calls scheduleCopy.Copy with the original as argument and reports
		/// success; it returns false while either schedule is missing.
		/// </summary>
		public bool Save()
		{
			if (IsModeReadonly())
				return false;
			else if (scheduleCopy != null && schedule != null)
			{
				if (camera != null)
				{
					Root.LogDevice(LogType.DevSetting, Priority.Information, Confirm.Confirmed, camera.Device, camera, StaticTexts.text_scheduleHasChanged, null);
				}
				if (IsChanged())
					Root.LogSystemObject.AddLogApplication("" + StaticTexts.text_SheduleConfigChanged + " - " + schedule.Name, Priority.Information, LogType.SoftConfigChanged, Root.BaseQuasarenRoot.CurrentLogin, null);

				scheduleCopy.Copy(schedule);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Discards working changes through CancelScheduleChanges and always reports success.
		/// </summary>
		public bool Reset()
		{
			CancelScheduleChanges();
			return true;
		}
		/// <summary>
		/// Always returns a single space as the change description.
		/// </summary>
		public string GetInfoChange()
		{
			return " ";
		}

		#endregion//ISave interface

		#region ImportExport
		/// <summary>
		/// Reads the chosen file with the binary Serializer, whatever the filter text says. A
		/// non-null result replaces scheduleCopy (not the original), so the import stays unsaved
		/// until Save. RefreshSchedule runs even when the result was null. Any exception is written
		/// to the exception log.
		/// </summary>
		private void ctrlNPicture_import_schedule_Click(object sender, EventArgs e)
		{
			NOpenFileDialog nopenFiledialog = new NOpenFileDialog();
			nopenFiledialog.DefaultExt = "xml";
			nopenFiledialog.Filter = StaticTexts.text_ScheduleFileExtension + filefilters;
			nopenFiledialog.Title = StaticTexts.text_importDialogTitle;
			nopenFiledialog.InitialDirectory = Paths.UserDataDirectory;

			if (nopenFiledialog.ShowDialog())
			{
				try
				{
					if (File.Exists(nopenFiledialog.FileName) == true)
					{
						Schedule schedule = new Schedule();
						using (Stream inStream = File.Open(nopenFiledialog.FileName, FileMode.Open))
						{
							using (Serializer _deserializer = new Serializer(SerializationMethod.Binary))
							{
								schedule = _deserializer.Deserialize<Schedule>(inStream, false);
							}
						}
						if (schedule != null)
							scheduleCopy = schedule;
						RefreshSchedule();
						this.Refresh();
					}
				}
				catch (Exception ex)
				{
					Root.LogSystemObject.AddLogException(ex.ToString());
				}
			}
		}

		/// <summary>
		/// After confirmation, every camera of every device gets its own clone of the imported
		/// schedule. The import then becomes the working copy and is saved into this control's
		/// original as well. Exceptions are logged and nothing is rolled back, so cameras already
		/// updated keep the new schedule.
		/// </summary>
		private void ctrlNPicture_import_to_all_Click(object sender, EventArgs e)
		{
			NOpenFileDialog nopenFiledialog = new NOpenFileDialog();
			nopenFiledialog.DefaultExt = "xml";
			nopenFiledialog.Filter = StaticTexts.text_ScheduleFileExtension + filefilters;
			nopenFiledialog.Title = StaticTexts.text_importDialogTitle;
			nopenFiledialog.InitialDirectory = Paths.UserDataDirectory;
			
			if (nopenFiledialog.ShowDialog())
			{
				try
				{
					if (File.Exists(nopenFiledialog.FileName) == true)
					{
						if (NMessageBox.ShowF(StaticTexts.text_ImportScheduleToAll, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo) == DialogResult.Yes)
						{

							Schedule schedule = new Schedule();
							using (Stream inStream = File.Open(nopenFiledialog.FileName, FileMode.Open))
							{
								using (Serializer mySerializer = new Serializer(SerializationMethod.Binary))
									schedule = mySerializer.Deserialize(inStream) as Schedule;
							}
							if (schedule != null)
							{
								for (int i = 0; i < Root.BaseQuasarenRoot.Devices.Devices.Count; i++)
								{
									for (int j = 0; j < Root.BaseQuasarenRoot.Devices.Devices[i].ChannelsCount; j++)
									{
										ICamera cam = Root.BaseQuasarenRoot.Devices.Devices[i].GetCamera(j);
										cam.Schedule = schedule.Clone();
									}
								}
							}
							if (schedule != null)
							{
								scheduleCopy = schedule;
								Save();
								RefreshSchedule();
								this.Refresh();
							}
						}
					}
				}
				catch (Exception ex)
				{
					Root.LogSystemObject.AddLogException(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Export writes the original schedule, not the working copy. If the user declines to save,
		/// unsaved edits are therefore left out of the file.
		/// </summary>
		private void ctrlNPicture_export_schedule_Click(object sender, EventArgs e)
		{
			if (IsChanged())
			{
				if (NMessageBox.ShowF(StaticTexts.text_scheduleChanged, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo, NMessageBoxIcons.Question) == DialogResult.Yes)
					Save();
			}
			ExportSchedule();
		}

		/// <summary>
		/// Creates or overwrites the chosen file with the binary serialization of schedule;
		/// failures are logged and not shown to the user.
		/// </summary>
		private void ExportSchedule()
		{
			NSaveFileDialog nsaveFiledialog = new NSaveFileDialog();
			nsaveFiledialog.DefaultExt = "xml";
			nsaveFiledialog.Filter = StaticTexts.text_ScheduleFileExtension + filefilters;

			nsaveFiledialog.FilterIndex = 2;
			nsaveFiledialog.Title = StaticTexts.text_exportDialogTitle;
			nsaveFiledialog.InitialDirectory = Paths.ConfigurationDirectory;

			if (nsaveFiledialog.ShowDialog())
			{
				try
				{
					using (Stream outStream = System.IO.File.Open(nsaveFiledialog.FileName, System.IO.FileMode.Create))
					{
						using (Serializer mySerializer = new Serializer(SerializationMethod.Binary))
							mySerializer.Serialize(outStream, schedule);
					}
				}
				catch (Exception ex)
				{
					Root.LogSystemObject.AddLogException(ex.ToString());
				}
			}
		}
		#endregion //ImportExport

		private void ctrlNPicture_close_Click(object sender, EventArgs e)
		{
		}

		

		#region ControlButtonEvents
		private void ctrlNPicture_apply_Click(object sender, EventArgs e)
		{
			ApplyScheduleChanges();
		}

		private void ctrlNPicture_cancel_Click(object sender, EventArgs e)
		{
			CancelScheduleChanges();
		}

		/// <summary>
		/// Saves and confirms only when the working copy differs from a loaded original; otherwise
		/// the click does nothing.
		/// </summary>
		private void ApplyScheduleChanges()
		{
			if (schedule != null)
			{
				if (IsChanged())
				{
					Save();
					NMessageBox.ShowF(StaticTexts.text_scheduleSet, StaticTexts.text_CaptionInformation);
				}
			}
		}

		/// <summary>
		/// When there are changes, the holiday bar is first restored from the original's
		/// HolidayTemp, then a fresh clone of the original replaces the working copy and all bars
		/// are rebound to it.
		/// </summary>
		private void CancelScheduleChanges()
		{
			if (schedule != null)
			{
				if (IsChanged())
				{
					HolidayRollback();
					scheduleCopy =Schedule.Clone();
					RefreshSchedule();
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Pushes a clone of the working copy, including unsaved edits, to every channel of every
		/// device. Channels that are null are skipped, and any exception, including one from the
		/// cast to ICamera, is swallowed.
		/// </summary>
		private void ctrlNPicture_copy2all_Click(object sender, EventArgs e)
		{
			try
			{
				if (NMessageBox.ShowF(StaticTexts.text_ImportScheduleToAll, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo) == DialogResult.Yes)
					if (Root.BaseQuasarenRoot != null)
						for (int i = 0; i < Root.BaseQuasarenRoot.Devices.Devices.Count; i++)
						{
							IDevice dev = Root.BaseQuasarenRoot.Devices.Devices[i];
							for (int j = 0; j < dev.Channels.Count; j++)
							{
								ICamera cam = (ICamera)Root.BaseQuasarenRoot.Devices.Devices[i].Channels[j];
								if (cam != null)
									cam.Schedule = scheduleCopy.Clone();
							}
						}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Compares the OKCancel result with DialogResult.Yes.
		/// </summary>
		private void ctrlNPicture_reset_Click(object sender, EventArgs e)
		{
			if (NMessageBox.ShowF(StaticTexts.text_confirmScheduleReset, StaticTexts.text_CaptionWarning, NMessageBoxButtons.OKCancel) == DialogResult.Yes)
				ResetSchedule();
		}

		/// <summary>
		/// Apply, Cancel, Import, Export and Import-to-all follow the flag; Copy-to-all is not
		/// included.
		/// </summary>
		public void EnableDisableFormButtons(bool enable)
		{
			ctrlNPicture_apply.Enabled = enable;
			ctrlNPicture_cancel.Enabled = enable;
			ctrlNPicture_export_schedule.Enabled = enable;
			ctrlNPicture_import_schedule.Enabled = enable;
			ctrlNPicture_import_to_all.Enabled = enable;
		}

		/// <summary>
		/// A null or empty name blanks the label text; otherwise the localized prefix is followed
		/// by the name.
		/// </summary>
		public void SetLabelScheduleFor(string cameraName)
		{
			if (!String.IsNullOrEmpty(cameraName))
				label_scheduleCameraLabel.Text = StaticTexts.text_scheduleFor + cameraName;
			else
				label_scheduleCameraLabel.Text = "";
		}
		/// <summary>
		/// Enables or dissable the Option buttons of Motion or alarm detection
		/// </summary>
		/// <param name="enable">Enabling state of the camera</param>
		public void EnableDisableMotionAlarmStates(bool enable)
		{
			radioButton_alarm_normal.Enabled = enable;
			radioButton_alarm_special.Enabled = enable;
			radioButton_alarm_normal_slow.Enabled = enable;
			radioButton_alarm_special_slow.Enabled = enable;
			radioButton_amd_normal.Enabled = enable;
			radioButton_amd_special.Enabled = enable;
			radioButton_amd_normal_slow.Enabled = enable;
			radioButton_amd_special_slow.Enabled = enable;
			radioButton_motion_detect_normal.Enabled = enable;
			radioButton_motion_detect_special.Enabled = enable;
			radioButton_motion_detect_normal_slow.Enabled = enable;
			radioButton_motion_detect_special_slow.Enabled = enable;
			label_alarm_normal.Enabled = enable;
			label_alarm_special.Enabled = enable;
			label_alarm_normal_slow.Enabled = enable;
			label_alarm_special_slow.Enabled = enable;
			label_amd_normal.Enabled = enable;
			label_amd_special.Enabled = enable;
			label_amd_normal_slow.Enabled = enable;
			label_amd_special_slow.Enabled = enable;
			label_motion_detect_normal.Enabled = enable;
			label_motion_detect_special.Enabled = enable;
			label_motion_detect_normal_slow.Enabled = enable;
			label_motion_detect_special_slow.Enabled = enable;
			pictureBox_legend_alarm_normal.Enabled = enable;
			pictureBox_legend_alarm_special.Enabled = enable;
			pictureBox_legend_amd_normal.Enabled = enable;
			pictureBox_legend_amd_special.Enabled = enable;
			pictureBox_legend_motion_detect_normal.Enabled = enable;
			pictureBox_legend_motion_detect_special.Enabled = enable;
			pictureBox_legend_alarm_normal_slow.Enabled = enable;
			pictureBox_legend_alarm_special_slow.Enabled = enable;
			pictureBox_legend_amd_normal_slow.Enabled = enable;
			pictureBox_legend_amd_special_slow.Enabled = enable;
			pictureBox_legend_motion_detect_normal_slow.Enabled = enable;
			pictureBox_legend_motion_detect_special_slow.Enabled = enable;
		}
		#endregion //ControlButtonEvents

		#region SlowStatesControl

		/// <summary>
		/// Uses white as the second colour when none is given.
		/// </summary>
		private void DrawLegendsSlowStates(Graphics g, PictureBox pb, Color stateColor)
		{
			DrawLegendsSlowStates(g, pb, stateColor, Color.White);
		}
		/// <summary>
		/// Splits the box along its diagonal from bottom-left to top-right. The upper-left triangle
		/// takes stateColor and the lower-right takes secondColor. For a 12 by 23 box, the first
		/// triangle is (0,0), (0,23), (12,0) and the second is (0,23), (12,23), (12,0).
		/// </summary>
		private void DrawLegendsSlowStates(Graphics g, PictureBox pb, Color stateColor, Color secondColor)
		{
			int height = pb.Height;
			int width = pb.Width;
			Point[] triangle1 ={ new Point(0, 0), new Point(0, height), new Point(width, 0) };
			using (SolidBrush myBrush = new SolidBrush(stateColor))
				g.FillPolygon(myBrush, triangle1);
			Point[] triangle2 ={ new Point(0, height), new Point(width, height), new Point(width, 0) };
			using (System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(secondColor))
				g.FillPolygon(myBrush, triangle2);
		}

		private void pictureBox_legend_record_normal_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_record_normal_slow, Common.Base.Schedule.DefaultScheduleStates.RecordColor);
		}

		private void pictureBox_legend_motion_detect_normal_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_motion_detect_normal_slow, Common.Base.Schedule.DefaultScheduleStates.MotionDetectionColor);
		}

		private void pictureBox_legend_alarm_normal_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_alarm_normal_slow, Common.Base.Schedule.DefaultScheduleStates.AlarmColor);
		}

		private void pictureBox_legend_amd_normal_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_amd_normal_slow, Common.Base.Schedule.DefaultScheduleStates.AIMDColor);
		}

		private void pictureBox_legend_record_special_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_record_special_slow, Common.Base.Schedule.DefaultScheduleStates.RecordColor);
		}

		private void pictureBox_legend_motion_detect_special_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_motion_detect_special_slow, Common.Base.Schedule.DefaultScheduleStates.MotionDetectionColor);
		}

		private void pictureBox_legend_alarm_special_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_alarm_special_slow, Common.Base.Schedule.DefaultScheduleStates.AlarmColor);
		}

		private void pictureBox_legend_amd_special_slow_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_amd_special_slow, Common.Base.Schedule.DefaultScheduleStates.AIMDColor);
		}


		/// <summary>
		/// Shared by both continuous-on-event legend boxes. It draws the motion-or-alarm colour
		/// over the record colour, sized from pictureBox_legend_continius_event; both boxes measure
		/// 12 by 23.
		/// </summary>
		private void pictureBox_legend_continius_event_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_legend_continius_event, Common.Base.Schedule.DefaultScheduleStates.AIMDColor, Common.Base.Schedule.DefaultScheduleStates.RecordColor);
		}

		/// <summary>
		/// Paints black over white on the full-frame legend boxes, sized from the matching "all"
		/// box; all of these boxes are 12 by 23.
		/// </summary>
		private void pictureBox_normal_fullFrame_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_normal_all, Color.Black);
		}

		private void pictureBox_special_onlyFullFrame_Paint(object sender, PaintEventArgs e)
		{
			DrawLegendsSlowStates(e.Graphics, pictureBox_special_all, Color.Black);
		}
		#endregion //SlowStatesControl

		 public string DevAndCameraName 
		{
			get { return devAndCameraName; } 
			set { devAndCameraName = value;}
		}

		/// <summary>
		/// Lets the host show or hide the weekday Reset button.
		/// </summary>
		public bool ResetScheduleVisible
		{
			get { return ctrlNPicture_reset.Visible; }
			set { ctrlNPicture_reset.Visible = value; }
		}

		/// <summary>
		/// Hidden from designer serialization so the form designer never writes a schedule into
		/// generated code. Assigning the same reference does nothing. Assigning null clears
		/// schedule but leaves scheduleCopy and the bars as they were. A new schedule is cloned
		/// into the working copy, and the holiday grid, holiday bar, delete buttons and weekday
		/// bars are then rebuilt from that clone.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Schedule Schedule
		{
			get { return schedule; }
			set
			{
				if (schedule != value)
				{
					schedule = value;
					if (schedule != null)
					{
						scheduleCopy = schedule.Clone();
						// An empty holiday list only unbinds the grid, because DisplayHolidayList
						// would leave it unbound anyway.
						if (scheduleCopy.Holidays.Count != 0) DisplayHolidayList();
						else dataGridView_addedHolidays.DataSource = null;
						dataGridView_addedHolidays_CellCliked();
						EnableDisableHolidayDeleteButtons();
						RefreshSchedule();
						this.Invalidate();
					}
				
				}
			}
		}

		/// <summary>
		/// Only a camera that is not a division stream loads its schedule and sets the label. For
		/// any other object, the label is cleared but the current schedule stays loaded, and camera
		/// still holds the cast result, which may be null.
		/// </summary>
		public void SelectObject(object sender, object obj)
		{
			camera = obj as ICamera;
			if (camera != null && camera.IsDivisionStream == false)
			{
				Schedule = camera.Schedule;
				SetLabelScheduleFor(camera.Device.Name + " " + camera.Name);
			}
			else
			{
				SetLabelScheduleFor("");
			}
		}

		public bool IsDisposedObject
		{
			get { return IsDisposed; }
		}

		/// <summary>
		/// Edits go to the working copy only and throw a NullReferenceException if no schedule has
		/// been loaded yet.
		/// </summary>
		private void nFrameRecordingFreq_ValueChanged(object sender, EventArgs e)
		{
			scheduleCopy.KeyFarameFreq = (int)this.nFrameRecordingFreq.Value;
		}

		/// <summary>
		/// Sets the weekday paint state to continuous-on-event for the normal rows.
		/// </summary>
		private void radioButton_continius_event_CheckedChanged(object sender, EventArgs e)
		{
			defaultState = Common.Enums.DefaultStates.RecordOnEvent;
			ScheduleBarState(defaultState);
		}

		/// <summary>
		/// Sets the holiday paint state to continuous-on-event.
		/// </summary>
		private void radioButton_continius_event_sp_CheckedChanged(object sender, EventArgs e)
		{
			holidayDefaultState = Common.Enums.DefaultStates.RecordOnEvent;
			ScheduleHolidayState(holidayDefaultState);
		}

		/// <summary>
		/// Read by IsModeReadonly; when true, Save refuses to write.
		/// </summary>
		bool readOnlyMode = false;

		/// <summary>
		/// Hides the holiday add and delete controls, the calendar and the whole bottom button
		/// panel when read-only, and shows them again otherwise. The bars and radio buttons stay
		/// usable, so painting still changes the working copy even though Save refuses to store it.
		/// </summary>
		public void SetModeReadonly(bool val)
		{
			readOnlyMode = val;

			val = !val;
			this.SuspendLayout();

			ctrlNPicture_removeHolidays.Visible = val;
			ctrlNPicture_removeSingleHoliday.Visible = val;
			monthCalendar1.Visible = val;
			checkBox_annually_repeated.Visible = val;
			ctrlNPicture_createHoliday.Visible = val;
			panel_control_buttons.Visible = val;
			this.ResumeLayout(false);
		}

		public bool IsModeReadonly()
		{
			return readOnlyMode;
		}
	}
}
