/*
 * Stores the last selected button and division names and the fullscreen toolbar flag of a video
 * window, and exposes the ISaveSettings file name, path and fixed descriptive texts.
 */
using System;
using Quasaren.Common.Interfaces;
using System.Xml.Serialization;


namespace Quasaren.Video
{
	[Serializable]
	public class SettingsVideoWindow : ISaveSettings
	{
		private string path;
		//---------------------------
		public SettingsVideoWindow(string filename)
			: this()
		{
			Filename = filename;
		}

		public SettingsVideoWindow(string filename, string path)
			: this(filename)
		{
			Path = path;
		}

		public string LastButtonName = "";
		public string LastDivisionName = "";
		public bool FullscreenToolbar = false;

		private string fileName = "windows.nconfig";

		public SettingsVideoWindow() { }


		#region ISaveSettings Members
		/// <summary>
		/// Unlike SettingsVideo, these members carry no XmlIgnore; Filename and Path are public
		/// read-write properties, so an XmlSerializer would write them too, while the get-only ones
		/// are skipped.
		/// </summary>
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

		public string Name
		{
			get
			{
				return "Window configuration";
			}
		}

		public string Description
		{
			get
			{
				return "Describes window last configuration.";
			}
		}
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
