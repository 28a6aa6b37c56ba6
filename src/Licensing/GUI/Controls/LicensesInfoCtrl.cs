/*
 * Shows the licenses held by a LicensesInfoViewModel in a grid with point and web-app-client
 * totals, plus a details box for the selected row, and forwards each button action to the view
 * model. Init must run before anything else: it stores the view model, gives it UpdateGUI as its
 * UpdateUI callback, wires the handlers and property binders, and fills the grid. UpdateGUI
 * rebuilds the whole view each time. It detaches and reattaches every handler and binder, builds a
 * fresh DataTable of key, status and validity rows, and hands that table to the shared
 * BindingSource. Selecting a row passes its key to the view model and fills the detail labels. The
 * binders drive the Enabled and Visible states of the buttons and labels from view-model flags.
 */
using System.Windows.Forms;
using Licensing.External.GrpcClientImplementation;
using Licensing.External.Interfaces;
using Licensing.GUI.Binders;
using Licensing.GUI.Forms;
using Licensing.ViewModels;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using System.ComponentModel;
using System.Data;
using System.Net.Mail;
using System.Text;

namespace Licensing.GUI.Controls
{
    public partial class LicensesInfoCtrl : UserControl
    {
        /// <summary>
        /// Assigned only by Init. Every handler and UpdateGUI dereference it, so Init has to run
        /// before any of them.
        /// </summary>
        private LicensesInfoViewModel _viewModel;
        /// <summary>
        /// Created in the constructor and attached to the grid in Init. Each UpdateGUI call
        /// replaces only its DataSource, so the grid stays bound to this one source while its rows
        /// change.
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// These three binders are created anew by every Bind call and released by Unbind, which
        /// uses null-conditional calls because they are still null before the first Bind.
        /// </summary>
        private VisibilityBinder _visibilityBinder;
        private InvertedVisibilityBinder _invertedVisibilityBinder;
        private EnabledBinder _enabledBinder;

        /// <summary>
        /// Translations replace the designer's placeholder texts straight away. The binding source
        /// is created here but is not connected to the grid until Init.
        /// </summary>
        public LicensesInfoCtrl()
        {
            InitializeComponent();
            SetTranslations();
            _bindingSource = new BindingSource();
        }

        /// <summary>
        /// Overwrites the designer texts with values from StaticTexts. Several of the numeric
        /// labels are set again later by UpdateGUI or by the selection handler.
        /// </summary>
        private void SetTranslations()
        {
            linkUrl.Text = StaticTexts.text_linkLicenseBuy;
            labelContact.Text = StaticTexts.text_contactLicenseBuy;

            LicensesDataGrid.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            ActivateTrailButton.Text = StaticTexts.text_Licenses_ActivateTrial;
            ActivateKeyButton.Text = StaticTexts.text_Licenses_ActivateKey;
            DeactivateKeyButton.Text = StaticTexts.text_Licenses_DeactivateKey;
            PrintToPdfButton.Text = StaticTexts.text_Licenses_PrintToPdf;
            LoadOfflineResponseFileButton.Text = StaticTexts.text_Licenses_LoadOfflineFile;
            CancelOfflineProcedureButton.Text = StaticTexts.text_Licenses_CancelOfflineProcedure;
            SynchronizeButton.Text = StaticTexts.text_Licenses_Synchronize;
            labelConnectedWebAppClients.Text = StaticTexts.text_ConnectedWebAppClients;
            labelTotalWebAppClients.Text = StaticTexts.text_TotalConnectedWebAppClients;
            labelWebAppClientsForLicense.Text = StaticTexts.text_webAppClient;

            groupBoxPoints.Text = StaticTexts.text_Licenses_LicenseDetails;
            LicensePointsLabel.Text = StaticTexts.text_Licenses_LicensePoints;
            PointsInUseLabel.Text = StaticTexts.text_Licenses_InUse;
            // The combined caption is built as open + " " + client + "/" + server + "/" +
            // standalone, with a space only after the first part.
            LicenseCalsavexOpenSummaryLabel.Text = StaticTexts.text_CalsavexOpen + " " + StaticTexts.text_client + "/" + StaticTexts.text_server + "/" + StaticTexts.text_Standalone;
            LicenseCalsavexOpenClientSummaryLabel.Text = StaticTexts.text_CalsavexOpen + " " + StaticTexts.text_client;
            LicenseCalsavexOpenServerSummaryLabel.Text = StaticTexts.text_CalsavexOpen + " " + StaticTexts.text_server;
            // This label is the one that shows the total point number; UpdateGUI overwrites the
            // caption text set here, so this text is visible only until Init runs.
            TotalPointsLabel.Text = StaticTexts.text_Licenses_TotalLicensePoints;
            HardwareIdLabel.Text = StaticTexts.text_Licenses_HardwareID;
            LicensePointsSummaryLabel.Text = StaticTexts.text_Licenses_LicensePoints;

            LoadOfflineResponseFileButton.Text = StaticTexts.text_Licenses_LoadOfflineFile;
            CancelOfflineProcedureButton.Text = StaticTexts.text_Licenses_CancelOfflineProcedure;
            InvalidAppModeMessage.Text = StaticTexts.text_LicenseInactiveIncorrectAppMode;
        }

        /// <summary>
        /// The order matters. The callback is registered first, Bind attaches handlers and binders,
        /// and the grid is pointed at the binding source before UpdateGUI fills that source with
        /// the first table.
        /// </summary>
        internal void Init(LicensesInfoViewModel licensesInfoViewModel)
        {
            _viewModel = licensesInfoViewModel;
            // The view model can call this callback itself. UpdateGUI marshals to the UI thread
            // when it is called from another thread.
            _viewModel.UpdateUI = UpdateGUI;
            Bind();

            LicensesDataGrid.DataSource = _bindingSource;
            UpdateGUI();
        }

        /// <summary>
        /// Refreshes the view only when loading the offline response file succeeds; on failure it
        /// shows a generic error box and leaves the view as it was.
        /// </summary>
        private void LoadOfflineResponse(object? sender, EventArgs e)
        {
            if (_viewModel.LoadOfflineFileResponse())
                UpdateGUI();
            else
                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
        }

        /// <summary>
        /// This handler does not call UpdateGUI. The Load and Cancel buttons change visibility only
        /// through the binders watching IsWaitingForResponseFile.
        /// </summary>
        private void CancelOfflineProcedure(object? sender, EventArgs e)
        {
            _viewModel.CancelOfflineFileProcedure();
        }

        /// <summary>
        /// Trial activation needs a Yes in the warning dialog, and the grid is rebuilt only when
        /// ActivateTrialAsync returns true.
        /// </summary>
        private async void ActivateTrailButton_Click(object? sender, EventArgs e)
        {
            var res = NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_TrialActivationWarning, StaticTexts.text_Licenses_warning, NMessageBoxButtons.YesNo);
			if (res == DialogResult.Yes)
				if (await _viewModel.ActivateTrialAsync())
                    UpdateGUI();
        }

        /// <summary>
        /// Reads the first cell of the first selected row, which is the key column that UpdateGUI
        /// fills with the license Guid. If that text does not parse as a Guid, the user sees an
        /// error and nothing is sent.
        /// </summary>
        private async void DeactivateKeyButton_Click(object? sender, EventArgs e)
        {
            if (!Guid.TryParse(LicensesDataGrid.SelectedRows[0].Cells[0].Value.ToString(), out var guid))
            {
                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
                return;
            }

            if (await _viewModel.DeactivateKeyAsync(guid))
                UpdateGUI();
        }

        /// <summary>
        /// The entered key text is converted with new Guid(popup.Key) only after the dialog returns
        /// OK; Cancel or closing the dialog does nothing.
        /// </summary>
        private async void ActivateKeyButton_Click(object? sender, EventArgs e)
        {
            var popup = new FormEnterKeyPopup(StaticTexts.text_Licenses_KeyActivation, StaticTexts.text_Licenses_Key, StaticTexts.text_activate, StaticTexts.text_ActivationInvalidKey);

            var result = popup.ShowDialog();
            if (result == DialogResult.OK)
                if (await _viewModel.ActivateKeyAsync(new Guid(popup.Key)))
                    UpdateGUI();
        }

        /// <summary>
        /// Keeps the view model's selected Guid and the details group box in step with the grid.
        /// When the grid has no selected row, Guid.Empty is sent, and the group box visibility is
        /// bound to IsLicenseSelected.
        /// </summary>
        private void LicensesDataGrid_SelectionChanged(object? sender, EventArgs e)
        {
            if (LicensesDataGrid.SelectedRows.Count > 0)
            {
                string? id = LicensesDataGrid.SelectedRows[0].Cells[0].Value.ToString();
                if (id != null)
                {
                    // If the cell text fails to parse, TryParse leaves guid as Guid.Empty, the
                    // same value that the no-selection branch sends.
                    var guid = new Guid();
                    Guid.TryParse(id, out guid);
                    _viewModel.SetSelectedGuid(guid);

                    // The detail getters take the key as the raw cell string, not as the parsed
                    // Guid.
                    SpecificLicensePointsLabel.Text = _viewModel.GetPoints(id).ToString();

                    // Both web-app labels are hidden for a license with zero clients. For example,
                    // a count of 3 shows them and the value label then reads "3".
                    if (_viewModel.GetWebAppClients(id) > 0)
                    {
                        labelWebAppClientsForLicense.Visible = true;
                        labelWebAppClientsForLicenseValue.Visible = true;
                    }
                    else
                    {
                        labelWebAppClientsForLicense.Visible = false;
                        labelWebAppClientsForLicenseValue.Visible = false;
                    }

                    labelWebAppClientsForLicense.Text = _viewModel.IsVssWebClient365(id) ? StaticTexts.text_webAppClient365 : StaticTexts.text_webAppClient;
                    labelWebAppClientsForLicenseValue.Text = _viewModel.GetWebAppClients(id).ToString();

                    SpecificLicenseCalsavexOpenLabel.Text = _viewModel.IsCalsavexOpen(id) ? StaticTexts.text_Yes : StaticTexts.text_No;
                    SpecificLicenseCalsavexOpenClientLabel.Text = _viewModel.IsCalsavexOpenClient(id) ? StaticTexts.text_Yes : StaticTexts.text_No;
                    SpecificLicenseCalsavexOpenServerLabel.Text = _viewModel.IsCalsavexOpenServer(id) ? StaticTexts.text_Yes : StaticTexts.text_No;
                }
            }
            else
            {
                _viewModel.SetSelectedGuid(Guid.Empty);
            }
        }

        /// <summary>
        /// Fetches licensing information again and rebuilds the view only when the fetch reports
        /// success.
        /// </summary>
        private async void Synchronize(object? sender, EventArgs e)
        {
            if (await _viewModel.GetLicensingInfo())
                UpdateGUI();
        }

        private void UpdateGUI()
        {
            // When called off the UI thread, Invoke runs UpdateGUI on the control's thread and
            // waits for it, so the code below always touches controls from the UI thread.
            if (InvokeRequired)
            {
                Invoke(UpdateGUI);
                return;
            }

            // Unbind comes first so that Bind does not attach each click handler a second time;
            // without it, one click would run its action twice after every refresh.
            Unbind();
            Bind();

            // Column 0 holds the license Guid as text; the selection and deactivate handlers read
            // Cells[0] back, so the column order must stay as it is.
            var table = new DataTable();
            table.Columns.Add(StaticTexts.text_Licenses_Key, typeof(string));
            table.Columns.Add(StaticTexts.text_Licenses_Status, typeof(string));
            table.Columns.Add(StaticTexts.text_Licenses_ValidUntil, typeof(string));

            // Builds the validity text for each license. A free license starts with the trial
            // text; a non-free license with no term gets the "always" text. When both a term and a
            // registration date exist, a space and the end date are appended, so a non-free
            // license with a term reads " " plus the date, and one with a term but no registration
            // date stays empty.
            _viewModel.Licenses.Licenses.ToList().ForEach(l =>
            {
                var validUntil = new StringBuilder();
                if (l.IsFree) validUntil.Append(StaticTexts.text_Licenses_Trial);
                if (!l.IsFree && !l.ExpirationTime.HasValue) validUntil.Append(StaticTexts.text_Licenses_Always);
                if (l.ExpirationTime.HasValue && l.RegisteredDate.HasValue) validUntil.Append(" " + ExpirationTime(l));

                table.Rows.Add(
                                l.Guid,
                                GetLicenseStatus(l),
                                validUntil.ToString()
                              );
            });

            // Shows the hardware ID in encoded form, as the view model provides it, in the
            // read-only text box.
            HardwareIdTextBox.Text = _viewModel.GetEncodedHardwareId;

            // Here the getters are called with null, while the selection handler passes a row key;
            // the results fill the totals labels below the grid.
            TotalPointsLabel.Text = _viewModel.GetPoints(null).ToString();
            labelTotalWebAppClientsValue.Text = _viewModel.GetWebAppClients(null).ToString();
            PointsInUseValueLabel.Text = _viewModel.GetCurrentUsedPoints().ToString();
            labelConnectedWebAppClientsValue.Text = _viewModel.GetCurrentUsedWebClients().ToString();

            // The new table is assigned last, so all rows are replaced in one step after the
            // labels have been updated.
            _bindingSource.DataSource = table;
        }

        private string GetLicenseStatus(ILicenseComponentVss l)
        {
            // Expiry is checked before the app-version match, so an expired Calsavex Open license
            // reads Expired, not Inactive.
            if (!IsActive(l)) return StaticTexts.text_Licenses_Expired;

            else if (_viewModel.IsAnyCalsavexOpen(l) && !_viewModel.MatchToAppVersion(l)) return StaticTexts.text_Inactive;
            else
            {
                // Expiring soon means the end date falls on or before now plus
                // LicenseExpiredSoonAfterDays. For example, with a threshold of 14, a license
                // registered 100 days ago with a 110-day term ends in 10 days, so it reads
                // "Expiring soon". Licenses without a term or without a registration date skip
                // this check and read Valid.
                if (l.RegisteredDate.HasValue && l.ExpirationTime.HasValue)
                {
                    var d = l.RegisteredDate.Value;
                    var expireInDays = l.ExpirationTime.Value;
                    var dateEnd = d.AddDays(expireInDays);

                    if (dateEnd <= DateTime.Now.AddDays(Licensing.Core.LicensingManager.LicenseExpiredSoonAfterDays))
                    {
                        return "Expiring soon";
                    }
                }
                return StaticTexts.text_Licenses_Valid;
            }
        }

        /// <summary>
        /// The end date is the registration date plus ExpirationTime days. The null-forgiving
        /// operators require callers to check both HasValue flags first, as UpdateGUI and IsActive
        /// do.
        /// </summary>
        private DateTime ExpirationTime(ILicenseComponentBase l)
        {
            return l.RegisteredDate!.Value.AddDays(l.ExpirationTime!.Value);
        }

        /// <summary>
        /// A license without a term counts as active forever.
        /// </summary>
        private bool IsActive(ILicenseComponentVss l)
        {
            if (!l.ExpirationTime.HasValue) return true;
            // A term without a registration date cannot be checked, so it does not count as
            // active, as in LicensingManager, which grants such a license no points.
            if (!l.RegisteredDate.HasValue) return false;

            // The comparison is inclusive, so a license stays active up to the exact end moment,
            // e.g. registration date plus 30 days when the term is 30.
            return DateTime.Now <= ExpirationTime(l);
        }

        /// <summary>
        /// Subscribes every button and grid handler and creates fresh binders. Each binding passes
        /// an empty list of cancel handlers.
        /// </summary>
        private void Bind()
        {
            PrintToPdfButton.Click += PrintToPdfButton_Click;
            SynchronizeButton.Click += Synchronize;
            LicensesDataGrid.SelectionChanged += LicensesDataGrid_SelectionChanged;
            ActivateKeyButton.Click += ActivateKeyButton_Click;
            DeactivateKeyButton.Click += DeactivateKeyButton_Click;
            ActivateTrailButton.Click += ActivateTrailButton_Click;
            LoadOfflineResponseFileButton.Click += LoadOfflineResponse;
            CancelOfflineProcedureButton.Click += CancelOfflineProcedure;

            _visibilityBinder = new VisibilityBinder(_viewModel);
            _invertedVisibilityBinder = new InvertedVisibilityBinder(_viewModel);
            _enabledBinder = new EnabledBinder(_viewModel);

            // Activate key and Print to PDF are enabled by the same Registered flag; Deactivate
            // additionally needs a selected license that is not a trial.
            _enabledBinder.Bind(ActivateKeyButton, nameof(ViewModels.LicensesInfoViewModel.Registered), new List<CancelEventHandler>());
            _enabledBinder.Bind(DeactivateKeyButton, nameof(ViewModels.LicensesInfoViewModel.RegisteredAndSelectedIsNotTrial), new List<CancelEventHandler>());
            _enabledBinder.Bind(ActivateTrailButton, nameof(ViewModels.LicensesInfoViewModel.RegisteredAndNotActivatedTrial), new List<CancelEventHandler>());
            _enabledBinder.Bind(PrintToPdfButton, nameof(ViewModels.LicensesInfoViewModel.Registered), new List<CancelEventHandler>());

            // Each Calsavex Open value label and its summary label share one flag, so they appear and
            // hide together.
            _visibilityBinder.Bind(SpecificLicenseCalsavexOpenLabel, nameof(ViewModels.LicensesInfoViewModel.IsSelectedCalsavexOpen), new List<CancelEventHandler>());
            _visibilityBinder.Bind(LicenseCalsavexOpenSummaryLabel, nameof(ViewModels.LicensesInfoViewModel.IsSelectedCalsavexOpen), new List<CancelEventHandler>());

            _visibilityBinder.Bind(SpecificLicenseCalsavexOpenClientLabel, nameof(ViewModels.LicensesInfoViewModel.IsSelectedCalsavexOpenClient), new List<CancelEventHandler>());
            _visibilityBinder.Bind(LicenseCalsavexOpenClientSummaryLabel, nameof(ViewModels.LicensesInfoViewModel.IsSelectedCalsavexOpenClient), new List<CancelEventHandler>());

            _visibilityBinder.Bind(SpecificLicenseCalsavexOpenServerLabel, nameof(ViewModels.LicensesInfoViewModel.IsSelectedCalsavexOpenServer), new List<CancelEventHandler>());
            _visibilityBinder.Bind(LicenseCalsavexOpenServerSummaryLabel, nameof(ViewModels.LicensesInfoViewModel.IsSelectedCalsavexOpenServer), new List<CancelEventHandler>());

            // The red invalid-app-mode message appears only when the view model flags the selected
            // license as invalid for the current app mode.
            _visibilityBinder.Bind(InvalidAppModeMessage, nameof(ViewModels.LicensesInfoViewModel.IsInvalidAppModeForTheLicense), new List<CancelEventHandler>());

            _visibilityBinder.Bind(groupBoxPoints, nameof(ViewModels.LicensesInfoViewModel.IsLicenseSelected), new List<CancelEventHandler>());

            // While a response file is awaited, Load and Cancel are shown. The inverted binder
            // below hides Synchronize, Activate key, Deactivate key and Activate trial on the same
            // flag, so only one of the two button sets is visible.
            _visibilityBinder.Bind(CancelOfflineProcedureButton, nameof(ViewModels.LicensesInfoViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
            _visibilityBinder.Bind(LoadOfflineResponseFileButton, nameof(ViewModels.LicensesInfoViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());

            _invertedVisibilityBinder.Bind(SynchronizeButton, nameof(ViewModels.LicensesInfoViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
            _invertedVisibilityBinder.Bind(ActivateKeyButton, nameof(ViewModels.LicensesInfoViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
            _invertedVisibilityBinder.Bind(DeactivateKeyButton, nameof(ViewModels.LicensesInfoViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
            _invertedVisibilityBinder.Bind(ActivateTrailButton, nameof(ViewModels.LicensesInfoViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
        }

        /// <summary>
        /// Only awaits report generation; the view is not refreshed afterwards.
        /// </summary>
        private async void PrintToPdfButton_Click(object? sender, EventArgs e)
        {
            await _viewModel.GenerateReport();
        }

        /// <summary>
        /// Removing a handler that was never added has no effect, so this is safe to call before
        /// the first Bind, as UpdateGUI does on its first run.
        /// </summary>
        internal void Unbind()
        {
            PrintToPdfButton.Click -= PrintToPdfButton_Click;
            SynchronizeButton.Click -= Synchronize;
            LicensesDataGrid.SelectionChanged -= LicensesDataGrid_SelectionChanged;
            ActivateKeyButton.Click -= ActivateKeyButton_Click;
            DeactivateKeyButton.Click -= DeactivateKeyButton_Click;
            ActivateTrailButton.Click -= ActivateTrailButton_Click;
            LoadOfflineResponseFileButton.Click -= LoadOfflineResponse;
            CancelOfflineProcedureButton.Click -= CancelOfflineProcedure;

            _visibilityBinder?.ReleaseAll();
            _invertedVisibilityBinder?.ReleaseAll();
            _enabledBinder?.ReleaseAll();
        }

        /// <summary>
        /// The designer wires this to the Click event of the server summary label; the body is
        /// empty, so those clicks do nothing.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void LicensesDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void labelTotalWebAppClientsValue_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer hooks this to the control's Load event; setup happens in the constructor
        /// and in Init instead.
        /// </summary>
        private void LicensesInfoCtrl_Load(object sender, EventArgs e)
        {

        }

        private void labelContact_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the text from StaticTexts.text_linkLicenseBuy, which SetTranslations also puts in
        /// the link label, through the shell so the system's default handler opens it. An empty or
        /// null text does nothing, and a failure to start the process is reported in a message box
        /// with the exception message.
        /// </summary>
        private void linkUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string? url = StaticTexts.text_linkLicenseBuy;

            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                    {
                        FileName = url,
                        UseShellExecute = true
                    });
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Link error: " + ex.Message);
                }
            }
        }
    }
}
