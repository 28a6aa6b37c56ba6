/*
 * Backs a licensing screen by mirroring the license manager's licensing info, raising
 * property-change notifications and driving registration, synchronization, offline file exchange,
 * PDF reports and document display through the manager. When the manager reports it is offline,
 * Register and GetLicensingInfo switch to an offline procedure. In that procedure the user saves a
 * request file and IsWaitingForResponseFile is set, and LoadOfflineFileResponse or
 * CancelOfflineFileProcedure later clears it. Online, the same methods call the manager directly
 * and show a message box with the outcome. The constructor subscribes to LicensesChanged, and
 * Release detaches that handler again.
 */
using Licensing.External.GrpcClientImplementation.Data;
using Licensing.External.Interfaces.Data;
using Licensing.External.Interfaces.Registration;
using Licensing.Shared.Enums;
using Licensing.Shared.Requests;
using Licensing.Common.Models;
using Quasaren.Common;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Licensing.ViewModels
{
    public class RegistrationViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Cached snapshot of the manager's licensing info, replaced whenever the manager raises
        /// LicensesChanged.
        /// </summary>
        private ILicensingInfo<LicenseComponentVss> _licenses;
        private readonly ILicensingManager _licenseManager;
        /// <summary>
        /// True between writing an offline request file and loading or cancelling its response, so
        /// the UI can offer the response-loading step.
        /// </summary>
        private bool _isWaitingForResponseFile;

        public RegistrationViewModel(ILicensingManager licenseManager)
        {
            _licenseManager = licenseManager;
            // The handler is attached before the first snapshot is read, so a change raised after
            // this point still refreshes Licenses.
            _licenseManager.LicensesChanged += _licenseManager_LicensesChanged;
            _licenses = _licenseManager.Licenses.LicensingInfo;
            _isWaitingForResponseFile = false;
        }

        private void _licenseManager_LicensesChanged(object sender, EventArgs e)
        {
            Licenses = _licenseManager.Licenses.LicensingInfo;
        }

        /// <summary>
        /// The setter compares by reference, so assigning the same instance raises nothing. It also
        /// raises Registered, because that property reads the manager's info directly rather than
        /// this field.
        /// </summary>
        public ILicensingInfo<LicenseComponentVss> Licenses
        {
            get => _licenses;
            set
            {
                if (_licenses != value)
                {
                    _licenses = value;
                    OnPropertyChanged(nameof(Licenses));
                    OnPropertyChanged(nameof(Registered));
                }
            }
        }

        /// <summary>
        /// Inverts the request handler's online check, so true means the manager cannot reach its
        /// server.
        /// </summary>
        private async Task<bool> IsOffline()
        {
            return !await _licenseManager.RequestHandler.IsOnline();
        }

        /// <summary>
        /// Online, sends the hardware id together with installer and object-user data from the
        /// current Licenses. Offline, asks the user to confirm and writes an equivalent request to
        /// a file instead. Returns false when the user declines, cancels the dialog or generation
        /// fails.
        /// </summary>
        public async Task<bool> Register()
        {
            if (await IsOffline())
            {
                DialogResult res = NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_OfflineModeWarning, StaticTexts.text_Licenses_warning, NMessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.FileName = "request";
                    dialog.DefaultExt = "nlic";
                    dialog.ValidateNames = true;
                    dialog.Filter = "License (.nlic)|*.nlic";

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Set before generating the file, so listeners see the waiting state while
                        // the request is produced.
                        IsWaitingForResponseFile = true;
                        try
                        {
                            GetOfflineFileResponse resp = _licenseManager.FileHandler.GenerateOfflineRequestFile(new GetOfflineFileRequest()
                            {
                                Request = new ExternalRegisterRequest()
                                {
                                    HardwareId = _licenseManager.HardwareId,
                                    ObjectUserData = Licenses.ObjectUserData,
                                    InstallerData = Licenses.InstallerData
                                },
                            });

                            // The dialog has already appended the default .nlic extension when the
                            // user typed a bare name, because DefaultExt is set.
                            File.WriteAllBytes(dialog.FileName, resp.FileData);
                            return true;
                        }
                        catch (Exception)
                        {
                            NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
                            return false;
                        }
                    }
                    return false;
                }

                return false;
            }

            bool result = false;

            result = await _licenseManager.RequestHandler.Register(new ExternalRegisterRequest()
            {
                HardwareId = _licenseManager.HardwareId,
                InstallerData = Licenses.InstallerData,
                ObjectUserData = Licenses.ObjectUserData
            });



            // On success the licenses are re-synchronized so the changed registration reaches
            // Licenses through LicensesChanged. The synchronization result does not change the
            // value returned here.
            if (result)
            {
                NMessageBox.ShowF(StaticTexts.text_licenses_OperationCompletedSuccessfully);
                await _licenseManager.SynchronizeLicensesWithServer();
            }
            else
                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);

            return result;
        }

        /// <summary>
        /// Reads the chosen file's bytes and passes them to the file handler. A null result counts
        /// as failure just like Succeed being false, and success is also reported to the user.
        /// </summary>
        public bool LoadOfflineFileResponse()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = "response";
            dialog.DefaultExt = "nlic";
            dialog.Filter = "License (.nlic)|*.nlic";

            var res = dialog.ShowDialog();

            if (res.HasFlag(DialogResult.OK))
            {
                byte[] data = File.ReadAllBytes(dialog.FileName);

                LoadOfflineFileResponse? result = _licenseManager.FileHandler.LoadOfflineFile(new LoadOfflineFileRequest()
                {
                    FileData = data
                });

                // Cleared whenever a file was actually loaded, whether or not the handler accepted
                // it.
                IsWaitingForResponseFile = false;

                if (result != null && result.Succeed)
                    NMessageBox.ShowF(StaticTexts.text_licenses_OperationCompletedSuccessfully);

                return result != null && result.Succeed;

            }

            return false;
        }

        /// <summary>
        /// Lets the file handler drop its pending offline request and clears the waiting flag so
        /// the UI leaves the offline state.
        /// </summary>
        public void CancelOfflineFileProcedure()
        {
            _licenseManager.FileHandler.CancelOfflineFileProcedure();
            IsWaitingForResponseFile = false;
        }

        public async void GenerateReport()
        {
            await _licenseManager.GeneratePdfReport();
        }

        public bool IsWaitingForResponseFile
        {
            get => _isWaitingForResponseFile;
            set
            {
                _isWaitingForResponseFile = value;
                OnPropertyChanged(nameof(IsWaitingForResponseFile));
            }
        }

        /// <summary>
        /// Reads live from the manager instead of the cached snapshot, so it is current even before
        /// LicensesChanged has been handled.
        /// </summary>
        public bool Registered
        {
            get => _licenseManager.Licenses.LicensingInfo.IsRegistered;
        }

        /// <summary>
        /// Mirrors Register, but the offline request carries an empty SynchronizeRequest instead of
        /// registration data. Online, it performs a full server synchronization.
        /// </summary>
        public async Task<bool> GetLicensingInfo()
        {
            if (await IsOffline())
            {
                DialogResult res = NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_OfflineModeWarning, StaticTexts.text_Licenses_warning, NMessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.FileName = "request";
                    dialog.DefaultExt = "nlic";
                    dialog.ValidateNames = true;
                    dialog.Filter = "License (.nlic)|*.nlic";

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        IsWaitingForResponseFile = true;
                        try
                        {
                            GetOfflineFileResponse resp = _licenseManager.FileHandler.GenerateOfflineRequestFile(new GetOfflineFileRequest()
                            {
                                Request = new SynchronizeRequest()
                                {
                                },
                            });

                            File.WriteAllBytes(dialog.FileName, resp.FileData);
                            return true;
                        }
                        catch (Exception)
                        {
                            NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
                            return false;
                        }
                    }
                    return false;
                }

                return false;
            }
            // Going online abandons any pending offline exchange, so the waiting flag is reset
            // before synchronizing.
            IsWaitingForResponseFile = false;
            bool result = await _licenseManager.SynchronizeLicensesWithServer();
            if (result)
            {
                NMessageBox.ShowF(StaticTexts.text_licenses_OperationCompletedSuccessfully);
                return true;
            }
            else
                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);

            return result;
        }

        /// <summary>
        /// Enum.GetNames returns names ordered by underlying value, so these lists follow the
        /// enums' value order rather than alphabetical order.
        /// </summary>
        public List<string> GetCountries => Enum.GetNames(typeof(Country)).ToList();
        public List<string> GetObjectsTypes => Enum.GetNames(typeof(ObjectType)).ToList();

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Must be called when the view model is discarded, because the manager's event otherwise
        /// keeps a reference to this instance.
        /// </summary>
        public void Release()
        {
            _licenseManager.LicensesChanged -= _licenseManager_LicensesChanged;
        }

        public async Task ShowRodo()
        {
            // Upper-cases the current language prefix to pick the localized document, e.g. prefix
            // "en" gives RODO_EN.pdf under the Licenses folder of the application base directory.
            string fileSufix = Quasaren.Globalizator.Save.LangPrefix.ToUpper();

            string fullPath = AppContext.BaseDirectory + "Licenses\\RODO_" + fileSufix + ".pdf";
            var path = Path.GetFullPath(fullPath);
            // UseShellExecute makes the operating system open the PDF with its associated
            // application instead of trying to run it as an executable.
            ProcessStartInfo processToStart = new ProcessStartInfo(path) { UseShellExecute = true };
            Process.Start(processToStart);
        }

        /// <summary>
        /// Passes the key straight to the manager and returns its answer without showing any
        /// message.
        /// </summary>
        public async Task<bool> GetTestLicense(string key)
        {
            return await _licenseManager.GetTestLicense(key);
        }
    }
}
