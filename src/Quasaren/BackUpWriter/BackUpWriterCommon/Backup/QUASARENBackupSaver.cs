/*
 * Builds a backup package by staging copies of folders and files in a fresh temporary folder and
 * then packing that folder. Each export first calls CreateQniqeDirectory, which sets the shared
 * tempBackupDirectory that every later step writes into. It then copies the content, writes
 * BackupInfo.txt, packs the folder into destinationPath with BackupPackage.CreatePackage, and
 * deletes the staging folder. The order matters, because exclusions and the info file must be in
 * place before packing.
 */
namespace Quasaren.BackUpWriter.BackUpWriterCommon.Backup
{
    using Quasaren.BackUpWriter.BackUpWriterCommon.Backup;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using File = System.IO.File;
    using Directory = System.IO.Directory;
    using DateTime = System.DateTime;

    /// <summary>
    /// store QUASARENBackupInfo to backup
    /// </summary>
    internal class QUASARENBackupSaver : QUASARENBackup
    {
        private string destinationPath = "";

        /// <summary>
        /// Backup name: it is written into BackupInfo.txt and used as the prefix of the package
        /// file name.
        /// </summary>
        private string VersionString = "";

        public QUASARENBackupSaver(string DestinationPath, string TempDirectory, string BackupName)
        {
            destinationPath = DestinationPath;
            tempDirectory = TempDirectory;
            VersionString = BackupName;
        }

        #region PublicMethods

        /// <summary>
        /// Backup all directory from dictionary KEY=destination path in backup, VALUE=source path
        /// </summary>
        public void ExporterFull(Dictionary<string, string> FoldersToBackup, string[] filesToNotCopy)
        {
            CreateQniqeDirectory();
            AddDirectories(FoldersToBackup, "");
            // Runs after the copy, so the listed names, given relative to the staging root, remove
            // files that were just copied.
            RemoveFiles(filesToNotCopy);
            AddBackupInfoFile();
            CreateZip();
            // Runs only if every earlier step succeeds; an exception leaves the staging folder on
            // disk.
            DeleteTempDirectories();
        }

        /// <summary>
        /// Backup files and directory
        /// specify ParentSubDirectories to make zip directory tree as following : config/Subdirectories/...
        /// </summary>
        public void ExporterPart(Dictionary<string, string> FoldersToBackup, Dictionary<string, string> FilesToBackup,  string ParentSubDirectories)
        {
            CreateQniqeDirectory();
            // Folders and files land under ParentSubDirectories, so "Config" with the key
            // "Devices" gives <staging>\Config\Devices.
            AddDirectories(FoldersToBackup, ParentSubDirectories);
            AddFiles(FilesToBackup, ParentSubDirectories);
            AddBackupInfoFile();
            CreateZip();
            DeleteTempDirectories();
        }

        #endregion

        #region PrvateMethods
        /// <summary>
        /// copy directories into the backup directory
        /// </summary>
        /// <param name="FoldersToBackup">dictionary of directories KEY=destination path in backup, VALUE=source path</param>
        /// <param name="ParentDirectories">destination directory</param>
        private void AddDirectories(Dictionary<string, string> FoldersToBackup, string ParentDirectories = "")
        {

            // The key is the path inside the backup and the value is the source folder; with
            // ParentDirectories "" a key of "Logs" copies into <staging>\Logs.
            foreach (var folder in FoldersToBackup)
                DirTools.Copy(folder.Value, Path.Combine(tempBackupDirectory, ParentDirectories, folder.Key));
        }

        private void RemoveFiles(string[] filesToNotCopy)
        {
            if (filesToNotCopy != null)
            {
                foreach (var item in filesToNotCopy)
                    RemoveFile(Path.Combine(tempBackupDirectory, item));
            }
        }



        private void AddFiles(Dictionary<string, string> FilesToBackup, string ParentDirectories)
        {
            // Created up front because File.Copy needs the target folder to exist.
            if (!Directory.Exists(Path.Combine(tempBackupDirectory, ParentDirectories)))
                Directory.CreateDirectory(Path.Combine(tempBackupDirectory, ParentDirectories));

            // File.Copy without overwrite throws if a target name already exists, for example when
            // a copied folder already holds that file.
            foreach (var file in FilesToBackup)
                File.Copy(file.Value, Path.Combine(tempBackupDirectory, ParentDirectories, file.Key));
        }





        /// <summary>
        /// add BackupInfo.txt holding the backup name to backup directory
        /// </summary>
        private void AddBackupInfoFile()
        {
            string path = Path.Combine(tempBackupDirectory, "BackupInfo.txt");
            using (StreamWriter sw = File.CreateText(path))
            {
                sw.Write(VersionString);
            }
        }

        private void CreateZip()
        {
            // With the backup name "v2", the file in destinationPath is named
            // "v2_yyyyMMdd_HHmmss.vss_backup" using the current local time, so two names collide
            // only within the same second.
            string adjustedPath = Path.Combine(destinationPath, VersionString + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ConfigConst.BackupExtention);
            if (File.Exists(adjustedPath))
                File.Delete(adjustedPath);

            if (!File.Exists(adjustedPath))
                BackupPackage.CreatePackage(tempBackupDirectory, adjustedPath);
        }



        #endregion
    }
}
