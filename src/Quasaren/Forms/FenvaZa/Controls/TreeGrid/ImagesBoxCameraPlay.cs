/*
 * Shows a live-view button in a camera tree row, giving the ImagesBoxCamera base the eye icons and
 * "Playing live is on/off" texts. A left press fetches a small snapshot on a worker thread and
 * shows it in the grid's hint form. If no snapshot is returned while the camera streams, it marks
 * the camera watched, waits for a fresh key frame and tries again.
 */
using System;
using System.Drawing;
using System.Linq;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using System.Windows.Forms;
using System.Threading;
using Quasaren.Common.Base.DataStream;
using Seldelor.Utilities;
using Seldelor.Utilities.Date;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Static;
using static Quasaren.Common.Root;
using System.Threading.Tasks;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class ImagesBoxCameraPlay : ImagesBoxCamera
	{
		/// <summary>
		/// These images are shared by all instances and set once in the static constructor; the off
		/// image is derived from the active one, so imgActive must be assigned first.
		/// </summary>
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxCameraPlay()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.oko_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.oko_unactive;			
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraPlay(ICamera camera)
			: base(camera)
		{

		}

		protected override Image ImageIdle
		{
			get
			{
				return imgIdle;
			}
		}

		protected override Image ImageOff
		{
			get
			{
				return imgOff;
			}
		}

		protected override Image ImageActive
		{
			get
			{
				return imgActive;
			}
		}

		protected override string GetTextStateActive()
		{
			return "Playing live is " + "on";
		}

		protected override string GetTextStateIdle()
		{
			return "Playing live is " + "off";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}

		internal override void OnMouseClick(object sender, MouseEventArgs e)
		{
			base.OnMouseClick(sender, e);
		}

		internal override async void OnMouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
			if (e.Button == MouseButtons.Left)
			{
				TreeGridView tgv = null;
				DataGridViewCell cell = sender as DataGridViewCell;
				if (cell != null)
					tgv = cell.DataGridView as TreeGridView;
				var picture = camera as IPictureSource;
				if (picture != null && tgv!=null)
				{
					IDataItem itemRef=null;
					tgv.HideFormHint();
					// GetImage runs on a worker thread, and itemRef receives the data item the
					// image came from, which is used below for resolution and timestamp.
					Image imgTmp = await Task.Run(() => picture.GetImage(ImageSize.Small, BaseQuasarenRoot.UserManager.CurrentGroup, out itemRef));
					if (imgTmp == null)
					if (camera.State == ECameraState.Streaming)
					{
						camera.IsWatching = true;
						var ts = DateTime.Now;
						IDataItem frame = null;
						// Polls every 100 ms for a key frame stamped within the last 5 seconds,
						// giving up once ts.IsTimeout(2000) is reached; a frame 3 s old ends the
						// loop, while one 6 s old keeps it polling.
						while (frame == null || (DateTime.Now - frame.DataTimeStamp).TotalSeconds> 5)
						{
							if (ts.IsTimeout(2000))
							{
								break;
							}
							Thread.Sleep(100);
							frame = camera.GetLastVideoKeyFrame();
						}
						imgTmp = await Task.Run(() => picture.GetImage(ImageSize.Small, BaseQuasarenRoot.UserManager.CurrentGroup, out itemRef));
					}
					if (imgTmp != null)
					{
						DataFrame df = itemRef as DataFrame;
						string info;
						// A DataFrame supplies the stream resolution and its timestamp; otherwise
						// the bitmap's own size is used, so 640 by 480 gives "<camera>, 640x480".
						if (df != null)
							info = string.Format("{2}, {0}x{1}, {3}", df.VideoHeader.Resolution.Width, df.VideoHeader.Resolution.Height, picture.ToString(), df.DataTimeStamp);
						else
							info = string.Format("{2}, {0}x{1}", imgTmp.Size.Width, imgTmp.Size.Height, picture.ToString());

						// Zoom in the hint is turned off for a camera on the group's digital zoom
						// list in a MultiDivisionView group, or for a division stream.
						if ((BaseQuasarenRoot.UserManager.CurrentGroup.DigitalZoomCamList != null && BaseQuasarenRoot.UserManager.CurrentGroup.DigitalZoomCamList.Contains(camera.QuasarenId)) && BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.MultiDivisionView)
							tgv.SafeFormHint.IsZoomEnabled = false;
						if (camera.IsDivisionStream)
							tgv.SafeFormHint.IsZoomEnabled = false;

						tgv.SafeFormHint.TextHint = info;
						tgv.SafeFormHint.DrawMyImage = imgTmp;
						tgv.SafeFormHint.Width = 200;
						tgv.SafeFormHint.Location = new Point(Cursor.Position.X + 10, Cursor.Position.Y + 10);
						tgv.SafeFormHint.Show();
						tgv.SafeFormHint.Opacity = 0.9;
					}
					imgTmp = null;
					picture = null;
				}
			}
			else if (e.Button == MouseButtons.Middle)
			{
			}
		}

		internal override void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			base.OnMouseDoubleClick(sender, e);
		}

		internal override void OnMouseUp(object sender, MouseEventArgs e)
		{
			base.OnMouseUp(sender, e);
			// A middle-button release opens the one-camera video form only in test mode and only
			// if a handler is assigned.
			if (e.Button == MouseButtons.Middle)
			{
				if (Quasaren.Common.Static.Version.TestMode)
				{
					if (Windows.ShowFormVideo1x1 != null)
						Windows.ShowFormVideo1x1(camera);
				}
			}
		}
	}
}
