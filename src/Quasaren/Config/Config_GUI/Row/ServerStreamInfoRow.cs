using Quasaren.Common.Static;
using Quasaren.Globalizator;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Quasaren.Config.Config_GUI.Row
{
	/// <summary>
	/// Class ServerStreamInfoRow.
	/// Implements the <see cref="System.Windows.Forms.DataGridViewRow" />
	/// </summary>
	/// <seealso cref="System.Windows.Forms.DataGridViewRow" />
	class ServerStreamInfoRow : System.Windows.Forms.DataGridViewRow
	{
		/// <summary>
		/// The text added
		/// </summary>
		public static string text_Added = "Added";
		/// <summary>
		/// The text new
		/// </summary>
		public static string text_New = "New";

		/// <summary>
		/// The l p_ position
		/// </summary>
		private const int LP_Position = 0;
		/// <summary>
		/// The l p_ path
		/// </summary>
		private const int LP_Path = 1;
		/// <summary>
		/// The l p_ description
		/// </summary>
		private const int LP_Description = 2;
		/// <summary>
		/// The l p_ information
		/// </summary>
		private const int LP_Info = 3;
		/// <summary>
		/// The l p_ records
		/// </summary>
		private const int LP_Records = 4;

		/// <summary>
		/// The l p_ checkbox
		/// </summary>
		private const int LP_Checkbox = 5;

		/// <summary>
		/// The stream information
		/// </summary>
		private Common.Net.ServerStreamInfo streamInfo;

		/// <summary>
		/// Gets or sets the stream information.
		/// </summary>
		/// <value>The stream information.</value>
		public Common.Net.ServerStreamInfo StreamInfo
		{
			get { return streamInfo; }
			set
			{
				streamInfo = value;
				if(streamInfo != null)
				{
					Cells[LP_Path].Value = streamInfo.Path;
					Cells[LP_Description].Value = streamInfo.Description;
					// Recording shows Yes or No, and recorded streams also get a tooltip with
					// their range and size.
					if (streamInfo.RecordInf.IsRecord)
					{
						Cells[LP_Records].Value = StaticTexts.text_Yes;
					}
					else
						Cells[LP_Records].Value = StaticTexts.text_No;

					if (streamInfo.RecordInf.IsRecord)
					{
						// The size is divided by 1024^3 with integer division, so 3.5 GiB
						// (3758096384) shows as 3 and anything under 1 GiB shows as 0.
						var size = streamInfo.RecordInf.RecordSpaceSize / (1024 * 1024 * 1024L);
						Cells[LP_Records].ToolTipText = $"From: {streamInfo.RecordInf.RecordFrom}"+Environment.NewLine+ $" To: {streamInfo.RecordInf.RecordTo}" + Environment.NewLine + $" Size: {size}";
					}
				}
			}
		}

		/// <summary>
		/// The is record exist
		/// </summary>
		bool isRecordsExists = false;

		/// <summary>
		/// Gets a value indicating whether this instance is records exists.
		/// </summary>
		/// <value><c>true</c> if this instance is records exists; otherwise, <c>false</c>.</value>
		public bool IsRecordsExists
		{
			get { return isRecordsExists; }
		}

		/// <summary>
		/// The is stream exist
		/// </summary>
		bool isStreamExist = false;

		/// <summary>
		/// Semi-transparent black (alpha 60) shades streams that already exist.
		/// </summary>
		System.Drawing.Brush brush = new SolidBrush(Color.FromArgb(60, 0, 0, 0));
		System.Drawing.Brush brush2 = new SolidBrush(Color.FromArgb(90, 0, 255, 0));

		/// <summary>
		/// Initializes a new instance of the <see cref="ServerStreamInfoRow"/> class.
		/// </summary>
		public ServerStreamInfoRow()
		{
			Globalizator.Globalizator.TranslateStaticStrings(typeof(ServerStreamInfoRow), "");
		}

		/// <summary>
		/// Paints the specified graphics.
		/// </summary>
		/// <param name="graphics">The graphics.</param>
		/// <param name="clipBounds">The clip bounds.</param>
		/// <param name="rowBounds">The row bounds.</param>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="rowState">State of the row.</param>
		/// <param name="isFirstDisplayedRow">if set to <c>true</c> [is first displayed row].</param>
		/// <param name="isLastVisibleRow">if set to <c>true</c> [is last visible row].</param>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
		{
			base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
			if (isStreamExist)
			{
				graphics.FillRectangle(brush, rowBounds.X, rowBounds.Y, rowBounds.Width, rowBounds.Height-1);
			}
			else
			{
				
			}
		}

		/// <summary>
		/// Mouses the click.
		/// </summary>
		/// <param name="e">The e.</param>
		public void MouseClick(DataGridViewCellMouseEventArgs e)
		{
			
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is stream exist.
		/// </summary>
		/// <value><c>true</c> if this instance is stream exist; otherwise, <c>false</c>.</value>
		public bool IsStreamExist
		{
			get { return isStreamExist; }
			set 
			{
				isStreamExist = value;
				if (isStreamExist)
				{
					// Existing streams are locked, labelled Added and unchecked; new ones are
					// labelled New and checked by default.
					this.ReadOnly = true;
					Cells[LP_Info].Value = text_Added;
					Cells[LP_Checkbox].Value = false;
				}
				else
				{
					this.ReadOnly = false;
					Cells[LP_Info].Value = text_New;
					Cells[LP_Checkbox].Value = true;
				}
			}
		}

		/// <summary>
		/// The is checked
		/// </summary>
		private bool isChecked = false;

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ServerStreamInfoRow"/> is checked.
		/// </summary>
		/// <value><c>true</c> if checked; otherwise, <c>false</c>.</value>
		public bool Checked
		{
			get 
			{
				// An existing stream always reads as unchecked, whatever the cell holds.
				if (IsStreamExist)
					return false;
				else
				{
					var cell = Cells[LP_Checkbox].Value;

					if (cell is bool)
					{
						return (bool)cell;
					}
					else
						return isChecked;
				}
			}
			set 
			{
				// Writes are ignored for existing streams so they cannot be re-selected.
				if (!IsStreamExist)
				{
					Cells[LP_Checkbox].Value = value;
				}
			}
		}
	}
}
