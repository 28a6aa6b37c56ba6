/*
 * Backs a licence screen by mirroring the licensing manager's current licence info, deriving
 * yes/no flags for the selected licence, and running synchronise, key activation, key deactivation
 * and trial activation. Each of those four operations first checks whether the request handler is
 * online. When it is not, the user may save an offline request file, and IsWaitingForResponseFile
 * stays true until LoadOfflineFileResponse reads the answer file, CancelOfflineFileProcedure ends
 * the wait, or a later online call clears it. Manager and session events refresh Licenses and call
 * the UpdateUI callback, and Release detaches those handlers.
 */
using Licensing.External.GrpcClientImplementation.Data;
using Licensing.External.Interfaces;
using Licensing.External.Interfaces.Data;
using Licensing.External.Interfaces.Responses;
using Licensing.Shared.Requests;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Static;
using Quasaren.Common.WebServer.Abstractions.Sessions;
using Quasaren.Forms.NBase_GUI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinFormsResult = System.Windows.Forms.DialogResult;

namespace Licensing.ViewModels
{
    public class LicensesInfoViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Snapshot of the manager's licensing info, replaced whenever the manager raises
        /// LicensesChanged; every derived flag reads this snapshot rather than asking the manager.
        /// </summary>
        private ILicensingInfo<LicenseComponentVss> _licenses;
        private readonly ILicensingManager _licenseManager;
        private readonly IWebAppSessionManager _sessionManager;
        private bool _isWaitingForResponseFile;
        /// <summary>
        /// Guid.Empty means nothing is selected, and the snapshot-based selection flags then return
        /// false; the IsSelectedCalsavexOpen* properties do not check it and pass its text to the
        /// manager.
        /// </summary>
        private Guid _selectedGuid;

        public LicensesInfoViewModel(ILicensingManager licenseManager, IWebAppSessionManager sessionManager)
        {
            _licenseManager = licenseManager;
            _sessionManager = sessionManager;
            // The initial snapshot is read before subscribing so the flags work at once; the
            // subscriptions keep this instance referenced by both managers until Release removes
            // them.
            _licenses = _licenseManager.Licenses.LicensingInfo;
            _licenseManager.LicensesChanged += _licenseManager_LicensesChanged;
            _sessionManager.SessionsChanged += _sessionManager_SessionsChanged;
        }

        private void _sessionManager_SessionsChanged(object sender, HashSet<IWebClientSession> e)
        {
            // Runs the callback on a thread-pool thread without awaiting it, so UpdateUI runs off
            // the thread that raised the event.
            Task.Run(() => { UpdateUI?.Invoke(); });
        }

        /// <summary>
        /// Optional refresh callback set by the view; when null, both event handlers skip the
        /// refresh.
        /// </summary>
        public Action UpdateUI { get; set; }

        private void _licenseManager_LicensesChanged(object sender, System.EventArgs e)
        {
            // The setter only notifies Licenses, so the three flags that read the snapshot are
            // announced here by hand before the view is refreshed.
            Licenses = _licenseManager.Licenses.LicensingInfo;
            OnPropertyChanged(nameof(Registered));
            OnPropertyChanged(nameof(RegisteredAndNotActivatedTrial));
            OnPropertyChanged(nameof(RegisteredAndSelectedIsNotTrial));
            UpdateUI?.Invoke();
        }

        public ILicensingInfo<LicenseComponentVss> Licenses
        {
            get => _licenses;
            set
            {
                // Interface references compare by reference, so a new info object from the manager
                // always notifies and the same instance never does.
                if (_licenses != value)
                {
                    _licenses = value;
                    OnPropertyChanged(nameof(Licenses));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public async Task GenerateReport()
        {
            await _licenseManager.GeneratePdfReport();
        }

        public bool LoadOfflineFileResponse()
        {
            // Starts on the name "response" with the .nlic filter, since this picks the answer
            // file for an earlier offline request.
            var sfd = new OpenFileDialog
            {
                FileName = "response",
                DefaultExt = "nlic",
                Filter = "License (.nlic)|*.nlic"
            };

            var sfdResult = sfd.ShowDialog();
            if (sfdResult.HasFlag(WinFormsResult.OK))
            {
                // The whole file is read into memory and passed to the file handler as bytes; read
                // errors are not caught here and reach the caller.
                var fileData = File.ReadAllBytes(sfd.FileName);
                var result = _licenseManager.FileHandler.LoadOfflineFile(new LoadOfflineFileRequest()
                {
                    FileData = fileData,
                });

                // The wait ends once the file has been handed over, whether or not loading
                // succeeded; the handler's Succeed flag is the result.
                IsWaitingForResponseFile = false;
                return result.Succeed;
            }

            // Cancelling the dialog returns false and leaves the waiting flag unchanged, so the
            // user can try again.
            return false;
        }

        public void CancelOfflineFileProcedure()
        {
            // The file handler drops its pending offline procedure before the local wait flag is
            // cleared.
            _licenseManager.FileHandler.CancelOfflineFileProcedure();
            IsWaitingForResponseFile = false;
        }

        public bool IsWaitingForResponseFile
        {
            get => _isWaitingForResponseFile;
            set
            {
                // Notifies on every set, even with an unchanged value, unlike the Licenses setter.
                _isWaitingForResponseFile = value; 
                OnPropertyChanged(nameof(IsWaitingForResponseFile));
            }
        }

        public bool Registered => Licenses.IsRegistered;

        /// <summary>
        /// True when registered and no licence is free; for example, a registered list with one
        /// paid and one free licence gives false, while a registered empty list gives true because
        /// Any is false.
        /// </summary>
        public bool RegisteredAndNotActivatedTrial => (Licenses.IsRegistered && !Licenses.Licenses.Any(license => license.IsFree));

        /// <summary>
        /// Return true if the licenses are registered and the license chosen isn't free.
        /// </summary>
        public bool RegisteredAndSelectedIsNotTrial
        {
            get
            {
                if (_selectedGuid == Guid.Empty)
                    return false;
                // The lookup runs against the current snapshot, so a guid that vanished after a
                // sync yields null and the flag returns false.
                var licenseSelected = Licenses.Licenses.Where(l => l.Guid == _selectedGuid).FirstOrDefault();
                return (Licenses.IsRegistered && licenseSelected != null && !licenseSelected.IsFree);
            }

        }
        public bool IsLicenseSelected => _selectedGuid != Guid.Empty;
        public bool IsInvalidAppModeForTheLicense
        {
            get
            {
                if (_selectedGuid == Guid.Empty)
                    return false;
                // Example: with a selected licence carrying only the server open flag while
                // Root.ModeRun is Client, IsAnyCalsavexOpen is true and MatchToAppVersion is
                // false, so the property returns true.
                var licenseSelected = Licenses.Licenses.Where(l => l.Guid == _selectedGuid).FirstOrDefault();
                // Flags a selected open licence whose client/server kind does not fit
                // Root.ModeRun. A plain CalsavexOpen licence always matches any mode.
                return licenseSelected != null && IsAnyCalsavexOpen(licenseSelected) && !MatchToAppVersion(licenseSelected);
            }
        }

        public bool IsSelectedCalsavexOpen
        {
            get 
            {
                // These three query the manager by the guid's text instead of the snapshot, and
                // they do not require a selection first.
                return _licenseManager.IsCalsavexOpen(_selectedGuid.ToString());
            }
        }

        public bool IsSelectedCalsavexOpenClient
        {
            get
            {
                return _licenseManager.IsCalsavexOpenClient(_selectedGuid.ToString());
            }
        }

        public bool IsSelectedCalsavexOpenServer
        {
            get
            {
                return _licenseManager.IsCalsavexOpenServer(_selectedGuid.ToString());
            }
        }

        public async Task<bool> GetLicensingInfo()
        {
            // Offline path: after Yes in the warning box the user picks a save location, and a
            // SynchronizeRequest is wrapped, turned into bytes by the file handler and written
            // there. Only a written file returns true; No, a cancelled dialog or any exception
            // returns false.
            var offline = await IsOffline();
            if (offline)
            {
                var res = NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_OfflineModeWarning, StaticTexts.text_Licenses_warning, NMessageBoxButtons.YesNo);
                if (res == WinFormsResult.Yes)
                {
                    var dialog = new SaveFileDialog
                    {
                        FileName = "request",
                        DefaultExt = "nlic",
                        ValidateNames = true,
                        Filter = "License (.nlic)|*.nlic"
                    };

                    var result = dialog.ShowDialog();
                    switch (result)
                    {
                        case WinFormsResult.OK:
                            // Set before generating and writing, so it stays true even if either
                            // step throws.
                            IsWaitingForResponseFile = true;

                            try
                            {
                                var request = new SynchronizeRequest();
                                var resp = _licenseManager.FileHandler.GenerateOfflineRequestFile(new GetOfflineFileRequest() { Request = request });
                                File.WriteAllBytes(dialog.FileName, resp.FileData);
                            }
                            catch (Exception)
                            {
                                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
                                return false;
                            }
                            return true;

                        default:
                            return false;
                    }
                }
                return false;
            }
                

            // Online path: any earlier offline wait is dropped, then the manager synchronises and
            // the outcome is shown in a message box.
            IsWaitingForResponseFile = false;
            var result2 = await _licenseManager.SynchronizeLicensesWithServer();
            if (result2)
            {
                NMessageBox.ShowF(StaticTexts.text_licenses_OperationCompletedSuccessfully);
                return true;
            }

            NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
            return false;
        }

        private async Task<bool> IsOffline()
        {
            // Asked fresh by every operation, so each call picks the online or offline path from
            // the current state.
            return !await _licenseManager.RequestHandler.IsOnline();
        }

        public string GetEncodedHardwareId => _licenseManager.EncodedHardwareId;
        public int GetPoints(string licenseGuid = null) => _licenseManager.GetAvailablePoints(licenseGuid);
        /// <summary>
        /// True if any of the three open flags is set; for example, a licence with only the client
        /// flag gives true.
        /// </summary>
        public bool IsAnyCalsavexOpen(ILicenseComponentVss l) => l.CalsavexOpen || l.CalsavexOpenClient || l.CalsavexOpenServer;
        /// <summary>
        /// A client licence matches only Client mode and a server licence only Server mode.
        /// CalsavexOpen matches any mode.
        /// </summary>
        public bool MatchToAppVersion(ILicenseComponentVss l) => (l.CalsavexOpenClient && Root.ModeRun == ApplicationMode.Client) ||
                                                         (l.CalsavexOpenServer && Root.ModeRun == ApplicationMode.Server) ||
                                                         l.CalsavexOpen;
        public bool IsCalsavexOpen(string licenseGuid = null) => _licenseManager.IsCalsavexOpen(licenseGuid);
        public bool IsCalsavexOpenClient(string licenseGuid = null) => _licenseManager.IsCalsavexOpenClient(licenseGuid);
        public bool IsCalsavexOpenServer(string licenseGuid = null) => _licenseManager.IsCalsavexOpenServer(licenseGuid);
        public int GetWebAppClients(string licenseGuid = null) => _licenseManager.GetWebAppClients(licenseGuid);
        public bool IsVssWebClient365(string licenseGuid = null) => _licenseManager.IsVssWebClient365(licenseGuid);
        public int GetCurrentUsedPoints() => _licenseManager.GetUsedPoints();
        /// <summary>
        /// Counts live web sessions from the session manager, not from the licence snapshot.
        /// </summary>
        public int GetCurrentUsedWebClients() => _sessionManager.GetSessions().Count();

        public async Task<bool> ActivateKeyAsync(Guid guid)
        {
            // Same offline flow as GetLicensingInfo, except the request file carries the guid of
            // the key being activated.
            var offline = await IsOffline();
            if (offline)
            {
                var res = NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_OfflineModeWarning, StaticTexts.text_Licenses_warning, NMessageBoxButtons.YesNo);
                if (res == WinFormsResult.Yes)
                {
                    var dialog = new SaveFileDialog
                    {
                        FileName = "request",
                        DefaultExt = "nlic",
                        ValidateNames = true,
                        Filter = "License (.nlic)|*.nlic"
                    };

                    var result = dialog.ShowDialog();
                    switch (result)
                    {
                        case WinFormsResult.OK:
                            IsWaitingForResponseFile = true;

                            try
                            {
                                var request = new ActivateKeyRequest() { Guid = guid };
                                var resp = _licenseManager.FileHandler.GenerateOfflineRequestFile(new GetOfflineFileRequest() { Request = request });
                                File.WriteAllBytes(dialog.FileName, resp.FileData);
                            }
                            catch (Exception)
                            {
                                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
                                return false;
                            }
                            return true;

                        default:
                            return false;
                    }
                }
                return false;
            }

            IsWaitingForResponseFile = false;

            // Activation is tied to this machine's hardware id; a null response returns false with
            // no sync and no message.
            var response = await _licenseManager.RequestHandler.ActivateKey<LicenseComponentVss>(guid, _licenseManager.HardwareId);
            if (response == null)
                return false;

            // The sync runs whether or not activation succeeded, so the snapshot reflects the
            // server before the outcome is shown; the sync's own result is ignored.
            await _licenseManager.SynchronizeLicensesWithServer();
            if(!response.Succeed) NMessageBox.ShowF(Root.WindowMain,StaticTexts.text_Licenses_error);
            else 
            {
                // A successful activation can still be unusable in this mode: a server licence
                // while running as Client shows the inactive-mode text, yet the method returns
                // true.
                if (IsIncorrectLicenseForThisAppVersion(response.LicenseComponent, Root.ModeRun)) 
                    NMessageBox.ShowF(StaticTexts.text_LicenseInactiveIncorrectAppMode);
                else 
                    NMessageBox.ShowF(StaticTexts.text_licenses_OperationCompletedSuccessfully);
            }
            return response.Succeed;
        }

        /// <summary>
        /// Looks only at the client and server flags, so a licence with just the plain open flag is
        /// never reported; for example, server flag plus Client mode gives true.
        /// </summary>
        private bool IsIncorrectLicenseForThisAppVersion(LicenseComponentVss license, ApplicationMode appMode) => 
            (license.CalsavexOpenServer && appMode != ApplicationMode.Server) || (license.CalsavexOpenClient && appMode != ApplicationMode.Client);
    

        public async Task<bool> DeactivateKeyAsync(Guid guid)
        {
            // Offline branch matches the other operations, with a DeactivateKeyRequest holding the
            // guid as the request.
            var offline = await IsOffline();
            if (offline)
            {
                var res = NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_OfflineModeWarning, StaticTexts.text_Licenses_warning, NMessageBoxButtons.YesNo);
                if (res == WinFormsResult.Yes)
                {
                    var dialog = new SaveFileDialog
                    {
                        FileName = "request",
                        DefaultExt = "nlic",
                        ValidateNames = true,
                        Filter = "License (.nlic)|*.nlic"
                    };

                    var result = dialog.ShowDialog();
                    switch (result)
                    {
                        case WinFormsResult.OK:
                            IsWaitingForResponseFile = true;

                            try
                            {
                                var request = new DeactivateKeyRequest() { Guid = guid };
                                var resp = _licenseManager.FileHandler.GenerateOfflineRequestFile(new GetOfflineFileRequest() { Request = request });
                                File.WriteAllBytes(dialog.FileName, resp.FileData);
                            }
                            catch (Exception)
                            {
                                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
                                return false;
                            }
                            return true;

                        default:
                            return false;
                    }
                }
                return false;
            }

            IsWaitingForResponseFile = false;

            // On success the message box is shown before syncing, and the result is true only when
            // both deactivation and the sync succeed; on failure no sync runs and false is
            // returned.
            var response = await _licenseManager.RequestHandler.DeactivateKey(guid, _licenseManager.HardwareId);
            if (response)
            {
                NMessageBox.ShowF(StaticTexts.text_licenses_OperationCompletedSuccessfully);
                var result = await _licenseManager.SynchronizeLicensesWithServer();
                return response && result;
            }
            
            NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
            return response;
        }

        public async Task<bool> ActivateTrialAsync()
        {
            var offline = await IsOffline();
            if (offline)
            {
                var res = NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_OfflineModeWarning, StaticTexts.text_Licenses_warning, NMessageBoxButtons.YesNo);
                if (res == WinFormsResult.Yes)
                {
                    var dialog = new SaveFileDialog
                    {
                        FileName = "request",
                        DefaultExt = "nlic",
                        ValidateNames = true,
                        Filter = "License (.nlic)|*.nlic"
                    };

                    var result = dialog.ShowDialog();
                    switch (result)
                    {
                        case WinFormsResult.OK:
                            IsWaitingForResponseFile = true;

                            try
                            {
                                var request = new ActivateTrialRequest();
                                var resp = _licenseManager.FileHandler.GenerateOfflineRequestFile(new GetOfflineFileRequest() { Request = request });
                                File.WriteAllBytes(dialog.FileName, resp.FileData);
                            }
                            catch (Exception)
                            {
                                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
                                return false;
                            }
                            return true;

                        default:
                            return false;
                    }
                }
                return false;
            }

            IsWaitingForResponseFile = false;

            // Trial activation needs only the hardware id; as with key activation, a null response
            // returns false silently, and the sync result does not affect the return value.
            var response = await _licenseManager.RequestHandler.ActivateTrial(_licenseManager.HardwareId);
            if (response == null)
                return false;

            var result2 = await _licenseManager.SynchronizeLicensesWithServer();
            if(!response.Succeed)
                NMessageBox.ShowF(Root.WindowMain,StaticTexts.text_Licenses_error);
            else
                NMessageBox.ShowF(StaticTexts.text_licenses_OperationCompletedSuccessfully);
            return response.Succeed;
        }

        /// <summary>
        /// Removes the constructor's subscriptions; afterwards the snapshot no longer follows the
        /// manager, and UpdateUI is left as it was.
        /// </summary>
        public void Release()
        {
            _licenseManager.LicensesChanged -= _licenseManager_LicensesChanged;
            _sessionManager.SessionsChanged -= _sessionManager_SessionsChanged;
        }

        public void SetSelectedGuid(Guid guid)
        {
            // The guid is not checked against the snapshot, so any value becomes the selection,
            // and the snapshot-based flags then treat it as not found.
            _selectedGuid = guid;
            OnPropertyChanged(nameof(RegisteredAndSelectedIsNotTrial));
            OnPropertyChanged(nameof(IsLicenseSelected));
            OnPropertyChanged(nameof(IsSelectedCalsavexOpen));
        }
    }

    /// <summary>
    /// Serializable implementation of the activation response interface with settable success flag
    /// and licence component.
    /// </summary>
    [Serializable]
    public class ActivateLicenseResponse : IActivateLicenseResponse<LicenseComponentVss>
    {
        public bool Succeed { get; set; }
        public LicenseComponentVss LicenseComponent { get; set; }
    }

}
