/*
 * Shows a face-alarm popup with the alarm snapshot, an optional device snapshot and the alarm
 * details, and closes it on a timer unless the keep-open box is ticked. The constructor only
 * stores the data. PopUp creates a fresh form on each call, adds the image boxes and labels, and
 * starts a timer whose interval is the stored number of seconds. The timer is stopped and disposed
 * when the form closes, and CloseForm closes the latest form through Invoke.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.FenvaZa;
using Quasaren.Vss.Devices.Nvr6kClient.Events;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Timer = System.Windows.Forms.Timer;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Static;
using Quasaren.Common.Enums;
using Quasaren.Common.Playback;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;
using Seldelor.Utilities.Logger;
using Seldelor.Utilities.Date;

namespace Quasaren.Devices.Nvr6k
{
	public class PopupForm
	{
		private byte[] photoFromAlarm;
		private byte[] photoFromDev;
		private AlarmFaceEventArgs msgFace;
		private DateTime alarmTime;
		private Timer tmr;
		private string nameChannelFaceDetected;
		private int openWindowTime = 0;
		/// <summary>
		/// Read on every timer tick and set by the check box handler.
		/// </summary>
		public bool keepOpenValue = false;
		/// <summary>
		/// Replaced by each PopUp call, so IsActive and CloseForm act on the most recent form.
		/// </summary>
		private FormBase formPopup = new FormBase();

		public PopupForm(byte[] photoAlarm, byte[] photoDev, AlarmFaceEventArgs msg, DateTime alarmTime,
			string nameChannelFace, int openWindowTime)
		{
			photoFromAlarm = photoAlarm;
			photoFromDev = photoDev;
			msgFace = msg;
			this.alarmTime = alarmTime;
			nameChannelFaceDetected = nameChannelFace;
			this.openWindowTime = openWindowTime;
		}

		public FormBase PopUp()
		{
			formPopup = new FormBase();
			formPopup.ClientSize = new System.Drawing.Size(670, 314);
			formPopup.Text = StaticTexts.text_showSnapshotWindow;

			formPopup.Controls.Add(pictureBox(9, 34, "ImageAlarm", photoFromAlarm));
			// Only a device photo whose first byte is 0 gets a box, and pictureBox then drops its
			// first 48 bytes.
			if (photoFromDev[0] != 0) // 255 == no image
			{
				formPopup.Controls.Add(pictureBox(390, 34, "ImageDevice", photoFromDev));
			}

			formPopup.Controls.Add(text(460, 15, 94, 13, "imageFromDev", StaticTexts.text_device));
			formPopup.Controls.Add(text(100, 15, 87, 13, "imageFromAlarm", StaticTexts.text_output));
			formPopup.Controls.Add(text(278, 37, 38, 13, "Lb_name", StaticTexts.text_user + ":"));
			formPopup.Controls.Add(text(278, 57, 38, 14, "Val_name", msgFace?.FaceName));
			formPopup.Controls.Add(text(278, 77, 38, 14, "LB_Similar", StaticTexts.text_FaceDetection + ":"));
			formPopup.Controls.Add(text(278, 97, 38, 14, "Val_Similar", msgFace?.Similar + " %"));
			formPopup.Controls.Add(text(278, 117, 38, 14, "LB_Data", StaticTexts.text_date));
			formPopup.Controls.Add(text(278, 137, 38, 14, "Val_Data", (alarmTime).ToString()));
			formPopup.Controls.Add(text(278, 157, 38, 14, "LB_Channel",
				StaticTexts.text_channelName + ":"));
			formPopup.Controls.Add(text(278, 177, 38, 14, "Val_Channel", nameChannelFaceDetected));
			formPopup.Controls.Add(keepOpen(278, 200, 79, 17, "cb_keepOpen", StaticTexts.text_keepOpen));

			formPopup.ResumeLayout(false);
			formPopup.PerformLayout();
			tmr = new System.Windows.Forms.Timer();
			// While keepOpenValue is true the form stays open and the timer keeps ticking, so
			// unticking the box closes the form at the next tick.
			tmr.Tick += (c, e) => {  if (!keepOpenValue) formPopup.Close(); };
			// Captured in a local so the FormClosed handler stops and disposes this form's timer
			// even after a later PopUp replaces tmr.
			var timer = tmr;
			formPopup.FormClosed += (c, e) => { timer.Stop(); timer.Dispose(); };
			// Seconds to milliseconds; e.g. 10 gives an interval of 10000 ms.
			tmr.Interval = (int)TimeSpan.FromSeconds(openWindowTime).TotalMilliseconds;
			tmr.Start();
			return formPopup;
		}

		/// <summary>
		/// True once the current form has been disposed.
		/// </summary>
		public bool IsActive() => formPopup.IsDisposed;

		public bool CloseForm()
		{
			// Invoke needs a live form with a created window handle, so without one nothing is
			// done and false is returned; otherwise Close and Dispose run on the form's UI thread.
			if (!formPopup.IsDisposed && formPopup.IsHandleCreated)
			{
				formPopup.Invoke(new Action(() => { formPopup.Close(); formPopup.Dispose(); }));
				return true;
			}
			else
			{
				return false;
			}
		}

		private CheckBox keepOpen(int x, int y, int width, int height, string name, string content)
		{
			CheckBox checkBox = new CheckBox();
			checkBox.AutoSize = true;
			checkBox.Location = new System.Drawing.Point(x, y);
			checkBox.Name = "cb_keepOpen";
			checkBox.Size = new System.Drawing.Size(width, height);
			checkBox.TabIndex = 10;
			checkBox.Text = content;
			checkBox.ForeColor = System.Drawing.Color.White;
			checkBox.CheckedChanged += new EventHandler(cb_keepOpen_CheckedChanged);
			return checkBox;
		}

		private Label text(int x, int y, int width, int height, string name, string content)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new System.Drawing.Point(x, y);
			label.Name = name;
			label.Size = new System.Drawing.Size(width, height);
			label.TabIndex = 3;
			label.Text = content;
			label.ForeColor = System.Drawing.Color.White;
			return label;
		}

		private PictureBox pictureBox(int x, int y, string name, byte[] insertPhoto)
		{
			var pictBox = new PictureBox();
			pictBox.Location = new System.Drawing.Point(x, y);
			pictBox.Name = name;
			pictBox.Size = new System.Drawing.Size(265, 257);
			pictBox.TabIndex = 0;
			pictBox.TabStop = false;
			pictBox.BackColor = System.Drawing.Color.WhiteSmoke;
			var ms = new MemoryStream(insertPhoto);
			try
			{
				// A photo starting with 0 is decoded without its first 48 bytes, and any other
				// photo is decoded whole. An empty photo, one shorter than 48 bytes, or one that
				// fails to decode ends in the catch, leaving the box with only its background
				// colour.
				if (insertPhoto[0] == 0)
				{
					byte[] newBuffer = new byte[insertPhoto.Length - 48];
					Array.Copy(insertPhoto, 48, newBuffer, 0, insertPhoto.Length - 48);
					ms = new MemoryStream(newBuffer);
					var pict = System.Drawing.Image.FromStream(ms, false, false);
					pictBox.SizeMode = PictureBoxSizeMode.StretchImage;
					pictBox.Image = pict;
				}
				else
				{
					var pict = System.Drawing.Image.FromStream(ms, false, false);
					pictBox.SizeMode = PictureBoxSizeMode.StretchImage;
					pictBox.Image = pict;
				}
			}
			catch (Exception)
			{
				Console.WriteLine("Could not load photo");
			}
			return pictBox;
		}

		private void cb_keepOpen_CheckedChanged(object sender, EventArgs e)
		{
			// Mirrors the box's state into keepOpenValue, which the timer tick reads.
			var cb = (CheckBox)sender;
			if (cb.Checked)
				keepOpenValue = true;
			else
				keepOpenValue = false;
		}
	}
}
