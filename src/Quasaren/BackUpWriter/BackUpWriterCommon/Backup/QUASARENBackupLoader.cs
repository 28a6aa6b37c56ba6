namespace Quasaren.BackUpWriter.BackUpWriterCommon.Backup
{
    using Quasaren.BackUpWriter.BackUpWriterCommon.Backup;
    using Quasaren.Common.Static;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Linq;
    using Directory = System.IO.Directory;
    using Path = System.IO.Path;
    using File = System.IO.File;
    using DateTime = System.DateTime;

    /// <summary>
    /// Restore backup 
    /// </summary>
    internal class QUASARENBackupLoader : QUASARENBackup
    {
        private string sourcePath = "";
        /// <summary>
        /// The temp folder is created on the first CreateQniqeDirectory call if it is missing.
        /// </summary>
        public QUASARENBackupLoader(string SourcePath, string TempDirectory)
        {
            sourcePath = SourcePath;
            tempDirectory = TempDirectory;
        }



        /// <summary>
        /// Unzip and overWrite in QUASAREN settings Directory
        /// </summary>
        /// <param name="DirectoryToBackupWithPaths">directories  to copy KEY=folder name OR relative path , VALUE=destination path </param>
        /// <param name="FilesNameNotToCopy">file name to not copy</param>
        public bool LoadFull(Dictionary<string, string> DirectoryToBackupWithPaths, string[] FilesNameNotToCopy)
        {
            // The current configuration is copied aside after unpacking and before anything is
            // overwritten, so a failed unpack leaves it untouched.
            CreateQniqeDirectory();
            Unzip();
            CreateBackupOfCurrentConfig();
            RemoveFilesFromTemp(FilesNameNotToCopy);
            CopyDirectories(DirectoryToBackupWithPaths);
            DeleteTempDirectories();
            // Always returns true; failures surface only as exceptions, and in that case the temp
            // folder is not deleted.
            return true;
        }


        /// <summary>
        /// Partial loading of backup
        /// </summary>
        /// <param name="DirectoryToBackupWithPaths">directories  to copy KEY=folder name OR relative path , VALUE=destination path </param>
        /// <param name="FilesNameToCopy">file name to copy</param>
        /// <param name="SubDirectories">specify directory is the list of files is stored in backup package exemple=(Config/*********)</param>
        /// <param name="FileToCopyDestination">
        /// specify destination directory to copy file otherwise will copy to complete path
        /// </param>
        public bool LoadPart(Dictionary<string, string> DirectoryToBackupWithPaths, string[] FilesNameToCopy, string SubDirectories, string FileToCopyDestination)
        {
            CreateQniqeDirectory();
            Unzip();
            CreateBackupOfCurrentConfig();
            CopyDirectories(DirectoryToBackupWithPaths);
            // Files are copied after the folders, so they overwrite any copy that came in with a
            // folder.
            CopyFiles(FilesNameToCopy, SubDirectories, FileToCopyDestination);
            DeleteTempDirectories();
            return true;
        }



        /// <summary>
        /// save current config
        /// </summary>
        private void CreateBackupOfCurrentConfig()
        {
            if (Directory.Exists(Quasaren.Common.Static.Paths.ConfigurationDirectory))
            {
                // Second precision: two restores in the same second write into the same folder
                // name.
                string configBackupFolderName = "Config" + DateTime.Now.ToString("_yyyyMMdd_HHmmss");
                string configBackupPath = Path.Combine(Quasaren.Common.Static.Paths.AppDataDirectory, "Config_Backup", configBackupFolderName);
                DirTools.Copy(Quasaren.Common.Static.Paths.ConfigurationDirectory, configBackupPath);
            }
        }

        private void CopyDirectories(Dictionary<string, string> FoldersToImport)
        {
            foreach (KeyValuePair<string, string> folder in FoldersToImport)
            {
                // Keys are paths relative to the unpacked backup root, and values are the target
                // folders.
                DirTools.Copy(Path.Combine(tempBackupDirectory, folder.Key), folder.Value);
            }
        }


        /// <summary>
        /// remove files from temp if exist
        /// </summary>
        private void RemoveFilesFromTemp(string[] filesToNotCopy)
        {
            if (filesToNotCopy != null)
            {
                foreach (var item in filesToNotCopy)
                {
                    RemoveFile(Path.Combine(tempBackupDirectory, item));
                }
            }
        }

        /// <summary>
        /// rewrite if exist
        /// </summary>
        private void CopyFiles(string[] filesToCopy, string SubDirectories, string FileToCopyDestination = "")
        {
            if (filesToCopy != null)
            {
                foreach (var file in filesToCopy)
                {
                    // An empty FileToCopyDestination makes the target a path relative to the
                    // process working directory.
                    File.Copy(Path.Combine(tempBackupDirectory, SubDirectories, file), Path.Combine(FileToCopyDestination, file), true);
                }
            }
        }

        /// <summary>
        /// Unzip file to destination folder
        /// </summary>
        private void Unzip()
        {
            // Unpacks into this run's unique temp folder, never into the configuration directly.
            Quasaren.BackUpWriter.BackUpWriterCommon.Backup.BackupPackage.ExtractFilesFromPackage(sourcePath, tempBackupDirectory);
        }


        /// <summary>
        /// check if backup is valid to load exemple existe of Config
        /// </summary>
        private bool ParentDirectoryExist(string Parent = "Config")
        {
            // Checks that the unpacked backup has a top-level folder named Parent.
            return Directory.Exists(Path.Combine(tempBackupDirectory, Parent));
        }
    }
}
