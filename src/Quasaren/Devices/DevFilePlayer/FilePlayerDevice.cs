/*
 * Manages a list of file-backed camera channels for a video device. The abstract base keeps the
 * channels in a small state object and offers add, remove, index lookup and a duplicate-file check
 * over that list. The concrete subclass gets file paths either from a configured directory or from
 * a shared open-file dialog. It builds one channel per path not already listed, choosing the
 * channel type by file extension. Built channels are returned to the caller; only AddFileChannel
 * puts them into the list.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FileDialog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/* класс для системы видеонаблюдения (FILE PLAYER)  - абстрактный
 * класс управляет списком каналов-файлов,
 * открытие списка файлов и управление им
 * устройство должно быть VSS*/

namespace Quasaren.Devices.DevFilePlayer
{
    /// <summary>Устройство, управляющее списком каналов-файлов</summary>
    [Serializable]
    public abstract class FilePlayerDevice : Device, IFilePlayerDevice
    {
        #region .Static.
        /// <summary>
        /// Device name given in the constructor; kept static so the static constructor can replace
        /// it with translated text.
        /// </summary>
        public static string text_FileContainerName = "Madia files";

        /// <summary>
        /// Runs before any instance is created, so constructors already read the translated name.
        /// </summary>
        static FilePlayerDevice()
        {
            // Translate this file.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(FilePlayerDevice), "");
        }
        #endregion

        #region .Abstract methods.
        public abstract List<IFilePlayerChannel> OpenNewChannels();

        public abstract IFilePlayerChannel CreateNewChannel(string file);
        #endregion


        /// <summary>
        /// One dialog shared by every instance, created on first use in
        /// FullPathFileList_FromDialog.
        /// </summary>
        protected static NOpenFileDialog OPEN_DLG;
        /// <summary>
        /// InitVar recreates this state object or its list if either is null.
        /// </summary>
        protected FilePlayerVar verFilePlayer = new FilePlayerVar();

        [Serializable]
        public class FilePlayerVar
        {
            /// <summary>
            /// Skipped by XML serialization, so channels are not saved with the device.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public List<ICamera> cameras = new List<ICamera>();
        }



        public FilePlayerDevice(QuasarenObject owner) : base(owner)
        {
            Name = text_FileContainerName;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override List<ICameraStream> Channels 
        { 
            // Builds a fresh list on each call, so callers changing it do not change the device's
            // channel list.
            get
            {
                // Prepare list.
                List<ICameraStream> list = new List<ICameraStream>();

                // Fill list with cameras.
                foreach(ICameraStream cam in verFilePlayer.cameras) { list.Add(cam); }

                // Ok.
                return list;
            }
        
        }

        public override ReturnCode InitDevice()
        {
            return ReturnCode.Ok;
        }

        public ReturnCode AddFileChannel(IFilePlayerChannel chn)
        {
            // Casts to ICamera, so a channel that is not a camera throws here; duplicates are not
            // checked.
            verFilePlayer.cameras.Add((ICamera)chn);
            return ReturnCode.Ok;
        }

        /// <summary>
        /// Removes the channel from the list first, then stops playback, then disposes it if it is
        /// disposable.
        /// </summary>
        public ReturnCode RemoveFileChannel(IFilePlayerChannel chn)
        {
            verFilePlayer.cameras.Remove((ICamera)chn);

            // Stop channel.
            ((IPlayable)chn).PlayableStop();

            // For dispose control.
            IDisposable dispose = chn as IDisposable;
            if (dispose != null) { dispose.Dispose(); }
            return ReturnCode.Ok;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        /// <summary>Список камер (FileChannel)</summary>
        public List<ICamera> Cameras { get { return verFilePlayer.cameras; } }

        public bool VideoOnDemand { get; set; }


        /// <summary>
        /// Always false, whatever VideoOnDemand is set to.
        /// </summary>
        public bool IsVODsupported => false;

        public int GetCameraIndex(ICamera cam)
        {
            lock (this)
            {
                // Compares by reference and returns -1 when the camera is not found.
                for (int i = 0; i < Cameras.Count; i++)
                    if (cam == Cameras[i]) { return i; }
            }
            return -1;
        }

        public override int GetChannelId(ICameraStream chn)
        {
            // A stream that is not an ICamera gives -1; otherwise the index comes from
            // List.IndexOf, which uses Equals.
            var camera = chn as ICamera;
            if (camera is null)
                return -1;

            return Cameras.IndexOf(camera);
        }

        protected override ReturnCode InitVar()
        {
            // Create.
            if (verFilePlayer == null) { verFilePlayer = new FilePlayerVar(); }
            if (verFilePlayer.cameras == null) { verFilePlayer.cameras = new List<ICamera>(); }
            return base.InitVar();
        }

        /// <summary>
        /// Exact, case-sensitive match on Filename, so the same file written with a different case
        /// or path form counts as new.
        /// </summary>
        public bool CheckFileExist(string filename)
        {
            lock (this)
            {
                foreach (ICamera cam in Cameras)
                    if (((IFilePlayerChannel)cam).Filename == filename) { return true; }
            }

            return false;
        }
    }

    // File player by path.
    [Serializable]
    public class SFilePlayerDevice : FilePlayerDevice
    {
        /// <summary>
        /// Gives full paths of .avi files only; any exception, such as a missing directory, yields
        /// an empty array.
        /// </summary>
        public static string[] FullPathFileList(string directoryPath)
        {
            // Check.
            try
            {
                // Get files array.
                return Directory.GetFiles(directoryPath, "*.avi").Select(path => Path.GetFullPath(path)).ToArray();
            }catch(Exception) { }
            return new string[]{};
        }

        /// <summary>
        /// An empty value means the files are picked through the dialog.
        /// </summary>
        public string DirectoryPath = "";

        public SFilePlayerDevice() : base(null) { }

        public override List<IFilePlayerChannel> OpenNewChannels()
        {
            string[] files;
            if (DirectoryPath != string.Empty)
            {
                files = FullPathFileList(DirectoryPath);
            }
            else
            {
                files = FullPathFileList_FromDialog();
            }
            // Return new channels.
            return AddFile(files);
        }
        
        public string[] FullPathFileList_FromDialog()
        {
            //открытие диалога открытия файлов
            if (FilePlayerDevice.OPEN_DLG == null) { FilePlayerDevice.OPEN_DLG = new NOpenFileDialog(); }
            FilePlayerDevice.OPEN_DLG.Multiselect = true;
            string ACCEPT_SAVEFILE = "";
            //файлы для открытия
            foreach (string st in FilePlayerChannel.ACCEPT_FILES) { ACCEPT_SAVEFILE += "*" + st + ";"; }
            // Two filter entries: the accepted media types, then all files.
            FilePlayerDevice.OPEN_DLG.Filter = string.Format("Media |{0}|(*.*) |*.*", ACCEPT_SAVEFILE);
            FilePlayerDevice.OPEN_DLG.FilterIndex = 0;
            //если открыто
            if (FilePlayerDevice.OPEN_DLG.ShowDialog(Quasaren.Common.Root.WindowMain))
            {
                return FilePlayerDevice.OPEN_DLG.FileNames;
            }
            //если кнопка отмены
            return new string[] {};
        }
        
        /* получить список новых файлов */
        List<IFilePlayerChannel> AddFile(string[] fileNamesToAdd)
        {
            List<IFilePlayerChannel> chns = new List<IFilePlayerChannel>();
            foreach (string st in fileNamesToAdd)
            {
                // Only paths already in the device list are skipped; the new channels are not
                // added there, so a path repeated in the input gives two channels.
                if (!CheckFileExist(st))
                {
                    FilePlayerChannel camera;
                    // Extension is lower-cased, so ".NDAT" also selects FileNDAT.
                    if (Path.GetExtension(st).ToLower() == ".ndat")
                    {
                        camera = new FileNDAT();
                    }
                    else
                    {
                        camera = new SFilePlayerChannel();
                    }
                    // Parent.
                    camera.Parent = this;
                    camera.Filename = st;
                    chns.Add(camera);
                }
            }

            return chns;
        }

        public override IFilePlayerChannel CreateNewChannel(string file)
        {
            // A null or empty name falls through to SFilePlayerChannel; unlike AddFile, Filename
            // is not set here.
            if (!string.IsNullOrEmpty(file))
                if (Path.GetExtension(file).ToLower() == ".ndat")
                    return new FileNDAT(this);

            return new SFilePlayerChannel(this);
        }
    }
}
