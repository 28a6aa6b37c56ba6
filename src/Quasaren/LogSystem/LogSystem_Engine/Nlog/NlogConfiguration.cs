/*
 * Holds the settings for a line-based log file and its CSV archives, and loads and saves them as
 * XML at one fixed relative path through Storage. LoadStatic reads that file; if reading throws or
 * returns null, it builds a default for StaticTexts.text_Current and writes that default back. The
 * default archive name is empty, so CreateNextArchiveName must run before LogPathArchiveName is
 * used for a new archive. That method takes a date-based name and adds an "_n" suffix while a file
 * with that name already exists.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Base.NFile;
using Quasaren.Common.Static;
using static Quasaren.Vss.Configuration;
using System;
using System.IO;

namespace Quasaren.LogSystem.LogSystem_Engine.Nlog
{
    [Serializable]
    public class NlogConfiguration
    {
        #region PropertiesAndFields

        public NFileInfo DataFileInfo;
        public NFileInfo ArchiveFileInfo;
        public string archiveDateFormat = "yyyy-MM-dd";
        public int maxLines = 10000;
        public short maxArchiveFileLimit = 10;
        /// <summary>
        /// Because this field is static, every instance shares this path, and the path is not
        /// written into the saved XML.
        /// </summary>
        private static NFileInfo OwnFileInfo = new NFileInfo() 
        {
            fileFolder = @"Config\AdditionalConfig\", 
            fileName = "QuasarenLog", 
            Extension = ".xml"
        };

        #endregion

        public NlogConfiguration() { }

        public NlogConfiguration(string LogName) : this()
        {
            DataFileInfo = new NFileInfo()
            {
                fileName = LogName,
                fileFolder = @"AdditionalLog\",
                Extension = ".log",
            };

            // i cannot set archive file name so i set only data for it
            ArchiveFileInfo = new NFileInfo() 
            {
                fileName = "",
                fileFolder = @"AdditionalLog\",
                Extension = ".csv"
            };
        }

        /// <summary>
        /// Builds new NFileInfo objects from the previous ones instead of sharing the same
        /// references.
        /// </summary>
        public NlogConfiguration(NlogConfiguration previous) : this()
        {
            maxLines = previous.maxLines;
            maxArchiveFileLimit = previous.maxArchiveFileLimit; 
            DataFileInfo = new NFileInfo(previous.DataFileInfo);
            ArchiveFileInfo = new NFileInfo(previous.ArchiveFileInfo);
            archiveDateFormat = previous.archiveDateFormat;
        }

        public string FullName => DataFileInfo.FullName;

        public string LogPathArchiveName => ArchiveFileInfo.FullName;

        public string DirectoryName => DataFileInfo.DirectoryName;

        public char LineElementSeparator => ';';
        public int MaxLines => maxLines;

        public static NlogConfiguration LoadStatic()
        {
            NlogConfiguration logConfiguration = null;
            try
            {
                // Any exception from loading, such as a missing or malformed file, is swallowed
                // and handled like a null result.
                logConfiguration = Storage.Load<NlogConfiguration>(OwnFileInfo.FullName);
            }
            catch (Exception) { }

            if (logConfiguration == null)
            {
                logConfiguration = new NlogConfiguration(StaticTexts.text_Current);
                Storage.Save(OwnFileInfo.FullName, logConfiguration, SerializationMethod.XmlTextWriter, false, false);
            }

            return logConfiguration;
        }

        public void CreateNextArchiveName()
        {
            // The default format gives a name in year-month-day form, so all archives created on
            // the same day compete for the same base name.
            string ArchiveFileName = DateTime.Now.ToString(archiveDateFormat);
            ArchiveFileInfo.fileName = AddNumberIfNeeded(ArchiveFileName);
        }

        public void Save()
        {
            Storage.Save(OwnFileInfo.FullName, this, SerializationMethod.XmlTextWriter, false, false);
        }

        private string AddNumberIfNeeded(string ArchiveFileName)
        {
            // The plain date name is used when no file with that name exists; otherwise numbering
            // starts at 1.
            if (!File.Exists(ArchiveFileInfo.baseDirectory + ArchiveFileName + ArchiveFileInfo.Extension))
                return ArchiveFileName;
            else
                return AddNumberIfNeeded(ArchiveFileName, 1);
        }

        private string AddNumberIfNeeded(string ArchiveFileName, int i)
        {
            string StringNumber = "_" + i.ToString();
            // With the default limit of 10, i runs from 1 to 11. If every name from "_1" to "_11"
            // already exists, the fixed name "x100x" is returned instead.
            if (i < maxArchiveFileLimit + 2)
            {
                if (!File.Exists(ArchiveFileInfo.baseDirectory + ArchiveFileName + StringNumber + ArchiveFileInfo.Extension))
                    return ArchiveFileName + StringNumber;
                else
                    return AddNumberIfNeeded(ArchiveFileName, i=i + 1);
            }
            else
                return "x100x";
        }
    }
}
