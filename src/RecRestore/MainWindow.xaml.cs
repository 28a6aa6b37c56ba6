/*
 * Lets the user pick a recorder folder, remembers it in user settings, and runs repair, restore or
 * check actions on the recorder files there. Opening a folder, at startup from the saved path or
 * through the folder dialog, clears the output box, enables Repair and Restore only when the
 * folder holds .ndat files, and prints the recorder settings as XML. Each action builds a new
 * Recorder rooted at the selected folder and passes the window itself as the progress sink, so
 * progress values move the bar and info or state text is appended to the output box. Buttons are
 * disabled while an action runs and re-enabled afterwards.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.FileSystem.Recorder;
using Quasaren.Forms.FileDialog;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace RecRestore
{
    /// <summary>
    /// This is a Windows application that enables user to select de database directory and restore or repair the recorder's files.
    /// </summary>
    public partial class MainWindow:IProgress
    {
        /// <summary>
        /// Backing field for RecordsFound; it is changed only through the property so the Repair
        /// and Restore buttons stay in step with it.
        /// </summary>
        private bool recordsFound = false;
        private bool cancel = false;
        /// <summary>
        /// Its SelectedPath is the folder every action works on; the dialog is disposed in
        /// OnClosing.
        /// </summary>
        private NFolderBrowserDialog dir = new NFolderBrowserDialog();
        /// <summary>
        /// Keeps the last reported progress value, info and state; the ProgressInfo and
        /// ProgressState getters read from here.
        /// </summary>
        private TaskProgress progress = new TaskProgress();

        public bool RecordsFound
        {
            get => recordsFound;
            set
            {
                recordsFound = value;
                btnRepair.IsEnabled = value;
                btnRestore.IsEnabled = value;
            }
        }
        public string Path
        {
            get { return dir.SelectedPath; }
        }

        public MainWindow()
        {
            InitializeComponent();
            progressBar.Visibility = Visibility.Hidden;
            RecordsFound = false;
            // Reopens the folder saved by the last OpenDir call, so the window starts on the
            // previous folder.
            dir.SelectedPath = Properties.Settings.Default.DirPath;
            OpenDir(dir.SelectedPath);
        }
        /// <summary>
        /// Uses a temporary Recorder rooted at dir only to read its settings file, and returns null
        /// when LoadSettingsFile reports failure.
        /// </summary>
        private Settings LoadSettingFile(string dir)
        {
            Recorder recorder = new Recorder(null,DeviceType.STD_DEVICE,0);
            recorder.RootFolder = dir;
                        
            if (recorder.LoadSettingsFile(null))
                return recorder.Setting;
            return null;
        }

        private void PrintSettings(Settings settings)
        {
            if (settings != null)
            {
                // The serializer is built from the runtime type, so members of a derived settings
                // type are written too.
                var serializer = new System.Xml.Serialization.XmlSerializer(settings.GetType());
                StringWriter sw = new StringWriter();
                serializer.Serialize(sw, settings);
                var result = sw.ToString();
                AddTextLine(result);
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (dir.ShowDialog())
            {
                OpenDir(dir.SelectedPath);
            }    
        }

        private void OpenDir(string dir)
        {
            // The path is saved before it is checked, so a folder without records is still
            // remembered for the next start.
            Properties.Settings.Default.DirPath = dir;
            Properties.Settings.Default.Save();
            output.Clear();
            info.Text = Path;
            // True only when the folder holds at least one .ndat file in its top level, since
            // GetFiles does not search subfolders by default.
            RecordsFound = TestIsRecordsIn(Path);
            if (RecordsFound)
            {
                Settings s = LoadSettingFile(Path);
                if (s != null)
                {
                    PrintSettings(s);
                }
            }
            else
            {
                AddTextLine("No records found");
            }
        }

        private void AddTextLine(string text)
        {
            output.AppendText(text + Environment.NewLine);
            scroll.ScrollToEnd();
        }

        private bool TestIsRecordsIn(string dir)
        {
            if (Directory.Exists(dir))
            {
                DirectoryInfo d = new DirectoryInfo(Path);
                FileInfo[] files = d.GetFiles("*.ndat");
                if (files != null && files.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A write updates both the stored progress and the bar, while a read comes from the bar.
        /// </summary>
        public double ProgressValue 
        {
            get => progressBar.Value;
            set 
            {
                progress.ProgressValue = value;
                progressBar.Value = value;
            }

        }
        /// <summary>
        /// Each info or state update is also written as a line, so the output box becomes a log of
        /// the run.
        /// </summary>
        public string ProgressInfo { get => progress.ProgressInfo; 
            set 
            { 
                progress.ProgressInfo = value;
                AddTextLine(value);
            } 
        }
        public string ProgressState { get => progress.ProgressState;
            set 
            { 
                progress.ProgressState = value;
                AddTextLine(value);
            } 
        }


private void btnRestore_Click(object sender, RoutedEventArgs e)
        {
            progressBar.Value = 0;
            progressBar.Visibility = Visibility.Visible;
            output.Clear();
            // The recorder call runs synchronously inside this handler, and the buttons stay
            // disabled until it returns.
            SetBtn(false);
            AddTextLine(dir.SelectedPath);
            Recorder recorder = new Recorder(null, DeviceType.STD_DEVICE, 0);
            recorder.RootFolder = dir.SelectedPath;
            // Settings are printed only when RestoreSettings returns true.
            if (recorder.RestoreSettings(this))
            {
                AddTextLine("\nRestored settings:");
                PrintSettings(recorder.Setting);
            }
            // Both buttons are re-enabled whatever RecordsFound holds.
            SetBtn(true);
            progressBar.Visibility = Visibility.Hidden;
        }

        private void btnRepair_Click(object sender, RoutedEventArgs e)
        {
            progressBar.Value = 0;
            progressBar.Visibility = Visibility.Visible;
            output.Clear();
            AddTextLine("Repair " + dir.SelectedPath);
            SetBtn(false);
            Recorder recorder = new Recorder(null,DeviceType.STD_DEVICE,0);
            recorder.RootFolder = dir.SelectedPath;
            if (recorder.RepairFileSystem(this))
            {
                AddTextLine("\nRestored settings:");
                PrintSettings(recorder.Setting);
                AddTextLine("\nRepaired!");
            }
            SetBtn(true);
            progressBar.Visibility = Visibility.Hidden;
        }
        private void SetBtn(bool enabled)
        {
            btnRepair.IsEnabled = enabled;
            btnRestore.IsEnabled = enabled;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Abort is set before the dialog is disposed and the base closing logic runs.
            Abort = true;
            dir.Dispose();
            base.OnClosing(e);
        }

        public bool Abort
        {
            get => cancel;
            set => cancel = value;
        }

        private void btnCheckNRES_Click(object sender, RoutedEventArgs e)
        {
            progressBar.Value = 0;
            progressBar.Visibility = Visibility.Visible;
            output.Clear();
            SetBtn(false);
            AddTextLine(dir.SelectedPath);
            Recorder recorder = new Recorder(null, DeviceType.STD_DEVICE, 0);
            recorder.RootFolder = dir.SelectedPath;
            // Unlike restore and repair, nothing is printed after this call, and its result is not
            // used.
            recorder.CheckNRES(this);
            SetBtn(true);
            progressBar.Visibility = Visibility.Hidden;
        }
    }
}
