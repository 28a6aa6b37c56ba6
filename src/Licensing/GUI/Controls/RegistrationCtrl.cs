using System.Windows.Forms;
using Licensing.GUI.Binders;
using Licensing.Shared.Enums;
using Licensing.ViewModels;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using System.ComponentModel;

namespace Licensing.GUI.Controls
{
    /// <summary>
    /// Registration tab: installer and licence user data, registration online or through offline
    /// request/response files. Once registered, the data can no longer be edited.
    /// </summary>
    public partial class RegistrationCtrl : UserControl
    {
        private RegistrationViewModel _viewModel;
        private ValidatorsFactory _validators;
        private TextBoxBinder _installerTextBinder;
        private TextBoxBinder _objectUserTextBinder;
        private TextBoxBinder _installerRepeatedEmailBinder;
        private TextBoxBinder _objectUserRepeatedEmailBinder;
        private ComboBoxBinder _installerComboBinder;
        private ComboBoxBinder _objectUserComboBinder;
        private InvertedEnabledBinder _invertedEnabledBinder;
        private EnabledBinder _enabledBinder;
        private VisibilityBinder _visibilityBinder;
        private InvertedVisibilityBinder _invertedVisibilityBinder;

        public RegistrationCtrl()
        {
            InitializeComponent();
            SetTranslations();
            _validators = new ValidatorsFactory(errorProvider);
        }

        private void SetTranslations()
        {
            InstallerGroupBox.Text = StaticTexts.text_Licenses_InstallerData;
            ObjectUserGroupBox.Text = StaticTexts.text_Licenses_LicenseUserData;
            InstallerCountryLabel.Text = ObjectUserCountryLabel.Text = StaticTexts.text_Licenses_Country;
            InstallerAddressLabel.Text = ObjectUserAddressLabel.Text = StaticTexts.text_Licenses_Address;
            InstallerCityLabel.Text = ObjectUserCityLabel.Text = StaticTexts.text_Licenses_City;
            InstallerZipCodeLabel.Text = ObjectUserZipCodeLabel.Text = StaticTexts.text_Licenses_PostalCode;
            InstallerCompanyNameLabel.Text = StaticTexts.text_Licenses_InstallationCompany;
            ObjectUserCompanyNameLabel.Text = StaticTexts.text_Licenses_CompanyObjectName;
            InstallerRegonLabel.Text = ObjectUserRegonLabel.Text = StaticTexts.text_Licenses_REGON;
            InstallerFullNameLabel.Text = ObjectUserFullNameLabel.Text = StaticTexts.text_Licenses_NameAndSurename;
            InstallerEmailLabel.Text = ObjectUserEmailLabel.Text = StaticTexts.text_Licenses_Email;
            InstallerRepeatedEmailLabel.Text = ObjectUserRepeatedEmailLabel.Text = StaticTexts.text_Licenses_ConfirmEmail;
            InstallerPhoneNumberLabel.Text = ObjectUserPhoneNumberLabel.Text = StaticTexts.text_Licenses_PhoneNumber;
            ObjectUserObjectTypeLabel.Text = StaticTexts.text_Licenses_ObjectType;
            TrialWarningLabel.Text = StaticTexts.text_Licenses_TrialWarning;
            RodoLink.Text = StaticTexts.text_Licenses_RODO;
            RegisterButton.Text = StaticTexts.text_Licenses_Register;
            SynchronizeButton.Text = StaticTexts.text_Licenses_Synchronize;
            PrintToPdfButton.Text = StaticTexts.text_Licenses_PrintToPdf;
            LoadOfflineResponseFileButton.Text = StaticTexts.text_Licenses_LoadOfflineFile;
            CancelOfflineProcedureButton.Text = StaticTexts.text_Licenses_CancelOfflineProcedure;
        }

        internal void Init(RegistrationViewModel registrationViewModel)
        {
            _viewModel = registrationViewModel;

            // The items are the enum values named by the view model, so the combo boxes show the
            // names and bind to the enum properties of the data.
            InstallerCountryComboBox.Items.AddRange(_viewModel.GetCountries.Select(n => Enum.Parse(typeof(Country), n)).ToArray());
            ObjectUserCountryComboBox.Items.AddRange(_viewModel.GetCountries.Select(n => Enum.Parse(typeof(Country), n)).ToArray());
            ObjectUserObjectTypeComboBox.Items.AddRange(_viewModel.GetObjectsTypes.Select(n => Enum.Parse(typeof(ObjectType), n)).ToArray());

            InstallerCountryComboBox.SelectedIndexChanged += InstallerCountryChanged;
            ObjectUserCountryComboBox.SelectedIndexChanged += ObjectUserCountryChanged;
            ObjectUserObjectTypeComboBox.SelectedIndexChanged += ComboBoxChanged;
            RegisterButton.Click += RegisterButton_Click;
            SynchronizeButton.Click += SynchronizeButton_Click;
            PrintToPdfButton.Click += PrintToPdfButton_Click;
            LoadOfflineResponseFileButton.Click += LoadOfflineResponse;
            CancelOfflineProcedureButton.Click += CancelOfflineProcedure;
            RodoLink.LinkClicked += RodoLink_LinkClicked;
            _viewModel.PropertyChanged += _viewModel_PropertyChanged;

            BindControls();
        }

        private void _viewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A synchronisation replaces the licensing info, so the data fields are bound again to
            // the new installer and user data.
            if (e.PropertyName != nameof(RegistrationViewModel.Licenses))
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(BindData));
                return;
            }
            BindData();
        }

        private void BindControls()
        {
            BindData();

            _invertedEnabledBinder = new InvertedEnabledBinder(_viewModel);
            _enabledBinder = new EnabledBinder(_viewModel);
            _visibilityBinder = new VisibilityBinder(_viewModel);
            _invertedVisibilityBinder = new InvertedVisibilityBinder(_viewModel);

            // After registration the data can't be edited and registering again is not offered.
            _invertedEnabledBinder.Bind(InstallerGroupBox, nameof(RegistrationViewModel.Registered), new List<CancelEventHandler>());
            _invertedEnabledBinder.Bind(ObjectUserGroupBox, nameof(RegistrationViewModel.Registered), new List<CancelEventHandler>());
            _invertedEnabledBinder.Bind(RegisterButton, nameof(RegistrationViewModel.Registered), new List<CancelEventHandler>());
            _enabledBinder.Bind(PrintToPdfButton, nameof(RegistrationViewModel.Registered), new List<CancelEventHandler>());

            // While a response file is awaited only the offline load and cancel buttons are shown.
            _visibilityBinder.Bind(LoadOfflineResponseFileButton, nameof(RegistrationViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
            _visibilityBinder.Bind(CancelOfflineProcedureButton, nameof(RegistrationViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
            _invertedVisibilityBinder.Bind(SynchronizeButton, nameof(RegistrationViewModel.IsWaitingForResponseFile), new List<CancelEventHandler>());
        }

        /// <summary>
        /// Binds the fields to the installer and user data of the current licensing info; the
        /// confirmation e-mails are bound to their own holders, so they never reach the data.
        /// </summary>
        private void BindData()
        {
            ReleaseData();

            var installer = _viewModel.Licenses.InstallerData;
            var objectUser = _viewModel.Licenses.ObjectUserData;
            _installerTextBinder = new TextBoxBinder(installer);
            _objectUserTextBinder = new TextBoxBinder(objectUser);
            _installerRepeatedEmailBinder = new TextBoxBinder(new RepeatedEmail { Email = installer.Email });
            _objectUserRepeatedEmailBinder = new TextBoxBinder(new RepeatedEmail { Email = objectUser.Email });
            _installerComboBinder = new ComboBoxBinder(installer);
            _objectUserComboBinder = new ComboBoxBinder(objectUser);

            BindFields(_installerTextBinder, _installerRepeatedEmailBinder, InstallerAddressTextBox, InstallerCityTextBox, InstallerZipCodeTextBox,
                InstallerCompanyNameTextBox, InstallerNipTextBox, InstallerRegonTextBox, InstallerFullNameTextBox, InstallerEmailTextBox,
                InstallerRepeatedEmailTextBox, InstallerPhoneNumberTextBox);
            BindFields(_objectUserTextBinder, _objectUserRepeatedEmailBinder, ObjectUserAddressTextBox, ObjectUserCityTextBox, ObjectUserZipCodeTextBox,
                ObjectUserCompanyNameTextBox, ObjectUserNipTextBox, ObjectUserRegonTextBox, ObjectUserFullNameTextBox, ObjectUserEmailTextBox,
                ObjectUserRepeatedEmailTextBox, ObjectUserPhoneNumberTextBox);

            _installerComboBinder.Bind(InstallerCountryComboBox, "Country", new List<CancelEventHandler>());
            _objectUserComboBinder.Bind(ObjectUserCountryComboBox, "Country", new List<CancelEventHandler>());
            _objectUserComboBinder.Bind(ObjectUserObjectTypeComboBox, "ObjectType", new List<CancelEventHandler>());

            InstallerCountryChanged(null, EventArgs.Empty);
            ObjectUserCountryChanged(null, EventArgs.Empty);
        }

        private void BindFields(TextBoxBinder binder, TextBoxBinder repeatedEmailBinder, TextBox address, TextBox city, TextBox zipCode, TextBox companyName,
            TextBox nip, TextBox regon, TextBox fullName, TextBox email, TextBox repeatedEmail, TextBox phoneNumber)
        {
            binder.Bind(address, "Address", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
            binder.Bind(city, "City", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
            binder.Bind(zipCode, "ZipCode", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
            binder.Bind(companyName, "CompanyName", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
            binder.Bind(nip, "Nip", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
            binder.Bind(regon, "Regon", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
            binder.Bind(fullName, "FullName", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
            binder.Bind(email, "Email", new List<CancelEventHandler> { _validators.EmptyBoxValidator, _validators.EmailValidator });
            repeatedEmailBinder.Bind(repeatedEmail, nameof(RepeatedEmail.Email), new List<CancelEventHandler> { (s, e) => _validators.EqualityValidator(s, e, email) });
            binder.Bind(phoneNumber, "PhoneNumber", new List<CancelEventHandler> { _validators.EmptyBoxValidator });
        }

        private void InstallerCountryChanged(object? sender, EventArgs e)
        {
            ComboBoxChanged(sender, e);
            ShowTaxFields(InstallerCountryComboBox, InstallerNipLabel, InstallerRegonLabel, InstallerRegonTextBox);
        }

        private void ObjectUserCountryChanged(object? sender, EventArgs e)
        {
            ComboBoxChanged(sender, e);
            ShowTaxFields(ObjectUserCountryComboBox, ObjectUserNipLabel, ObjectUserRegonLabel, ObjectUserRegonTextBox);
        }

        /// <summary>
        /// ComboBox has no SelectedItemChanged event, so a choice is written to the data here.
        /// </summary>
        private void ComboBoxChanged(object? sender, EventArgs e)
            => (sender as ComboBox)?.DataBindings["SelectedItem"]?.WriteValue();

        /// <summary>
        /// Poland has NIP and REGON; any other country has a tax registration number only, so the
        /// hidden REGON box is not validated.
        /// </summary>
        private void ShowTaxFields(ComboBox country, Label nipLabel, Label regonLabel, TextBox regon)
        {
            bool polish = country.SelectedItem is Country c && c == Country.Poland;
            nipLabel.Text = polish ? StaticTexts.text_Licenses_NIP : StaticTexts.text_Licenses_TaxRegistrationNumber;
            regonLabel.Visible = polish;
            regon.Visible = polish;
        }

        private async void RegisterButton_Click(object? sender, EventArgs e)
        {
            if (!ValidateChildren())
            {
                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_validationError);
                return;
            }
            await _viewModel.Register();
        }

        private async void SynchronizeButton_Click(object? sender, EventArgs e)
        {
            await _viewModel.GetLicensingInfo();
        }

        private void PrintToPdfButton_Click(object? sender, EventArgs e)
        {
            _viewModel.GenerateReport();
        }

        private void LoadOfflineResponse(object? sender, EventArgs e)
        {
            if (!_viewModel.LoadOfflineFileResponse())
                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error);
        }

        private void CancelOfflineProcedure(object? sender, EventArgs e)
        {
            _viewModel.CancelOfflineFileProcedure();
        }

        private async void RodoLink_LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                await _viewModel.ShowRodo();
            }
            catch (Exception ex)
            {
                NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_Licenses_error + ": " + ex.Message);
            }
        }

        private void ReleaseData()
        {
            _installerTextBinder?.ReleaseAll();
            _objectUserTextBinder?.ReleaseAll();
            _installerRepeatedEmailBinder?.ReleaseAll();
            _objectUserRepeatedEmailBinder?.ReleaseAll();
            _installerComboBinder?.ReleaseAll();
            _objectUserComboBinder?.ReleaseAll();
        }

        internal void UnbindControls()
        {
            InstallerCountryComboBox.SelectedIndexChanged -= InstallerCountryChanged;
            ObjectUserCountryComboBox.SelectedIndexChanged -= ObjectUserCountryChanged;
            ObjectUserObjectTypeComboBox.SelectedIndexChanged -= ComboBoxChanged;
            RegisterButton.Click -= RegisterButton_Click;
            SynchronizeButton.Click -= SynchronizeButton_Click;
            PrintToPdfButton.Click -= PrintToPdfButton_Click;
            LoadOfflineResponseFileButton.Click -= LoadOfflineResponse;
            CancelOfflineProcedureButton.Click -= CancelOfflineProcedure;
            RodoLink.LinkClicked -= RodoLink_LinkClicked;
            if (_viewModel != null)
                _viewModel.PropertyChanged -= _viewModel_PropertyChanged;

            ReleaseData();
            _invertedEnabledBinder?.ReleaseAll();
            _enabledBinder?.ReleaseAll();
            _visibilityBinder?.ReleaseAll();
            _invertedVisibilityBinder?.ReleaseAll();
        }
    }
}
