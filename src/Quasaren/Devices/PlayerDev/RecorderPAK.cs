/*
 * RecorderPAK keeps a camera's settings file, database index and message file in a working folder
 * under the app data TMP directory instead of in the recording folder itself. Each method that
 * needs that folder rebuilds it the same way: it takes the full path of Camera.Record.RootFolder
 * and replaces ':' with '_' and '\' with '#' to get one folder name. Settings are written to
 * tmp.dat and then copied over make.conf. Loading falls back to tmp.dat when make.conf can't be
 * read. The lock, close and open-state overrides do no work and report success.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.FileSystem.NRecorderDataBase;
using Quasaren.FileSystem.Recorder;
using System;
using System.IO;
using System.Xml.Serialization;

namespace Quasaren.Devices.PlayerDev;
using Root = global::Quasaren.Common.Root;

public class RecorderPAK : Recorder
{
    /// <summary>
    /// The cast gives null when CameraChannel isn't an ICamera, and every folder computation below
    /// reads Camera.Record, so those calls then throw.
    /// </summary>
    Quasaren.Common.Interfaces.Devices.ICamera Camera
    {
        get { return CameraChannel as Quasaren.Common.Interfaces.Devices.ICamera; }
    }

    public RecorderPAK() : base() { }
    public RecorderPAK(QuasarenObject owner, string rootFolder) : base(owner)
    {
        // Only this constructor creates Dbm; with the parameterless one, OpenDataBaseFile relies
        // on BuildDataBase.
        Dbm = new NRecorderDataBase();
}

    public override void SaveSettingsFile()
    {
        try
        {
            XmlSerializer ks = new XmlSerializer(setting.GetType());
            string tmp = Path.Combine(Paths.AppDataDirectory, "TMP");
            string cameraRecoedFolder = Path.GetFullPath(Camera.Record.RootFolder);
            // For example, "C:\Rec\Cam1" becomes "C_#Rec#Cam1", so the settings go to
            // TMP\C_#Rec#Cam1\make.conf.
            string pakFolder = cameraRecoedFolder.Replace(":", "_");
            pakFolder = pakFolder.Replace(@"\", "#");
            string settingDir = Path.Combine(tmp, pakFolder);
            string fileName = Path.Combine(settingDir, "make.conf");
            string tmpFile = Path.Combine(settingDir, "tmp.dat");
            // Serializing into tmp.dat first leaves make.conf untouched if serialization fails.
            // The folder is not created here, so a missing folder throws, and the catch only logs
            // it.
            using (StreamWriter sw = new StreamWriter(tmpFile))
            {
                ks.Serialize(sw.BaseStream, Setting);
                sw.Flush();
            }
            File.Copy(tmpFile, fileName, true);//overwrite
        }
        catch (Exception ex)
        {
            Root.LogException("RecorderPAK.SaveSettingsFile: " + ex.ToString());
        }
    }

    /// <summary>
    /// This and the other stubs below report success without touching any file.
    /// </summary>
    protected override bool CloseMessageFile()
    {
        return true;
    }

    protected override void CloseDataFile()
    {
    }

    /// <summary>
    /// Reports open whatever the actual state is.
    /// </summary>
    public override bool IsOpen
    {
        get
        {
            return true;
        }
    }

    public override bool Open()
    {
        return base.Open();
    }

    protected override bool OpenLockFile()
    {
        return true;
    }

    public override bool OpenDataBaseFile()
    {
        string tmp = Path.Combine(Paths.AppDataDirectory, "TMP");
        string cameraRecoedFolder = Path.GetFullPath(Camera.Record.RootFolder);
        string pakFolder = cameraRecoedFolder.Replace(":", "_");
        // The database lives in an "index" subfolder of the same per-camera folder.
        pakFolder = Path.Combine(pakFolder.Replace(@"\", "#"), "index");
        string dbmName = Path.Combine(tmp, pakFolder);
        // RootFolder is assigned only when the database is not already open, so an open database
        // keeps the folder it had.
        if (dbm == null)
            BuildDataBase();
        if (Dbm != null)
        {
            if (!Dbm.IsOpen())
            {
                Dbm.RootFolder = dbmName;
                return Dbm.Open();
            }
            else
                return true;
        }
        else
            return false;
    }

    public override bool LoadSettingsFile(ICmd cmd)
    {
        string tmp = Path.Combine(Paths.AppDataDirectory, "TMP");
        string cameraRecoedFolder = Path.GetFullPath(Camera.Record.RootFolder);
        string pakFolder = cameraRecoedFolder.Replace(":", "_");
        pakFolder = pakFolder.Replace(@"\", "#");
        string settingDir = Path.Combine(tmp, pakFolder);
        string fileName = Path.Combine(settingDir, "make.conf");
        string tmpFile = Path.Combine(settingDir, "tmp.dat");
        AddTextToCmd(cmd, StaticTexts.text_LoadSettingFile + fileName, WarningsCode.warning_information);
        bool ret;
        try
        {
            // If make.conf fails to read, the error is reported and tmp.dat is tried; the method
            // returns false only if both fail.
            if (!TryReadSettingsFile(fileName))
            {
                AddTextToCmd(cmd, StaticTexts.text_ErrorSettingFile + fileName, WarningsCode.warning_errorReadingFile);
                if (!LoadSettingsFileTmp(cmd, tmpFile))
                {
                    return false;
                }
            }
            // The live channel wins. A stored address or camera number that differs is reported as
            // a warning and then overwritten in memory, but it is not saved here.
            if (CameraChannel != null)
            {
                if (Setting.CameraIp != CameraChannel.Device.ToString())
                {
                    AddTextToCmd(cmd, StaticTexts.text_DeviceAddressIsDifferentFromStoredInSettingsFile +
                        "<" + CameraChannel.Device.ToString() + ">" +
                        " Setings file<" + Setting.CameraIp + ">"
                        , WarningsCode.warning_errorReadingFile);
                    setting.CameraIp = CameraChannel.Device.ToString();
                    AddTextToCmd(cmd, StaticTexts.text_SetingNewAddress + CameraChannel.Device.ToString(), WarningsCode.warning_information);
                }
                if (Setting.CameraNr != CameraChannel.Number)
                {
                    AddTextToCmd(cmd, StaticTexts.text_CameraNumberIsDifferentFromStoredInSettingsFile +
                        "<" + CameraChannel.Number.ToString() + ">" +
                        " Setings file<" + Setting.CameraNr.ToString() + ">"
                        , WarningsCode.warning_errorReadingFile);
                    Setting.CameraNr = CameraChannel.Number;
                    AddTextToCmd(cmd, StaticTexts.text_SettingsNewNumber + CameraChannel.Number.ToString(), WarningsCode.warning_information);
                }
            }
            ret = true;
        }
        catch
        {
            // Any exception in the block is reported as an incompatible file version plus a fatal
            // error for the recorder folder, and the method returns false.
            AddTextToCmd(cmd, StaticTexts.text_IncompatibileFileVersion + fileName, WarningsCode.warning_errorReadingFile);
            AddTextToCmd(cmd, StaticTexts.text_FatalErrorInRecorderDirectory + RootFolder, WarningsCode.warning_errorReadingFile);
            ret = false;
        }
        return ret;
    }

    protected override bool OpenMessageFile()
    {
        string tmp = Path.Combine(Paths.AppDataDirectory, "TMP");
        string cameraRecoedFolder = Path.GetFullPath(Camera.Record.RootFolder);
        string pakFolder = cameraRecoedFolder.Replace(":", "_");
        pakFolder = pakFolder.Replace(@"\", "#");
        string deviceDir = Path.Combine(tmp, pakFolder);
        string messageFileName = Path.Combine(deviceDir, MessageFileName);
        // The first byte of the message file acts as a state flag. 'a' is changed to 'b' and the
        // method returns true. 'b', any other byte, an empty file (ReadByte gives -1) or a missing
        // file all return false.
        if (File.Exists(messageFileName))
        {
            using (StreamReader mess = new StreamReader(messageFileName))
            {
                int pos = mess.BaseStream.ReadByte();
                switch (pos)
                {
                    case (byte)'a':
                        WriteMessageFile((byte)'b');
                        return true;
                    case (byte)'b':
                        return false;
                    default:
                        return false;
                }
            }
        }
        else
            return false;
    }
}
