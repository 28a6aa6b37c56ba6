/*
 * Carries backup options, built through two factories. PartBackup sets Full to false and takes the
 * device, user and licence choices. FullBackup sets Full to true and takes the log and licence
 * choices. Any flag a factory does not set stays false.
 */
namespace Quasaren.BackUpWriter.BackUpWriterCommon.Backup
{
    public class BackupSettings
    {
        #region PublicProperties

        public bool Full { get; set; }
        public bool IncludesLicence { get; set; }
        public bool IncludeLogs { get; set; }

        public bool IncludeDevice { get; set; }
        public bool IncludeUsers { get; set; }
        #endregion


        public static BackupSettings PartBackup(bool WithDevice, bool WithUsers, bool WithLicence)
        {
            return new BackupSettings() { Full = false, IncludeDevice = WithDevice ,IncludeUsers = WithUsers, IncludesLicence=WithLicence};
        }

        public static BackupSettings FullBackup(bool WithLogs, bool WithLicence)
        {
            return new BackupSettings() { Full = true, IncludeLogs = WithLogs , IncludesLicence = WithLicence };
        }
    }
}
