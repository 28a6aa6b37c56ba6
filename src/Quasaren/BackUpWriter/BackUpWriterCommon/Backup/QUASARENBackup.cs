namespace Quasaren.BackUpWriter.BackUpWriterCommon.Backup
{
    using Quasaren.BackUpWriter.BackUpWriterCommon.Backup;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Quasaren.Common;

    using File = System.IO.File;
    using Directory = System.IO.Directory;
    using DateTime = System.DateTime;


    /// <summary>
    /// manage backup for QUASAREN Application include unpack and pack backup
    /// </summary>
    internal abstract class QUASARENBackup
    {
        /// <summary>
        /// temp directories
        /// </summary>
        protected string tempDirectory = "";

        /// <summary>
        /// Holds info messages for the backup run.
        /// </summary>
        protected List<string> InfoLog = new List<string>();
        protected string tempBackupDirectory = "";

        /// <summary>
        /// create temp directory with qunique id
        /// </summary>
        protected string CreateQniqeDirectory()
        {
            string parentDirectory = tempDirectory;
            string qniqeId = GenerateQniqeDirectoryName(parentDirectory);
            // The ticks give a new folder name per call, so separate runs under the same temp root
            // get separate folders.
            tempBackupDirectory = Path.Combine(parentDirectory, qniqeId);
            Directory.CreateDirectory(tempBackupDirectory);
            return tempBackupDirectory;
        }

        /// <summary>
        /// generate unique name for directory in temp 
        /// </summary>
        protected static string GenerateQniqeDirectoryName(string ParentDirectoryPath)
        {
            string qniqueDirectoryId = "";
            // CreateDirectory does nothing when the folder already exists, so this also runs when
            // the parent is there.
            if (!File.Exists(ParentDirectoryPath))
                Directory.CreateDirectory(ParentDirectoryPath);
            var existingDirectories = Directory.GetDirectories(ParentDirectoryPath).Select(directory => new DirectoryInfo(directory).Name).ToArray();
            qniqueDirectoryId =  DateTime.Now.Ticks.ToString();
            return qniqueDirectoryId;
        }

        /// <summary>
        /// remove file if exist
        /// </summary>
        protected void RemoveFile(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }

        /// <summary>
        /// delete temp directories
        /// </summary>
        protected void DeleteTempDirectories()
        {
            // Removes the whole unique folder with its contents; only the folder made by the
            // latest CreateQniqeDirectory call.
            Directory.Delete(tempBackupDirectory, true);
        }
    }
}
