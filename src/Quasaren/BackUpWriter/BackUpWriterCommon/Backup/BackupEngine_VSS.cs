/*
 * Writes and restores configuration backups as package files, and reads an existing package back
 * into the settings it was made with. SaveBackup and LoadBackup both branch on
 * BackupSettings.Full. A full run maps the Config directory, and the Log directory when logs are
 * chosen, to a saver or loader. A partial run picks single configuration files and the users
 * directory. BackupPreview opens the file as a System.IO.Packaging package and derives a
 * BackupSettings from its part paths and file names; this is the same type that LoadBackup takes.
 * All paths and file names come from Paths and ConfigConst.
 */
using Quasaren.Forms.NBase_GUI.Forms;
using System.IO.Packaging;
using System.Linq;
using Quasaren.Common.Static;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Backup;

public class BackupEngine_VSS
{
    IStatusLog statusLoger;

    /// <summary>
    /// Decides which branch SaveBackup takes and which content it includes; LoadBackup uses its own
    /// parameter of the same name instead.
    /// </summary>
    BackupSettings setting = null;

    /// <summary>
    /// Inisialize the back up prosess.
    /// </summary>
    /// <param name="Setting">Settings for the backup proses.</param>
    /// <param name="StatusLoger">StatusLog.</param>
    public BackupEngine_VSS(BackupSettings Setting, IStatusLog StatusLoger)
    {
        setting = Setting;
        statusLoger = StatusLoger;
    }

    public void SaveBackup(string destinationPath, string VersionString)
    {
        statusLoger.AddText("Start");
        // The saver gets the destination, the shared temporary directory and the version text; how
        // it uses them is up to that class.
        QUASARENBackupSaver backup = new QUASARENBackupSaver(destinationPath, Paths.QuasarenTempDirectory, VersionString);
        if (setting.Full)
        {
            Dictionary<string, string> directorys = new Dictionary<string, string>();
            directorys.Add("Config", Paths.ConfigurationDirectory);
            if (setting.IncludeLogs)
                directorys.Add("Log", Paths.LogDirectory);

            // The second argument is null when the licence is included. Otherwise it is a
            // one-entry array holding Config\ followed by the licence file name, which is the
            // licence's location under the Config entry mapped above.
            backup.ExporterFull(directorys, setting.IncludesLicence ? null : new string[] { "Config\\" + ConfigConst.FileLicense });
        }
        else
        {
            Dictionary<string, string> directorys = new Dictionary<string, string>();
            Dictionary<string, string> files = new Dictionary<string, string>();

            // Each flag adds a file name keyed to its full configuration path; with no Include
            // flag set, both collections stay empty and ExporterPart is still called.
            if (setting.IncludeDevice)
                files.Add(ConfigConst.FileDevices, Paths.FileConfiguration_path(ConfigConst.FileDevices));
            if (setting.IncludeUsers)
            {
                files.Add(ConfigConst.FileUsers, Paths.FileConfiguration_path(ConfigConst.FileUsers));
                // The users directory goes into the package under the name ConfigUsers, next to
                // the single files placed under Config.
                directorys.Add("ConfigUsers", Paths.UsersConfigurationDirectory);
            }
            if (setting.IncludesLicence)
                files.Add(ConfigConst.FileLicense, Paths.FileConfiguration_path(ConfigConst.FileLicense));

            backup.ExporterPart(directorys, files, "Config");
        }

        // Nothing here catches exceptions, so if the saver throws, both the success message and
        // the Stop log entry are skipped.
        NMessageBox.ShowF(StaticTexts.text_backupSuccessful);
        statusLoger.AddText("Stop");
    }

    /// <summary>
    /// Opens the same package three times, twice in the helpers and once below; each use is closed
    /// by its using block before the next.
    /// </summary>
    public static BackupSettings BackupPreview(string directory)
    {
        const string configDirectory = "Config";

        string[] firstLevelDirectories = GetFirstLevelDirectories(directory);
        string[] secondLevelDirectories = GetSecondLevelDirectories(directory, configDirectory);

        BackupSettings setting = new BackupSettings();

        // A part such as /Config/Firewall/a.xml splits into "", "Config", "Firewall", "a.xml",
        // which puts Firewall in the second-level set; only a full backup is assumed to contain
        // it.
        if (secondLevelDirectories.Contains("Firewall"))
            setting.Full = true;

        if (firstLevelDirectories.Contains("Log"))
            setting.IncludeLogs = true;
        using (Package package = Package.Open(directory, FileMode.Open))
            foreach (System.IO.Packaging.PackagePart part in package.GetParts())
            {
                // Names are lower-cased on both sides, so a part named DEVICES still counts as the
                // devices file.
                string fileName = BackupPackage.GetPartFileName(part).ToLower();

                // The licence test runs for every part; the devices and users tests are an
                // either-or for each part.
                if (fileName == ConfigConst.FileLicense.ToLower()) setting.IncludesLicence = true;

                if (fileName == ConfigConst.FileDevices.ToLower()) setting.IncludeDevice = true;
                else if (fileName == ConfigConst.FileUsers.ToLower()) setting.IncludeUsers = true;
            }

        return setting;
    }

    //Method to get the first level directories of the package
    private static string[] GetFirstLevelDirectories(string directory)
    {
        HashSet<string> firstLevelDirectories = new HashSet<string>();

        using (Package package = Package.Open(directory, FileMode.Open))
        {
            foreach (System.IO.Packaging.PackagePart part in package.GetParts())
            {
                // Part URIs begin with a slash, so /Log/x.txt splits into "", "Log", "x.txt" and
                // yields Log, while a root-level part like /x.xml gives only two pieces and is
                // skipped.
                string[] directorys = part.Uri.ToString().Split('/');

                if (directorys.Length > 2)
                    firstLevelDirectories.Add(directorys[1]);
            }
        }

        // The HashSet keeps each directory name once, however many parts it holds.
        return firstLevelDirectories.ToArray();
    }

    private static string[] GetSecondLevelDirectories(string directory, string ParentSubDirectories)
    {
        HashSet<string> secondLevelDirectories = new HashSet<string>();

        using (Package package = Package.Open(directory, FileMode.Open))
        {
            foreach (System.IO.Packaging.PackagePart part in package.GetParts())
            {
                string[] directorys = part.Uri.ToString().Split('/');

                // More than three pieces means the part sits at least two folders deep. Only parts
                // whose first folder equals the given parent contribute their second folder.
                if (directorys.Length > 3)
                    if (directorys[1] == ParentSubDirectories)
                        secondLevelDirectories.Add(directorys[2]);
            }
        }

        return secondLevelDirectories.ToArray();
    }

    /// <summary>
    /// This method loads in the backup from its path to the configuration directories.
    /// </summary>
    /// <param name="SoursePath">Select a path that contains a QUASAREN back up file</param>
    /// <returns>false if an error occured</returns>
    public bool LoadBackup(BackupSettings setting, string SoursePath)
    {
        try
        {
            // Creating the loader is inside the try, so a failure while opening the source also
            // ends in false rather than an exception.
            QUASARENBackupLoader loader = new QUASARENBackupLoader(SoursePath, Paths.QuasarenTempDirectory);

            if (setting.Full)
            {
                Dictionary<string, string> directorys = new Dictionary<string, string>();
                directorys.Add("Config", Paths.ConfigurationDirectory);
                if (setting.IncludeLogs)
                    directorys.Add("Log", Paths.LogDirectory);

                // Builds the same mappings and licence exclusion as the full branch of SaveBackup.
                return loader.LoadFull(directorys, setting.IncludesLicence ? null : new string[] { "Config\\" + ConfigConst.FileLicense });
            }
            else
            {
                Dictionary<string, string> directorys = new Dictionary<string, string>();
                List<string> files = new List<string>();

                if (setting.IncludeDevice)
                    files.Add(ConfigConst.FileDevices);
                if (setting.IncludeUsers)
                {
                    files.Add(ConfigConst.FileUsers);
                    // A partial backup holds the users directory as Config\ConfigUsers (see
                    // SaveBackup), a full one as Config\Users.
                    directorys.Add(@"Config\Users", Paths.UsersConfigurationDirectory);
                    directorys.Add(@"Config\ConfigUsers", Paths.UsersConfigurationDirectory);
                }
                if (setting.IncludesLicence)
                    files.Add(ConfigConst.FileLicense);

                // Files are given by bare name; the package folder Config and the target
                // configuration directory are passed separately.
                return loader.LoadPart(directorys, files.ToArray(), "Config", Paths.ConfigurationDirectory);
            }
        }
        catch (Exception)
        {
            // Any exception, from any step, is turned into false and its details are dropped.
            return false;
        }
    }

    public static bool LicenceFileExist()
    {
        // Only checks that the licence file is present at its configuration path; its contents are
        // not read.
        return File.Exists(Paths.FileConfiguration_path(ConfigConst.FileLicense));
    }

    public static bool DeviceFileExist()
    {
        return File.Exists(Paths.FileConfiguration_path(ConfigConst.FileDevices));
    }
}
