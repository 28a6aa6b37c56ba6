/*
 * Carries one captured frame as a Bitmap together with its camera, timestamp and target image
 * format, and derives a file name from them. Setting Timestamp regenerates Filename, so Camera
 * must be assigned first or Filename becomes null. Dispose releases the bitmap and clears the
 * reference.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using Quasaren.Vss.Interfaces;
using Seldelor.Utilities.IO;

namespace Quasaren.Video
{
	public class Screenshot : IDisposable
	{
		#region Data Members
		private string filename;

		private bool bSnapshotReqest = true;
		public bool SnapshotReqest
		{
			get { return bSnapshotReqest; }
			set { bSnapshotReqest = value; }
		}

		private ImageFormat fileFormat = ImageFormat.Bmp;

		private bool isSaved = false;
		public bool IsSaved
		{
			get { return isSaved; }
			set { isSaved = value; }
		}

		private Bitmap image;
		public Bitmap Image
		{
			get { return image; }
			set { image = value; }
		}

		private DateTime timestamp;
		public DateTime Timestamp
		{
			get { return timestamp; }
			// Filename is rebuilt on every assignment here; a later change of Camera does not
			// update it.
			set { timestamp = value; Filename = GenerateFilename(); }
		}

		private CamParams camera;
		public CamParams Camera
		{
			get { return camera; }
			set { camera = value; }
		}

		public ImageFormat FileFormat
		{
			get { return fileFormat; }
			set { fileFormat = value; }
		}

		public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}
		#endregion

		public string GenerateFilename()
		{
			if (Camera == null || Camera.Icamera == null)
				return null;

			StringBuilder tempConvertFilename = new StringBuilder();
			// The stamp runs from year down to milliseconds and ends with an underscore, so names
			// sort by capture time.
			tempConvertFilename.Append(Timestamp.ToString("yyyyMMddHHmmssfff_"));
			tempConvertFilename.Append(Camera.Icamera.Name);

			// The stamp starts with digits, so the trim only strips these characters from the end
			// of the camera name; a camera named "Lobby:" yields a name ending "_Lobby".
			string fn = tempConvertFilename.ToString().Trim(new char[] { '.', ',', ';', '*', ':' });
			fn = IOConverter.GetSafeFileName(fn);

			return fn;
		}

		public void Dispose()
		{
			if (Image != null)
			{
				Image.Dispose();
				Image = null;
			}
		}
	}
}
