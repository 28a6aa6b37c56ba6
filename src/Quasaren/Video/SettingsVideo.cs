/*
 * Holds the screen configuration of windows and the cameras shown in them, plus UI flags, for
 * saving through ISaveSettings. After a WindowSet is loaded or created by
 * ConfigureAllCamerasDefault, ConfigureAllCameras walks every camera entry of every window and
 * resolves its live ICamera from the supplied device list by device and camera ids. The
 * ISaveSettings members are marked XmlIgnore, so file name and path are not written into the saved
 * XML.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using System.Collections.Generic;

namespace Quasaren.Video
{
	/// <summary>
	/// Clasa sluzi za cuvanje konfiguracije ekrana
	/// </summary>
	[Serializable]
	public class SettingsVideo : ISaveSettings, IConfigurationSave
	{
		private string path;
		//---------------------------
		public SettingsVideo(string filename)
			: this()
		{
			Filename = filename;
		}

		public SettingsVideo(string filename, string path)
			: this(filename)
		{
			Path = path;
		}

		public string ButtonName = "";

		private WindowSet windowSet = null;

		public bool IsSelected = false;
		public bool FullscreenToolbar = false;

		/// <summary>
		/// Default file name, kept unless a constructor argument or the Filename setter replaces
		/// it.
		/// </summary>
		private string fileName = "windows.nconfig";

		public SettingsVideo() { }

		public WindowSet WindowSet
		{
			get { return windowSet; }
			set { windowSet = value; }
		}

		/// <summary>
		/// Creates a new default window set
		/// </summary>
		public void ConfigureAllCamerasDefault()
		{
            windowSet = new WindowSet();
		}

		public void ConfigureAllCameras(List<IDevice> iDeviceIPlist)
		{
			// Requires windowSet to be set first; while it is null this loop throws
			// NullReferenceException. Entries with no match get Icamera set to null.
			foreach (WindowParams wp in windowSet.WindowParamsList)
			{
				foreach (CamParams cp in wp.Cameras)
				{
					cp.Icamera = getICameraPtr(cp.DeviceId, cp.CameraId, iDeviceIPlist);
				}
			}
			
		}

		private ICamera getICameraPtr(int deviceIDtmp, int cameraIDtmp, List<IDevice> iDeviceIPlist)
		{
			if (deviceIDtmp != -1 && cameraIDtmp != -1)
			{
				foreach (IDevice id in iDeviceIPlist)
				{
					// A device id of 0 matches any device, so the first channel in list order with
					// the camera id wins; -1 in either id returns null before any search.
					if (id.QuasarenId == deviceIDtmp || deviceIDtmp == 0)
					{
						foreach (ICamera ci in id.Channels)
						{
							if (ci.QuasarenId == cameraIDtmp)
							{
								return ci;
							}
						}
					}
				}
			}

			return null;
		}

		public static ICamera getICamera(int deviceIDtmp, int chanel, List<IDevice> iDeviceIPlist)
		{
			if (deviceIDtmp != -1 && chanel != -1)
			{
				foreach (IDevice id in iDeviceIPlist )
				{
					// Unlike getICameraPtr, the device id must match exactly and the channel is
					// matched by its Number, not its QuasarenId.
					if (id.QuasarenId == deviceIDtmp)
					{
						foreach (CameraChannel ci in id.Channels)
						{
							if(ci.Number == chanel)
							{
								return ci;
							}
						}
					}
				}
			}

			return null;
		}

		#region ISaveSettings Members
		[XmlIgnore]
		public string Filename
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		[XmlIgnore]
		public string Path
		{
			get
			{
				return path;
			}
			set
			{
				path = value;
			}
		}

		[XmlIgnore]
		public string Name
		{
			get
			{
				return "Windows configuration";
			}
		}

		[XmlIgnore]
		public string Description
		{
			get
			{
				return "Describes windows<->cameras starting configuration.";
			}
		}
		[XmlIgnore]
		public SaveFileFormat Format
		{
			get
			{
				return SaveFileFormat.NMSXML;
			}
		}
		#endregion
	}
}
