using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Resources
{
    /// <summary>
    /// The designer resources that windows and controls read through ComponentResourceManager (icons,
    /// button images, the saved camera selection) are embedded under each class's name, so building
    /// them throws no MissingManifestResourceException. They are built as the program builds them, with
    /// root logged in.
    /// </summary>
    [Collection("Root")]
    public class DesignerResourcesTests
    {
        [Fact]
        public void EachWindowFindsTheDesignerResourcesItReads()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                Build();
            }
            finally
            {
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
            Read();
        }

        static void Build()
        {
            Func<IDisposable>[] built =
            {
                () => new Quasaren.FileSystem.NPlayer_GUI.IntegrityFrm(new List<Quasaren.FileSystem.NPlayer_GUI.Nodes.CameraNode>(), DateTime.MinValue, DateTime.MinValue),
                () => new Quasaren.InputOutputModule.InputOutput_GUI.Forms.PosEventConfig(null, 0),
                () => new Quasaren.Forms.FormPopUp("message"),
                () => new Quasaren.Forms.FormClients(),
                () => new Quasaren.Forms.FormVideoDShow(),
                () => new Quasaren.Forms.Controls.CtrlPTZ(),
                () => new Quasaren.Forms.Controls.CtrlStreamsGroupsList(),
                () => new Quasaren.TorteDor.Forms.FormSchedule(),
                () => new Quasaren.Config.Config_GUI.Wizard.FormBaseWiz(),
                () => new Quasaren.Config.Config_GUI.Controls.CtrlModemSettings(),
                () => new Quasaren.FileSystem.NRecorder_GUI.Controls.ReleaseLocationAsk(),
                () => new AviBackup_GUI.Controls.ExportDownload(),
                () => new Quasaren.FileSystem.NExplorer.Control.ControlDisk(),
                () => new Quasaren.BackUpWriter.BackUpWriter_GUI.Forms.FormBackup(),
            };
            foreach (Func<IDisposable> build in built)
                build().Dispose();
        }

        static void Read()
        {
            // These can't be built under Mono, so the keys their designer code reads are read alone,
            // through ComponentResourceManager for the window's type: a WPF file dialog in a field
            // (the player, the AVI/DAT/record exports, the IPN report, the map view), user32's window
            // messages (NWatch), the integrity job manager, which is not in the build (IntegrityFrm2
            // asks for it after InitializeComponent). Mono can't load the types of IPNReportForm and
            // ViewMap at all (their own field is the dialog), so theirs are read under the class's name.
            string[] playerButtons = { "ctrlNPicture_StepBackOnlyOneFrame", "ctrlNPicture1", "ctrlNPicture_stepNextOnlyOneFrame", "ctrlNPicture_pause", "ctrlNPicture_play" };
            string[] states = { "ImageDisabledSet", "ImageEnabledSet", "ImageOverSet", "ImageSelectedSet" };
            System.Reflection.Assembly library = typeof(Quasaren.Config.Config_GUI.Wizard.FormBaseWiz).Assembly;
            var read = new (ResourceManager Resources, string Key, Type Value)[]
            {
                (new ComponentResourceManager(typeof(Quasaren.FileSystem.NPlayer_GUI.NPlayer_GUI)), "$this.Icon", typeof(Icon)),
                (new ComponentResourceManager(typeof(RecordBackup_GUI.RecordBackupForm)), "$this.Icon", typeof(Icon)),
                (new ComponentResourceManager(typeof(DatBackup_GUI.DatBackup)), "datBackup1.SelectedCameraIdList", typeof(List<int>)),
                (new ComponentResourceManager(typeof(DatBackup_GUI.DatBackup)), "$this.Icon", typeof(Icon)),
                (new ComponentResourceManager(typeof(AviBackup_GUI.AviBackup)), "$this.Icon", typeof(Icon)),
                (new ResourceManager("Quasaren.Config.Config_GUI.Forms.IPNReportForm", library), "$this.Icon", typeof(Icon)),
                (new ResourceManager("Quasaren.Map.Maps.Forms.ViewMap", library), "$this.Icon", typeof(Icon)),
                (new ComponentResourceManager(typeof(global::NWatch.NWatchForm)), "notifyIcon.Icon", typeof(Icon)),
                (new ComponentResourceManager(typeof(global::NWatch.NWatchForm)), "$this.Icon", typeof(Icon)),
                (new ComponentResourceManager(typeof(Quasaren.FileSystem.NPlayer_GUI.IntegrityFrm2)), "imgButton1.Image", typeof(Bitmap)),
                (new ComponentResourceManager(typeof(Quasaren.FileSystem.NPlayer_GUI.IntegrityFrm2)), "$this.Icon", typeof(Icon)),
            }.Concat(from button in playerButtons
                     from state in states
                     select ((ResourceManager)new ComponentResourceManager(typeof(Quasaren.FileSystem.NPlayer_GUI.Controls.TreePlayerDevices)), button + "." + state, typeof(Image)));
            foreach (var (resources, key, value) in read)
                Assert.IsAssignableFrom(value, resources.GetObject(key));
        }
    }
}
