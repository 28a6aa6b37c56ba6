/*
 * Shows where a new folder will be created and checks the target drive before the user may
 * continue. The caller sets RootFolder, ManualFolder, Setting and optionally Record before showing
 * the form. The Load handler builds the path, then checks for an existing folder, an NTFS format
 * and enough free space against Setting.Space. Each failed check shows its red label, reveals
 * Close and disables Continue. The buttons return Cancel or OK, and the caller can read the built
 * path from Path afterwards.
 */
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using System;
using System.IO;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI.Controls
{
    public partial class CreateLocationAsk : Form
    {
        private string rootFolder = "";
        private string manualFolder = "";
        private string path = "";
        IRecorder record;
        Settings setting;
       

        public CreateLocationAsk()
        {
            InitializeComponent();
            this.ctrlNPicture_close.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_continue.BackColor = BasePalette.DimGray;
            // Runs after InitializeComponent so the designer texts exist before they are
            // translated.
            Globalizator.Globalizator.TranslateControls(this);
        }



        public IRecorder Record
        {
            get { return record; }
            set { record = value; }
        }

        public string RootFolder
        {
            get { return rootFolder; }
            set { rootFolder = value; }
        }

        public string ManualFolder
        {
            get { return manualFolder; }
            set { manualFolder = value; }
        }

        public string Path
        {
            get { return path; }
        }

        public Settings Setting
        {
            get { return setting; }
            set { setting = value; }
        }

        private void CreateLocationAsk_Load(object sender, EventArgs e)
        {
            
            // Bytes in one mebibyte (1024 × 1024), so the space labels read in MB.
            double megabaithe = 1048576;
            //Создаем имя папки

            if (record != null)
            {
                // With a recorder the folder comes from GetFirstFreeFolder. Without one, root and
                // manual names are joined with a backslash.
                path = record.GetFirstFreeFolder(rootFolder, manualFolder);
            }
            else
            {
                path = rootFolder + @"\" + manualFolder;
            }
            label_location.Text = path;
            //Проверка на есктование папки
            if ((Directory.Exists(path)) && (record != null))
            {
                // An existing folder blocks Continue only when a recorder is present.
                label_error.Visible = true;
                ctrlNPicture_close.Visible = true;
                ctrlNPicture_continue.Enabled = false;
            }


            //Проверяем диск на файл систем
            try
            {
                // Any exception from here on ends in the catch below. This includes a path
                // DriveInfo rejects, a drive that is not ready, or a null Setting.
                System.IO.DriveInfo drives = new System.IO.DriveInfo(path);
                label_selected_disc.Text = drives.RootDirectory.ToString();
                if (drives.DriveFormat == "NTFS")
                { label_system_type.Text = drives.DriveFormat; }
                else
                {
                    label_ntfs.Visible = true;
                    ctrlNPicture_close.Visible = true;
                    ctrlNPicture_continue.Enabled = false;
                }
                //Проверяем достаточно ли памяти на диске

                //Проверяем достаточно ли памяти
                double freeSpce = drives.AvailableFreeSpace / megabaithe;
                label_free_space.Text = freeSpce.ToString("N2");

                // Example: 10485760000 free bytes give 10000.00, and a Space of 2097152000 gives
                // 2000.00, so After shows 8000.00.
                double needSpace = setting.Space / megabaithe;
                label_nead_space.Text = needSpace.ToString("N2");

                double spaceAfter=freeSpce - needSpace;
                label_space_after.Text=spaceAfter.ToString("N2");

                // A leftover of exactly zero also counts as too small.
                if (spaceAfter <= 0)
                {
                    label_error_disk_is_to_smal.Visible = true;
                    ctrlNPicture_close.Visible = true;
                    ctrlNPicture_continue.Enabled = false;
                }

            }
            catch
            {
                label_error_isnt_local_disk.Visible = true;
                ctrlNPicture_close.Visible = true;
                ctrlNPicture_continue.Enabled = false;
            }

        }


        private void ctrlNPicture_close_Click(object sender, EventArgs e)
        {
            // Set before Close so ShowDialog returns Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ctrlNPicture_continue_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
