/*
 * Lists a device's camera channels in a grid, lets the user tick channels and passes the ticked
 * ones that have no recorder settings yet to a dialog that creates recorder space. Load and the
 * Create dialog both rebuild the rows from DeviceIp through ReloadControl, then SetNewTextValue
 * recounts the ticks. Every tick lives in column 4 of a RecorderDevicesDataGridViewRow, so the
 * counter, the click handler and the Create button all read and write that same cell.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.Devices.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Forms.Devices.Control
{
    public partial class RecorderDevices : UserControl
    {

        #region Prywatne zmienne pojedyncze
        private DeviceIP deviceIp;
        private CameraChannel selectCameraChannel;
        #endregion

        #region Publiczne zmienne pojedyncze

        public DeviceIP DeviceIp
        {
            get
            {
                return deviceIp;
            }

            set
            {
                deviceIp = value;
            }
        }
        #endregion


        public RecorderDevices()
        {
            // The selection and button colours are set again after the designer code runs, and
            // translation runs last so that every child control already exists.
            InitializeComponent();
            if (dataGridView_camera_list.DefaultCellStyle != null)
            {
                dataGridView_camera_list.DefaultCellStyle.SelectionBackColor = BasePalette.Gainsboro;
            }

            if (dataGridView_camera_list.RowsDefaultCellStyle != null)
            {
                dataGridView_camera_list.RowsDefaultCellStyle.SelectionBackColor = BasePalette.Gainsboro;
            }
            dataGridView_camera_list.RowTemplate.DefaultCellStyle.SelectionBackColor = BasePalette.Gainsboro;

            ctrlNPicture_recorder_create.BackColor = BasePalette.DimGray;
            Quasaren.Globalizator.Globalizator.TranslateControls(this);
        }


		/// <summary>
		/// Does nothing until DeviceIp is set, so a control loaded without it stays empty with a
		/// count of 0. Each rebuild ticks every row again, discarding earlier choices.
		/// </summary>
		private void ReloadControl ()
		{
			if( deviceIp == null ) return;
			dataGridView_camera_list.Rows.Clear ();
			int lp = 1;
			foreach( var channel in deviceIp.Channels )
			{
				RecorderDevicesDataGridViewRow row = new RecorderDevicesDataGridViewRow();
				// Cells must exist before SelectCameraChannel writes cells 0 to 4.
				row.CreateCells( dataGridView_camera_list );
				row.SetRowsStyle( dataGridView_camera_list );

				row.SelectCameraChannel = ( CameraChannel ) channel;
				row.Checked = true;


				// Overwrites the channel Index written by the setter with a 1-based position, so
				// three channels show 1, 2, 3.
				row.Cells[ 0 ].Value = lp;
				lp++;


				dataGridView_camera_list.Rows.Add( row );
			}
		}

		/// <summary>
		/// The header row reports RowIndex -1 and is skipped. The grid and the check column are
		/// read-only, so clicking column 4 flips the tick here by hand.
		/// </summary>
		private void dataGridView_camera_list_CellMouseDown ( object sender, DataGridViewCellMouseEventArgs e )
		{
			if( e.RowIndex >= 0 & e.RowIndex < dataGridView_camera_list.Rows.Count )
			{
				RecorderDevicesDataGridViewRow row = ( RecorderDevicesDataGridViewRow ) dataGridView_camera_list.Rows[ e.RowIndex ];
				selectCameraChannel = row.SelectCameraChannel;
				// check column
				if( e.ColumnIndex == 4 )
				{
					row.Checked = !row.Checked;
					SetNewTextValue();
				}
			}
		}

		/// <summary>
		/// Only rows that are ticked and whose Record.Setting count is 0 or less are sent to the
		/// dialog. After it closes, the grid is rebuilt and recounted, so all rows are ticked
		/// again.
		/// </summary>
		private void ctrlNPicture_recorder_create_Click ( object sender, EventArgs e )
		{
			List<CameraChannel> list = new List<CameraChannel>();
			int rows_count = dataGridView_camera_list.Rows.Count;
			for( int i = 0; i < rows_count; i++ )
			{
				if( dataGridView_camera_list.Rows[ i ] is RecorderDevicesDataGridViewRow )
				{
					RecorderDevicesDataGridViewRow row = ( RecorderDevicesDataGridViewRow ) dataGridView_camera_list.Rows[ i ];
					if( row.Checked && row.SelectCameraChannel.Record.Setting.Count <= 0 )
					{
						list.Add( row.SelectCameraChannel );
					}
				}
			}
			using (FormRecorderDeviceCreateSpace frm = new FormRecorderDeviceCreateSpace())
            {
                // multi camera space setup
                frm.CameraChannelList = list;
                frm.ShowDialog();
                ReloadControl();
                SetNewTextValue();
            }
		}

		/// <summary>
		/// Counts ticked rows, skipping rows of any other row type.
		/// </summary>
		public int SelectedCameraCount
		{
			get
			{
				int ret_int = 0;
				int rows_count = dataGridView_camera_list.Rows.Count;
				for( int i = 0; i < rows_count; i++ )
				{
					if( dataGridView_camera_list.Rows[ i ] is RecorderDevicesDataGridViewRow )
					{
						RecorderDevicesDataGridViewRow row = ( RecorderDevicesDataGridViewRow ) dataGridView_camera_list.Rows[ i ];
						if( row.Checked )
						{
							ret_int++;
						}
					}
				}
				return ret_int;
			}
		}

		/// <summary>
		/// With zero ticks the recorder group, and with it the Create button, is disabled.
		/// </summary>
		private void SetNewTextValue ()
		{
			int count = SelectedCameraCount;
			label_selected_camera_count_value.Text = count.ToString();
			if( count <= 0 )
			{
				groupBox_recorder.Enabled = false;
			}
			else
			{
				groupBox_recorder.Enabled = true;
			}
		}

        private void RecorderDevices_Load(object sender, EventArgs e)
        {
            ReloadControl();
            SetNewTextValue();
        }
    }

    /// <summary>
    /// Cells 0 and 1 must exist before SelectCameraChannel is set. Cell 1 holds the name followed
    /// by the device in parentheses.
    /// </summary>
    public class RecorderDevicesCreateSpaceRow : DataGridViewRow
    {
        #region Prywatne zmienne pojedyncze

        private CameraChannel selectCameraChannel;

        #endregion

        #region Publiczne zmienne pojedyncze

        public CameraChannel SelectCameraChannel
        {
            get
            {
                return selectCameraChannel;
            }
            set
            {
                selectCameraChannel = value;
                if (value != null)
                {
                    Cells[0].Value = selectCameraChannel.Index;
                    Cells[1].Value = selectCameraChannel.Name + " (" + selectCameraChannel.Device.ToString() + ")";
                }
            }
        }

        #endregion

        public void SetRowsStyle(DataGridView dgvr)
        {
            // Styles only indexes present in both the grid and the row. For example, 5 columns and
            // 3 cells style 3 cells.
            int ile = Math.Min(dgvr.Columns.Count, Cells.Count);
            for (int i = 0; i < ile; i++)
            {
                Cells[i].Style = dgvr.Columns[i].DefaultCellStyle;
            }
        }
    }

    /// <summary>
    /// Its cell layout follows the grid columns: position, name, recording flag, space and tick.
    /// </summary>
    public class RecorderDevicesDataGridViewRow : DataGridViewRow
    {
        private CameraChannel selectCameraChannel;

        public CameraChannel SelectCameraChannel
        {
            get
            {
                return selectCameraChannel;
            }
            set
            {
                selectCameraChannel = value;
                // A null channel is stored, but the cells keep their old values.
                if (value != null)
                {
                    Cells[0].Value = selectCameraChannel.Index;
                    Cells[1].Value = selectCameraChannel.Name;
                    Cells[2].Value = selectCameraChannel.IsRecording.ToString();
                    // N0 formats with group separators and no decimals, for example 1234567 as
                    // 1,234,567 under en-US.
                    Cells[3].Value = selectCameraChannel.Record.Setting.Space.ToString("N0");
                    Cells[4].Value = true;
                }
            }
        }

        public void SetRowsStyle(DataGridView dgvr)
        {
            int ile = Math.Min(dgvr.Columns.Count, Cells.Count);
            for (int i = 0; i < ile; i++)
            {
                Cells[i].Style = dgvr.Columns[i].DefaultCellStyle;
            }
        }

        public bool Checked
        {
            get
            {
                // Reads the tick from cell 4 as a bool, which the channel setter and ReloadControl
                // write before any read.
                return (bool)Cells[4].Value;
            }
            set
            {
                Cells[4].Value = value;
            }
        }
    }

}
