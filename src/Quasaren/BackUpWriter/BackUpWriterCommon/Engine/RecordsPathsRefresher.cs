/*
 * Finds camera recording folders on the local drives and points each camera's stored recording
 * root at the folder found for it. ScanDisks walks each given drive recursively through
 * GetAllDirectories and collects folders whose names fit a recording-folder pattern.
 * StopDiscScanning can end that walk through the shared discScanning flag. CheckAndChangePaths
 * matches each camera's stored root against such a folder list by folder name. A single match goes
 * to ApplyNewPath, which asks through a dialog unless change-all is on. Several matches are
 * gathered for ApplyingFromMultiplePaths to settle in one dialog. Every step writes to the shared
 * report, and progress goes out through the status delegate.
 */
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using System.Diagnostics;
using System.Text.RegularExpressions;

using Quasaren.BackUpWriter.BackUpWriterCommon.Forms;
using Quasaren.Vss.Interfaces;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Engine;

public class RecordsPathsRefresher {
    private ReportBuilder _report;
    /// <summary>
    /// Set to true when a camera cannot be found or a path change throws; nothing here resets it to
    /// false.
    /// </summary>
    private bool _isError = false;
    private Action<string> _ExternalStatusReader;
    /// <summary>
    /// Cached list of logical drives, filled on the first GetDisks call and changed by it
    /// afterwards.
    /// </summary>
    private List<string> disks;
    /// <summary>
    /// Raised by ScanDisks and cleared by StopDiscScanning; the walk checks it before each drive
    /// and at each directory.
    /// </summary>
    private bool discScanning = false;

    /// <summary>
    /// Passing null for either list means cameras with several matches are neither collected nor
    /// changed. The ref flags carry the change-all choice and the changed state back to the caller.
    /// </summary>
    private void CheckAndChangePaths(IQuasarenRoot _settings, List<DirectoryInfo> _directories, List<List<DirectoryInfo>> _multipliedPaths, List<ICamera> _cameras, ref bool _changeAll, ref bool _wasChanged) {
        ChangeStatus(StaticTexts.text_applyingChosenPaths);

        foreach(IDevice device in _settings.Devices.Devices) {
            _report.AddLine(StaticTexts.text_device, " ", device.Name);

            foreach(ICameraStream cameraStream in device.Channels) {
                // This cast sits outside the try, so a channel that is not an ICamera throws out
                // of the whole method.
                ICamera camera = (ICamera)cameraStream;
                ICamera loadCamera = device.GetCameraById(camera.QuasarenId);

                if(loadCamera != null && loadCamera.Record != null) {
                    try {
                        if(!string.IsNullOrWhiteSpace(loadCamera.Record.RootFolder)) {
                            DirectoryInfo cameraRootFolder = new DirectoryInfo(loadCamera.Record.RootFolder);
                            // Matching uses only the last folder name, so a stored root
                            // D:\Rec\Cam1 matches any found folder named Cam1 on any drive.
                            List<DirectoryInfo> foundReferences = _directories.FindAll(DirectoryInfo => DirectoryInfo.Name == cameraRootFolder.Name);

                            // With zero matches, nothing is changed or reported for that camera.
                            if(foundReferences.Count == 1) ApplyNewPath(loadCamera, foundReferences[0], cameraRootFolder, ref _changeAll, ref _wasChanged);
                            else if(foundReferences.Count > 1)
                                if(_multipliedPaths != null && _cameras != null) {
                                    _multipliedPaths.Add(foundReferences);
                                    _cameras.Add(loadCamera);
                                }
                        }
                        else _report.AddLine(StaticTexts.text_cameraRecordingFolderNotSet);
                    }
                    catch(Exception _ex) {
                        _isError = true;
                        _report.AddLine(StaticTexts.text_error, "\n", _ex.ToString());
                    }
                }
                else {
                    _isError = true;
                    _report.AddLine(StaticTexts.text_cameraNotFound);
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when the found folder already equals the stored root.
    /// </summary>
    private void ApplyNewPath(ICamera _camera, DirectoryInfo _found, DirectoryInfo _cameraRootFolder, ref bool _changeAll, ref bool _wasChanged) {
        _report.AddLine(StaticTexts.text_foundPath, " ", _found.FullName);

        if(_found.FullName != _cameraRootFolder.FullName) {
            if(!_changeAll) {
                using(FormChangeRecorderPath formChangeRecorderPath = new FormChangeRecorderPath()) {
                    formChangeRecorderPath.StartPosition = FormStartPosition.CenterParent;
                    formChangeRecorderPath.StoredPath = _cameraRootFolder.FullName;
                    formChangeRecorderPath.FoundPath = _found.FullName;
                    formChangeRecorderPath.ChangeAll = _changeAll;
                    // Cancelling leaves the camera unchanged. Choosing OK with change-all ticked
                    // turns it on for every later camera, so those are changed without a dialog.
                    if(formChangeRecorderPath.ShowDialog() == DialogResult.OK) {
                        if(formChangeRecorderPath.ChangeAll != _changeAll) _changeAll = formChangeRecorderPath.ChangeAll;
                        // Rebuilds the path as the found folder's parent plus the stored name. For
                        // stored D:\Rec\Cam1 and found E:\Old\Cam1, the result is E:\Old\Cam1.
                        _camera.Record.RootFolder = _found.Parent.FullName + "\\" + _cameraRootFolder.Name;
                        _wasChanged = true;
                        _report.AddLine(StaticTexts.text_appliedPath, " ", _camera.Record.RootFolder);
                    }
                }
            }
            else {
                _camera.Record.RootFolder = _found.Parent.FullName + "\\" + _cameraRootFolder.Name;
                _wasChanged = true;
                _report.AddLine(StaticTexts.text_appliedPath, " ", _camera.Record.RootFolder);
            }
        }
    }

    private void ApplyingFromMultiplePaths(List<List<DirectoryInfo>> _foundPaths, List<ICamera> _cameras, ref bool _changeAll, ref bool _wasChanged) {

        _report.AddLine(StaticTexts.text_multiplePathsFound);

        using FormChangeMultipliedRecorderPath formChangeMultipliedRecorderPath = new FormChangeMultipliedRecorderPath();

        formChangeMultipliedRecorderPath.FoundPaths = _foundPaths;
        formChangeMultipliedRecorderPath.StartPosition = FormStartPosition.CenterParent;

        if(formChangeMultipliedRecorderPath.ShowDialog() == DialogResult.OK) {
            _report.AddLine(StaticTexts.text_applyingChosenPaths);

            // A camera takes every chosen path whose last folder name equals its stored one. If
            // several chosen paths share that name, the last one wins.
            foreach(ICamera camera in _cameras) {
                DirectoryInfo storedPath = new DirectoryInfo(camera.Record.RootFolder);

                foreach(string path in formChangeMultipliedRecorderPath.ChosenPaths) {
                    DirectoryInfo chosenPath = new DirectoryInfo(path);

                    if(storedPath.Name == chosenPath.Name) {
                        _report.AddLine(StaticTexts.text_camera, ": ", camera.Name, " ", StaticTexts.text_oldPath, ": ", camera.Record.RootFolder);
                        camera.Record.RootFolder = chosenPath.FullName;
                        _report.AddLine(StaticTexts.text_camera, ": ", camera.Name, " ", StaticTexts.text_appliedPath, ": ", chosenPath.FullName);
                        _wasChanged = true;
                    }
                }
            }
        }
        else _report.AddLine(StaticTexts.text_nonePathHasBeenChanged);
    }

    private string GetDisks(bool _removeSysteDrive) {
        if(disks == null) disks = new();
        if(disks.Count < 1) disks.AddRange(Environment.GetLogicalDrives());
        // Removes an entry such as C:\ from the cached list itself, so later calls without removal
        // still leave it out.
        if(_removeSysteDrive) disks.Remove(Environment.ExpandEnvironmentVariables("%SystemDrive%" + "\\"));
        return string.Join("; ", disks);
    }
    private List<DirectoryInfo> ScanDisks(List<string> _disks) {
        discScanning = true;
        List<DirectoryInfo> directories = new List<DirectoryInfo>();

        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();

        foreach(string item in _disks) {
            // Cancellation is only checked between drives here; inside a drive, GetAllDirectories
            // stops on the same flag.
            if(!discScanning) { // Disc scanning is canceled
                break;
            }

            ChangeStatus(StaticTexts.text_scanningDrives + ": " + item);

            Thread.Sleep(30);

            DirectoryInfo startDirectory = new DirectoryInfo(item);

            // Drives that do not exist or are not ready, such as an empty card reader, are
            // skipped.
            if(startDirectory.Exists) GetAllDirectories(startDirectory, ref directories, "-");
        }
        stopwatch.Stop();

        return directories;
    }
    public void StopDiscScanning() {
        discScanning = false;
    }
    private void GetAllDirectories(DirectoryInfo _dirInfo, ref List<DirectoryInfo> _directories, string _indent) {
        try {
            if(!discScanning) return;
            if(Regex.IsMatch(_dirInfo.Name, @".+\((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)_\d{1,5}\)_.+\s|_\d+_\d")) {// Finds recordfolders on any computer
                _directories.Add(_dirInfo);
            }

            // Hidden folders and everything below them are skipped. A failure listing one folder,
            // such as denied access, is swallowed, which drops only that folder's subtree.
            foreach(var item in _dirInfo.GetDirectories())
                if((item.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden) GetAllDirectories(item, ref _directories, _indent + "-");
        }
        catch {
        }
    }

    private void ChangeStatus(string Message) {
        // Invoking a null delegate throws a NullReferenceException, so the delegate must be set
        // before any method that reports status runs.
        _ExternalStatusReader(Message);
    }
}
