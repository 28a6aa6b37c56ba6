/*
 * Holds the log database view settings (rows per page, storing time, number of logs, and the
 * medium and low priority switches) in a nested DBSettings object. DBViewSettings loads them from
 * Storage under the "dbconfig" key in OpenInit and writes them back in CloseInit. IsChanged
 * compares two holders and, when they differ, raises dBSettingsChange. The event carries a
 * DBSettingsEventArgs, which is a value snapshot of a DBSettings. Clone gives each copy its own
 * DBSettings. Copy and Reset change an existing DBSettings in place.
 */
using System;
using Quasaren.Common.VssCommon;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using System.IO;
using Quasaren.Common.Base.Motion;
using Quasaren.Globalizator;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Common.Static;
using static Quasaren.Common.Root;
using static Quasaren.Vss.Configuration;
using System.Xml.Serialization;
using Seldelor.Utilities.Serializers;

namespace Quasaren.Common.Base.LogSystem
{
	public class DBSettingsEventArgs : EventArgs
	{
		private int rowsPerPage;
		private int storingTime;
		private int numberOfLogsInDB;
		private bool mediumPriorityChecked;
		private bool lowPriorityChecked;

		public int RowsPerPage
		{
			get { return rowsPerPage; }
			set { rowsPerPage = value; }
		}

		public int StoringTime
		{
			get { return storingTime; }
			set { storingTime = value; }
		}

		public int NumberOfLogsInDB
		{
			get { return numberOfLogsInDB; }
			set { numberOfLogsInDB = value; }
		}

		public bool MediumPriorityChecked
		{
			get { return mediumPriorityChecked; }
			set { mediumPriorityChecked = value; }
		}

		public bool LowPriorityChecked
		{
			get { return lowPriorityChecked; }
			set { lowPriorityChecked = value; }
		}

		/// <summary>
		/// Copies the values when the object is built, so later edits to settings don't reach
		/// arguments already raised. NumberOfLogsInDB is read through the property, so it receives
		/// that getter's fixed 1000000 rather than the stored field. A null settings throws here.
		/// </summary>
		public DBSettingsEventArgs(DBViewSettings.DBSettings settings)
		{
			rowsPerPage = settings.rowsPerPage;
			storingTime = settings.storingTime;
            numberOfLogsInDB = settings.NumberOfLogsInDB;
            mediumPriorityChecked = settings.mediumPriorityChecked;
			lowPriorityChecked = settings.lowPriorityChecked;
		}
	}

	public class DBViewSettings : IInit, ISaveSettings, IConfigurationSave
	{
		/// <summary>
		/// The constructor fills this field. The DbSettings setter can still assign null, and after
		/// that Clone, Copy, IsChanged and Reset would throw.
		/// </summary>
		private DBSettings dbSettings;

		public DBSettings DbSettings
		{
			get { return dbSettings; }
			set { dbSettings = value;

				if (dbSettings != null)
				{
				}
				
			}
		}

		private string settingsFileName = System.IO.Path.Combine( Paths.ConfigurationDirectory, "dbconfig.nconfig");

		/// <summary>
		/// dbSettings has no initializer, so it is always null here and the defaults are always
		/// created: 100 rows, 30 storing time, 10000 logs, both priorities on. These are the same
		/// values Reset writes.
		/// </summary>
		public DBViewSettings()
		{
			if (dbSettings == null)
			{
				dbSettings = new DBSettings(100, 30, 10000, true, true);
			}
		}

		public static string text_readingDataBaseSettingsFile = "Reading data base settings file";
		public static string text_readingDataBaseSettingsFileError = "Error while reading data base settings file";
		public static string text_writingDataBaseSetiingsFileError = "Can't save data base config file to a disk";
		public static string text_dataBaseSettingsCorrupted = "Data base settings are corupted";

		/// <summary>
		/// Runs once, before the type is first used, so TranslateStaticStrings sees this type
		/// before any of the text_ fields above are read.
		/// </summary>
		static DBViewSettings()
		{
			Globalizator.Globalizator.TranslateStaticStrings(typeof(DBViewSettings), "");	
		}

		public delegate void DbSettingsDelegate(object sender, DBSettingsEventArgs e);

		public event DbSettingsDelegate dBSettingsChange;

        private string fileName = "dbconfig.nconfig";

        /// <summary>
        /// Raises the event only when at least one handler is attached. The argument is built from
        /// the settings passed in, not from this object's own dbSettings.
        /// </summary>
        public void OnDBSettingsChanged(DBSettings settings)
		{
			if (dBSettingsChange != null)
			{
				dBSettingsChange(this, new DBSettingsEventArgs(settings));
			}
		}

		/// <summary>
		/// The new holder briefly gets defaults, which are then replaced by a field-by-field copy,
		/// so the two never share a DBSettings. Event subscribers and any changed Filename are not
		/// carried over.
		/// </summary>
		public DBViewSettings Clone()
		{
			DBViewSettings dst = new DBViewSettings();

			dst.dbSettings = dbSettings.Clone();
			
			return dst;
		}
		/// <summary>
		/// Copies from this object into dst: dst keeps its own DBSettings instance and has its
		/// fields overwritten.
		/// </summary>
		public void Copy(DBViewSettings dst)
		{
			dbSettings.Copy(dst.dbSettings);

		}
		/// <summary>
		/// On a difference, raises dBSettingsChange with dbview's settings, and nothing is copied
		/// into this object. Example: this has 100 rows per page and dbview has 50, so the method
		/// returns true and listeners see 50.
		/// </summary>
		public bool IsChanged(DBViewSettings dbview)
		{

            if (dbview.dbSettings.IsChanged(dbSettings))
            {
                OnDBSettingsChanged(dbview.dbSettings);
                return true;
            }

            return false;
		}
		/// <summary>
		/// Writes the constructor defaults into the existing instance, so other references to it
		/// see the reset. No change event is raised.
		/// </summary>
		public void Reset()
		{
			dbSettings.rowsPerPage = 100;
			dbSettings.storingTime = 30;
			dbSettings.NumberOfLogsInDB = 10000;
			dbSettings.mediumPriorityChecked = true;
			dbSettings.lowPriorityChecked = true;
		}

        public string Filename
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private string path = Paths.ConfigurationDirectory;

        public string Path
        {
            get { return path; }
        }

        private string name = "";

        public string Name
        {
            get { return name; }
        }

        private string description = "";

        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// Loading is tried only when cmd is not null. Any exception is swallowed, the result is
        /// always an empty string, and if loading fails the current settings stay in place.
        /// </summary>
        public string OpenInit(ICmd cmd)
        {
            if (cmd != null)
            {
                try
                {
                    cmd.AddText(text_readingDataBaseSettingsFile, WarningsCode.normal, this);

                    if (!LoadDataBaseConfigFile(cmd))
                    {
                        cmd.AddText(text_readingDataBaseSettingsFileError, WarningsCode.error, this);
                    }
                }
                catch { }
            }
            else
            {
            }

            return "";
        }

        /// <summary>
        /// Saves before cmd is checked, so the settings are written even when cmd is null. The
        /// method always returns an empty string.
        /// </summary>
        public string CloseInit(ICmd cmd)
        {
            SaveDataBaseConfigFile();
            if (cmd != null)
            {

            }

            return "";
        }
        /// <summary>
        /// Returns true only when Storage yields settings, which then replace the current instance
        /// through the DbSettings setter. On a failed load the report goes through cmd, so a null
        /// cmd throws there, and the catch below logs the exception and also returns false.
        /// </summary>
        public bool LoadDataBaseConfigFile(ICmd cmd)
        {
            try
            {
                DBSettings settings;
                
                if (Storage.Load("dbconfig", out settings))
                {
                    DbSettings = settings;
                    return true;
                }
                else
                {
                    cmd.AddText(text_dataBaseSettingsCorrupted, WarningsCode.error, this);
                    return false;
                }
            }
            catch (Exception e)
            {
                if (Root.LogSystemObject != null) Root.LogSystemObject.AddLogException(e.ToString());
            }          
            return false;
        }
        

        public void SaveDataBaseConfigFile()
        {
            // Saved as XML under the same "dbconfig" key that LoadDataBaseConfigFile reads (as XML);
            // the storage refuses to save binary.
            Storage.Save("dbconfig", DbSettings, SerializationMethod.XML);
        }

        [Serializable]
        public class DBSettings : IConfigurationSave, ISaveSettings
        {
            /// <summary>
            /// The getter returns 1000000 whatever was set. The setter and the constructor write
            /// only the private field, which Clone and Copy carry over.
            /// </summary>
            public int NumberOfLogsInDB
            {
                get { return 1000000; }
                set { numberOfLogsInDB = value; }
            }
            public int rowsPerPage = 100;
            public int storingTime = 30;
            private int numberOfLogsInDB = 10000;
            public bool mediumPriorityChecked = true;
            public bool lowPriorityChecked = true;

            public DBSettings()
            { 
            }
            public DBSettings(int rowsPerPage, int storingTime, int numberOfLogsInDB, bool mediumPriority, bool lowPriority)
            {						
                this.rowsPerPage = rowsPerPage;
                this.storingTime  = storingTime;
                this.numberOfLogsInDB = numberOfLogsInDB;
                mediumPriorityChecked = mediumPriority;
                lowPriorityChecked = lowPriority;
            }
            public DBSettings Clone()
            {
                DBSettings dst = new DBSettings();

			    dst.lowPriorityChecked = this.lowPriorityChecked;
			    dst.mediumPriorityChecked = this.mediumPriorityChecked;
			    dst.numberOfLogsInDB = this.numberOfLogsInDB;
			    dst.rowsPerPage = this.rowsPerPage;
			    dst.storingTime = this.storingTime;

			    return dst;
            }
            public void Copy(DBSettings dst)
            {
			    dst.lowPriorityChecked = this.lowPriorityChecked;
			    dst.mediumPriorityChecked = this.mediumPriorityChecked;
			    dst.numberOfLogsInDB = this.numberOfLogsInDB;
			    dst.rowsPerPage = this.rowsPerPage;
			    dst.storingTime = this.storingTime;

            }
            /// <summary>
            /// Returns true at the first differing field among the two priority flags, rows per
            /// page and storing time. Two instances that differ only in numberOfLogsInDB count as
            /// unchanged.
            /// </summary>
            public bool IsChanged(DBSettings temp)
            {
                if (temp.lowPriorityChecked != lowPriorityChecked) return true;
                if (temp.mediumPriorityChecked != mediumPriorityChecked) return true;	
                if (temp.rowsPerPage != rowsPerPage) return true;
			    if (temp.storingTime != storingTime) return true;

                return false;
            }
            [XmlIgnore]
            public string Filename
            {
                get {
                    return "dbconfig.nconfig";
                }
                set
                {
                }
            }

            [XmlIgnore]
            public string Path
            {
                get
                {
                    return "";
                }
            }

            [XmlIgnore]
            public string Name
            {
                get
                {
                    return "dbconfig";
                }
            }

            public string Description
            {
                get
                {
                    return "dbconfig";
                }
            }

            [XmlIgnore]
            public SaveFileFormat Format
            {
                get
                {
                    return SaveFileFormat.Binary;
                }
            }

        }

        public SaveFileFormat Format
        {
            get
            {
                return SaveFileFormat.Binary;
            }
        }
    }


}
