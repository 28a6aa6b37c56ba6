/*
 * Remembers the last export folder in a small file in the configuration directory. The constructor
 * loads it through Read, which falls back to Paths.DefaultExportPath when the file is missing,
 * empty or unreadable. Write replaces the file with the current FolderPath. On embedded systems
 * the FolderPath setter blanks any path containing C:\.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

using static Quasaren.Common.Root;
using Quasaren.Common.Static;

namespace DatExport_Engine
{
    public class DatPath
    {
        /// <summary>
        /// Combined with Paths.ConfigurationDirectory by LastFolderPathFullPath to form the stored
        /// file's full path.
        /// </summary>
        const string lastFolderPathFileName = "DatBackupLastFolder.conf";

        #region Properties

        string _folderPath = "";
        [Browsable(false)]
        public string FolderPath
        {
            get { return _folderPath; }
            set
            {
                // Assigning the current value again does nothing, so the embedded check runs only
                // on an actual change.
                if (_folderPath != value)
                {
                    _folderPath = value;

                    if (IsEmbedded)
                    {
                        // The match is case-sensitive, so @"C:\Exports" becomes "" while
                        // @"D:\Exports" or @"c:\Exports" is kept.
                        if (!String.IsNullOrEmpty(value) && value.Contains(@"C:\"))
                        {
                            _folderPath = "";
                        }
                    }

                }
            }
        }
        #endregion Properties

        #region Constructors
        public DatPath()
        {
            // Goes through the property setter so the embedded C:\ rule also applies to the loaded
            // path.
            FolderPath = DatPath.Read();
        }
        #endregion Constructors 

        #region Methods

        /// <summary>
        /// Reads the last used folder path which was saved when a dat download completed 
        /// </summary>
        /// <returns></returns>
        public static string Read()
        {
            if (File.Exists(LastFolderPathFullPath()))
            {
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(LastFolderPathFullPath());
                    string folderPath = sr.ReadToEnd();
                    // Only completely empty content falls back to the default; whitespace or a
                    // trailing newline is returned as read.
                    if (String.IsNullOrEmpty(folderPath))
                        return Paths.DefaultExportPath;
                    return folderPath;
                }
                catch
                {
                }
                finally
                {
                    // Runs even after the returns above; read errors are swallowed by the empty
                    // catch and fall through to the default path.
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
            return Paths.DefaultExportPath;
        }

        /// <summary>
        /// Writes the last used folder
        /// </summary>
        public void Write()
        {
            if (File.Exists(LastFolderPathFullPath()))
            {
                try
                {
                    // A failed delete is ignored; the StreamWriter below overwrites the file
                    // anyway.
                    File.Delete(LastFolderPathFullPath());
                }
                catch
                {
                }
            }
            // Errors here are not caught, so a missing configuration directory makes Write throw
            // to the caller.
            StreamWriter sw = new StreamWriter(LastFolderPathFullPath());
            sw.Write(this.FolderPath);
            sw.Close();
            sw.Dispose();
        }


        private static String LastFolderPathFullPath()
        {
            return Path.Combine(Paths.ConfigurationDirectory, lastFolderPathFileName);
        }

        #endregion Methods
    }
}
