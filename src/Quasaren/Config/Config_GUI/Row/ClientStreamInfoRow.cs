using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Globalizator;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Quasaren.Config.Config_GUI.Row
{
	/// <summary>
	/// Class ClientStreamInfoRow.
	/// Implements the <see cref="System.Windows.Forms.DataGridViewRow" />
	/// </summary>
	/// <seealso cref="System.Windows.Forms.DataGridViewRow" />
	class ClientStreamInfoRow : System.Windows.Forms.DataGridViewRow
	{
		/// <summary>
		/// The text yes
		/// </summary>
		public static string text_Yes = "Yes";
		/// <summary>
		/// The text no
		/// </summary>
		public static string text_No = "No";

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
		/// The l p_ record
		/// </summary>
		private const int LP_Record = 3;
		/// <summary>
		/// The l p_ checkbox
		/// </summary>
		private const int LP_Checkbox = 4;

		/// <summary>
		/// The camera information
		/// </summary>
		private RtspCamera cameraInfo;

		/// <summary>
		/// Gets or sets the camera information.
		/// </summary>
		/// <value>The camera information.</value>
		public RtspCamera CameraInfo
		{
			get { return cameraInfo; }
			set
			{
				cameraInfo = value;
				if (cameraInfo != null)
				{
					Cells[LP_Path].Value = cameraInfo.Path;
					// An empty or null record root folder marks the stream as not recorded; the
					// flag drives the red overlay in Paint.
					if (string.IsNullOrEmpty(cameraInfo.Record.RootFolder))
					{
						Cells[LP_Record].Value = StaticTexts.text_No;
						isRecordExist = false;
					}
					else
					{
						Cells[LP_Record].Value = StaticTexts.text_Yes;
						isRecordExist = true;
					}
				}
			}
		}


		/// <summary>
		/// The is record exist
		/// </summary>
		bool isRecordExist = false;


		/// <summary>
		/// Semi-transparent red (alpha 80) drawn over the row when recording exists.
		/// </summary>
		System.Drawing.Brush brush = new SolidBrush(Color.FromArgb(80, 255, 0, 0));
		System.Drawing.Brush brush2 = new SolidBrush(Color.FromArgb(90, 0, 255, 0));

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientStreamInfoRow"/> class.
		/// </summary>
		public ClientStreamInfoRow()
		{
			// The static Yes/No texts are translated using the ServerStreamInfoRow type.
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
			if (isRecordExist)
			{
				// Height minus one keeps the bottom grid line visible under the overlay.
				graphics.FillRectangle(brush, rowBounds.X, rowBounds.Y, rowBounds.Width, rowBounds.Height-1);
			}

			if (isStreamDelete) //Перечерчиваем версия при удалении стромы
			{
				// The start point uses the row's Height and the end point uses rowBounds.Height,
				// so the strike-through line is horizontal only when both match.
				graphics.DrawLine(Pens.Black, rowBounds.X, rowBounds.Y + (this.Height / 2), rowBounds.X + rowBounds.Width, rowBounds.Y + (rowBounds.Height / 2));
			}
			else
			{

			}
		}

		/// <summary>
		/// The is stream delete
		/// </summary>
		bool isStreamDelete = false;


		/// <summary>
		/// Mouses the click.
		/// </summary>
		/// <param name="e">The e.</param>
		public void MouseClick(DataGridViewCellMouseEventArgs e)
		{
			
		}


		/// <summary>
		/// Gets or sets a value indicating whether this instance is stream delete.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is stream delete; otherwise, <c>false</c>.
		/// </value>
		public bool IsStreamDelete
		{
			get { return isStreamDelete; }
			set
			{
				isStreamDelete = value;
				if (isStreamDelete)
				{
					// A deleted stream becomes read-only and unchecked so it cannot be selected.
					this.ReadOnly = true;
					Cells[LP_Checkbox].Value = false;
				}
				else
				{
					this.ReadOnly = false;
				}
			}
		}


		/// <summary>
		/// The is checked
		/// </summary>
		private bool isChecked = false;

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ClientStreamInfoRow"/> is checked.
		/// </summary>
		/// <value><c>true</c> if checked; otherwise, <c>false</c>.</value>
		public bool Checked
		{
			get
			{
				// Any non-bool cell value, such as null before the cell is set, reads as
				// unchecked.
				var cell = Cells[LP_Checkbox].Value;

				if (cell is bool)
				{
					return (bool)cell;
				}
				else
					return false;
			}
			set
			{
				// Writes are ignored while the stream is marked deleted, keeping the box
				// unchecked.
				if (!isStreamDelete)
				{
					Cells[LP_Checkbox].Value = value;
				}
			}
		}
	}
}
