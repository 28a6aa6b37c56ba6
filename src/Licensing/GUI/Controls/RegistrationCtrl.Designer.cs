namespace Licensing.GUI.Controls
{
    partial class RegistrationCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            InstallerGroupBox = new System.Windows.Forms.GroupBox();
            InstallerCountryLabel = new System.Windows.Forms.Label();
            InstallerCountryComboBox = new System.Windows.Forms.ComboBox();
            InstallerAddressLabel = new System.Windows.Forms.Label();
            InstallerAddressTextBox = new System.Windows.Forms.TextBox();
            InstallerCityLabel = new System.Windows.Forms.Label();
            InstallerCityTextBox = new System.Windows.Forms.TextBox();
            InstallerZipCodeLabel = new System.Windows.Forms.Label();
            InstallerZipCodeTextBox = new System.Windows.Forms.TextBox();
            InstallerCompanyNameLabel = new System.Windows.Forms.Label();
            InstallerCompanyNameTextBox = new System.Windows.Forms.TextBox();
            InstallerNipLabel = new System.Windows.Forms.Label();
            InstallerNipTextBox = new System.Windows.Forms.TextBox();
            InstallerRegonLabel = new System.Windows.Forms.Label();
            InstallerRegonTextBox = new System.Windows.Forms.TextBox();
            InstallerFullNameLabel = new System.Windows.Forms.Label();
            InstallerFullNameTextBox = new System.Windows.Forms.TextBox();
            InstallerEmailLabel = new System.Windows.Forms.Label();
            InstallerEmailTextBox = new System.Windows.Forms.TextBox();
            InstallerRepeatedEmailLabel = new System.Windows.Forms.Label();
            InstallerRepeatedEmailTextBox = new System.Windows.Forms.TextBox();
            InstallerPhoneNumberLabel = new System.Windows.Forms.Label();
            InstallerPhoneNumberTextBox = new System.Windows.Forms.TextBox();
            ObjectUserGroupBox = new System.Windows.Forms.GroupBox();
            ObjectUserCountryLabel = new System.Windows.Forms.Label();
            ObjectUserCountryComboBox = new System.Windows.Forms.ComboBox();
            ObjectUserAddressLabel = new System.Windows.Forms.Label();
            ObjectUserAddressTextBox = new System.Windows.Forms.TextBox();
            ObjectUserCityLabel = new System.Windows.Forms.Label();
            ObjectUserCityTextBox = new System.Windows.Forms.TextBox();
            ObjectUserZipCodeLabel = new System.Windows.Forms.Label();
            ObjectUserZipCodeTextBox = new System.Windows.Forms.TextBox();
            ObjectUserCompanyNameLabel = new System.Windows.Forms.Label();
            ObjectUserCompanyNameTextBox = new System.Windows.Forms.TextBox();
            ObjectUserNipLabel = new System.Windows.Forms.Label();
            ObjectUserNipTextBox = new System.Windows.Forms.TextBox();
            ObjectUserRegonLabel = new System.Windows.Forms.Label();
            ObjectUserRegonTextBox = new System.Windows.Forms.TextBox();
            ObjectUserFullNameLabel = new System.Windows.Forms.Label();
            ObjectUserFullNameTextBox = new System.Windows.Forms.TextBox();
            ObjectUserEmailLabel = new System.Windows.Forms.Label();
            ObjectUserEmailTextBox = new System.Windows.Forms.TextBox();
            ObjectUserRepeatedEmailLabel = new System.Windows.Forms.Label();
            ObjectUserRepeatedEmailTextBox = new System.Windows.Forms.TextBox();
            ObjectUserPhoneNumberLabel = new System.Windows.Forms.Label();
            ObjectUserPhoneNumberTextBox = new System.Windows.Forms.TextBox();
            ObjectUserObjectTypeLabel = new System.Windows.Forms.Label();
            ObjectUserObjectTypeComboBox = new System.Windows.Forms.ComboBox();
            RegisterButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            SynchronizeButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            PrintToPdfButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            LoadOfflineResponseFileButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            CancelOfflineProcedureButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            TrialWarningLabel = new System.Windows.Forms.Label();
            RodoLink = new System.Windows.Forms.LinkLabel();
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            InstallerGroupBox.SuspendLayout();
            ObjectUserGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // InstallerCountryLabel
            // 
            InstallerCountryLabel.AutoSize = true;
            InstallerCountryLabel.Location = new System.Drawing.Point(15, 33);
            InstallerCountryLabel.Name = "InstallerCountryLabel";
            InstallerCountryLabel.Size = new System.Drawing.Size(180, 20);
            InstallerCountryLabel.Text = "Country";
            // 
            // InstallerCountryComboBox
            // 
            InstallerCountryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            InstallerCountryComboBox.Location = new System.Drawing.Point(200, 30);
            InstallerCountryComboBox.Name = "InstallerCountryComboBox";
            InstallerCountryComboBox.Size = new System.Drawing.Size(270, 27);
            InstallerCountryComboBox.TabIndex = 0;
            // 
            // InstallerAddressLabel
            // 
            InstallerAddressLabel.AutoSize = true;
            InstallerAddressLabel.Location = new System.Drawing.Point(15, 68);
            InstallerAddressLabel.Name = "InstallerAddressLabel";
            InstallerAddressLabel.Size = new System.Drawing.Size(180, 20);
            InstallerAddressLabel.Text = "Address";
            // 
            // InstallerAddressTextBox
            // 
            InstallerAddressTextBox.Location = new System.Drawing.Point(200, 65);
            InstallerAddressTextBox.Name = "InstallerAddressTextBox";
            InstallerAddressTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerAddressTextBox.TabIndex = 1;
            // 
            // InstallerCityLabel
            // 
            InstallerCityLabel.AutoSize = true;
            InstallerCityLabel.Location = new System.Drawing.Point(15, 103);
            InstallerCityLabel.Name = "InstallerCityLabel";
            InstallerCityLabel.Size = new System.Drawing.Size(180, 20);
            InstallerCityLabel.Text = "City";
            // 
            // InstallerCityTextBox
            // 
            InstallerCityTextBox.Location = new System.Drawing.Point(200, 100);
            InstallerCityTextBox.Name = "InstallerCityTextBox";
            InstallerCityTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerCityTextBox.TabIndex = 2;
            // 
            // InstallerZipCodeLabel
            // 
            InstallerZipCodeLabel.AutoSize = true;
            InstallerZipCodeLabel.Location = new System.Drawing.Point(15, 138);
            InstallerZipCodeLabel.Name = "InstallerZipCodeLabel";
            InstallerZipCodeLabel.Size = new System.Drawing.Size(180, 20);
            InstallerZipCodeLabel.Text = "Postal code";
            // 
            // InstallerZipCodeTextBox
            // 
            InstallerZipCodeTextBox.Location = new System.Drawing.Point(200, 135);
            InstallerZipCodeTextBox.Name = "InstallerZipCodeTextBox";
            InstallerZipCodeTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerZipCodeTextBox.TabIndex = 3;
            // 
            // InstallerCompanyNameLabel
            // 
            InstallerCompanyNameLabel.AutoSize = true;
            InstallerCompanyNameLabel.Location = new System.Drawing.Point(15, 173);
            InstallerCompanyNameLabel.Name = "InstallerCompanyNameLabel";
            InstallerCompanyNameLabel.Size = new System.Drawing.Size(180, 20);
            InstallerCompanyNameLabel.Text = "Installation company";
            // 
            // InstallerCompanyNameTextBox
            // 
            InstallerCompanyNameTextBox.Location = new System.Drawing.Point(200, 170);
            InstallerCompanyNameTextBox.Name = "InstallerCompanyNameTextBox";
            InstallerCompanyNameTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerCompanyNameTextBox.TabIndex = 4;
            // 
            // InstallerNipLabel
            // 
            InstallerNipLabel.AutoSize = true;
            InstallerNipLabel.Location = new System.Drawing.Point(15, 208);
            InstallerNipLabel.Name = "InstallerNipLabel";
            InstallerNipLabel.Size = new System.Drawing.Size(180, 20);
            InstallerNipLabel.Text = "NIP";
            // 
            // InstallerNipTextBox
            // 
            InstallerNipTextBox.Location = new System.Drawing.Point(200, 205);
            InstallerNipTextBox.Name = "InstallerNipTextBox";
            InstallerNipTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerNipTextBox.TabIndex = 5;
            // 
            // InstallerRegonLabel
            // 
            InstallerRegonLabel.AutoSize = true;
            InstallerRegonLabel.Location = new System.Drawing.Point(15, 243);
            InstallerRegonLabel.Name = "InstallerRegonLabel";
            InstallerRegonLabel.Size = new System.Drawing.Size(180, 20);
            InstallerRegonLabel.Text = "REGON";
            // 
            // InstallerRegonTextBox
            // 
            InstallerRegonTextBox.Location = new System.Drawing.Point(200, 240);
            InstallerRegonTextBox.Name = "InstallerRegonTextBox";
            InstallerRegonTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerRegonTextBox.TabIndex = 6;
            // 
            // InstallerFullNameLabel
            // 
            InstallerFullNameLabel.AutoSize = true;
            InstallerFullNameLabel.Location = new System.Drawing.Point(15, 278);
            InstallerFullNameLabel.Name = "InstallerFullNameLabel";
            InstallerFullNameLabel.Size = new System.Drawing.Size(180, 20);
            InstallerFullNameLabel.Text = "Name and Surename";
            // 
            // InstallerFullNameTextBox
            // 
            InstallerFullNameTextBox.Location = new System.Drawing.Point(200, 275);
            InstallerFullNameTextBox.Name = "InstallerFullNameTextBox";
            InstallerFullNameTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerFullNameTextBox.TabIndex = 7;
            // 
            // InstallerEmailLabel
            // 
            InstallerEmailLabel.AutoSize = true;
            InstallerEmailLabel.Location = new System.Drawing.Point(15, 313);
            InstallerEmailLabel.Name = "InstallerEmailLabel";
            InstallerEmailLabel.Size = new System.Drawing.Size(180, 20);
            InstallerEmailLabel.Text = "E-mail";
            // 
            // InstallerEmailTextBox
            // 
            InstallerEmailTextBox.Location = new System.Drawing.Point(200, 310);
            InstallerEmailTextBox.Name = "InstallerEmailTextBox";
            InstallerEmailTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerEmailTextBox.TabIndex = 8;
            // 
            // InstallerRepeatedEmailLabel
            // 
            InstallerRepeatedEmailLabel.AutoSize = true;
            InstallerRepeatedEmailLabel.Location = new System.Drawing.Point(15, 348);
            InstallerRepeatedEmailLabel.Name = "InstallerRepeatedEmailLabel";
            InstallerRepeatedEmailLabel.Size = new System.Drawing.Size(180, 20);
            InstallerRepeatedEmailLabel.Text = "Confirm E-mail";
            // 
            // InstallerRepeatedEmailTextBox
            // 
            InstallerRepeatedEmailTextBox.Location = new System.Drawing.Point(200, 345);
            InstallerRepeatedEmailTextBox.Name = "InstallerRepeatedEmailTextBox";
            InstallerRepeatedEmailTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerRepeatedEmailTextBox.TabIndex = 9;
            // 
            // InstallerPhoneNumberLabel
            // 
            InstallerPhoneNumberLabel.AutoSize = true;
            InstallerPhoneNumberLabel.Location = new System.Drawing.Point(15, 383);
            InstallerPhoneNumberLabel.Name = "InstallerPhoneNumberLabel";
            InstallerPhoneNumberLabel.Size = new System.Drawing.Size(180, 20);
            InstallerPhoneNumberLabel.Text = "Phone Number";
            // 
            // InstallerPhoneNumberTextBox
            // 
            InstallerPhoneNumberTextBox.Location = new System.Drawing.Point(200, 380);
            InstallerPhoneNumberTextBox.Name = "InstallerPhoneNumberTextBox";
            InstallerPhoneNumberTextBox.Size = new System.Drawing.Size(270, 27);
            InstallerPhoneNumberTextBox.TabIndex = 10;
            // 
            // InstallerGroupBox
            // 
            InstallerGroupBox.Controls.Add(InstallerCountryLabel);
            InstallerGroupBox.Controls.Add(InstallerCountryComboBox);
            InstallerGroupBox.Controls.Add(InstallerAddressLabel);
            InstallerGroupBox.Controls.Add(InstallerAddressTextBox);
            InstallerGroupBox.Controls.Add(InstallerCityLabel);
            InstallerGroupBox.Controls.Add(InstallerCityTextBox);
            InstallerGroupBox.Controls.Add(InstallerZipCodeLabel);
            InstallerGroupBox.Controls.Add(InstallerZipCodeTextBox);
            InstallerGroupBox.Controls.Add(InstallerCompanyNameLabel);
            InstallerGroupBox.Controls.Add(InstallerCompanyNameTextBox);
            InstallerGroupBox.Controls.Add(InstallerNipLabel);
            InstallerGroupBox.Controls.Add(InstallerNipTextBox);
            InstallerGroupBox.Controls.Add(InstallerRegonLabel);
            InstallerGroupBox.Controls.Add(InstallerRegonTextBox);
            InstallerGroupBox.Controls.Add(InstallerFullNameLabel);
            InstallerGroupBox.Controls.Add(InstallerFullNameTextBox);
            InstallerGroupBox.Controls.Add(InstallerEmailLabel);
            InstallerGroupBox.Controls.Add(InstallerEmailTextBox);
            InstallerGroupBox.Controls.Add(InstallerRepeatedEmailLabel);
            InstallerGroupBox.Controls.Add(InstallerRepeatedEmailTextBox);
            InstallerGroupBox.Controls.Add(InstallerPhoneNumberLabel);
            InstallerGroupBox.Controls.Add(InstallerPhoneNumberTextBox);
            InstallerGroupBox.ForeColor = System.Drawing.Color.Gainsboro;
            InstallerGroupBox.Location = new System.Drawing.Point(15, 15);
            InstallerGroupBox.Name = "InstallerGroupBox";
            InstallerGroupBox.Size = new System.Drawing.Size(490, 415);
            InstallerGroupBox.TabStop = false;
            InstallerGroupBox.Text = "Installer data";
            // 
            // ObjectUserCountryLabel
            // 
            ObjectUserCountryLabel.AutoSize = true;
            ObjectUserCountryLabel.Location = new System.Drawing.Point(15, 33);
            ObjectUserCountryLabel.Name = "ObjectUserCountryLabel";
            ObjectUserCountryLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserCountryLabel.Text = "Country";
            // 
            // ObjectUserCountryComboBox
            // 
            ObjectUserCountryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ObjectUserCountryComboBox.Location = new System.Drawing.Point(200, 30);
            ObjectUserCountryComboBox.Name = "ObjectUserCountryComboBox";
            ObjectUserCountryComboBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserCountryComboBox.TabIndex = 0;
            // 
            // ObjectUserAddressLabel
            // 
            ObjectUserAddressLabel.AutoSize = true;
            ObjectUserAddressLabel.Location = new System.Drawing.Point(15, 68);
            ObjectUserAddressLabel.Name = "ObjectUserAddressLabel";
            ObjectUserAddressLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserAddressLabel.Text = "Address";
            // 
            // ObjectUserAddressTextBox
            // 
            ObjectUserAddressTextBox.Location = new System.Drawing.Point(200, 65);
            ObjectUserAddressTextBox.Name = "ObjectUserAddressTextBox";
            ObjectUserAddressTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserAddressTextBox.TabIndex = 1;
            // 
            // ObjectUserCityLabel
            // 
            ObjectUserCityLabel.AutoSize = true;
            ObjectUserCityLabel.Location = new System.Drawing.Point(15, 103);
            ObjectUserCityLabel.Name = "ObjectUserCityLabel";
            ObjectUserCityLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserCityLabel.Text = "City";
            // 
            // ObjectUserCityTextBox
            // 
            ObjectUserCityTextBox.Location = new System.Drawing.Point(200, 100);
            ObjectUserCityTextBox.Name = "ObjectUserCityTextBox";
            ObjectUserCityTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserCityTextBox.TabIndex = 2;
            // 
            // ObjectUserZipCodeLabel
            // 
            ObjectUserZipCodeLabel.AutoSize = true;
            ObjectUserZipCodeLabel.Location = new System.Drawing.Point(15, 138);
            ObjectUserZipCodeLabel.Name = "ObjectUserZipCodeLabel";
            ObjectUserZipCodeLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserZipCodeLabel.Text = "Postal code";
            // 
            // ObjectUserZipCodeTextBox
            // 
            ObjectUserZipCodeTextBox.Location = new System.Drawing.Point(200, 135);
            ObjectUserZipCodeTextBox.Name = "ObjectUserZipCodeTextBox";
            ObjectUserZipCodeTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserZipCodeTextBox.TabIndex = 3;
            // 
            // ObjectUserCompanyNameLabel
            // 
            ObjectUserCompanyNameLabel.AutoSize = true;
            ObjectUserCompanyNameLabel.Location = new System.Drawing.Point(15, 173);
            ObjectUserCompanyNameLabel.Name = "ObjectUserCompanyNameLabel";
            ObjectUserCompanyNameLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserCompanyNameLabel.Text = "Company/Object name";
            // 
            // ObjectUserCompanyNameTextBox
            // 
            ObjectUserCompanyNameTextBox.Location = new System.Drawing.Point(200, 170);
            ObjectUserCompanyNameTextBox.Name = "ObjectUserCompanyNameTextBox";
            ObjectUserCompanyNameTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserCompanyNameTextBox.TabIndex = 4;
            // 
            // ObjectUserNipLabel
            // 
            ObjectUserNipLabel.AutoSize = true;
            ObjectUserNipLabel.Location = new System.Drawing.Point(15, 208);
            ObjectUserNipLabel.Name = "ObjectUserNipLabel";
            ObjectUserNipLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserNipLabel.Text = "NIP";
            // 
            // ObjectUserNipTextBox
            // 
            ObjectUserNipTextBox.Location = new System.Drawing.Point(200, 205);
            ObjectUserNipTextBox.Name = "ObjectUserNipTextBox";
            ObjectUserNipTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserNipTextBox.TabIndex = 5;
            // 
            // ObjectUserRegonLabel
            // 
            ObjectUserRegonLabel.AutoSize = true;
            ObjectUserRegonLabel.Location = new System.Drawing.Point(15, 243);
            ObjectUserRegonLabel.Name = "ObjectUserRegonLabel";
            ObjectUserRegonLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserRegonLabel.Text = "REGON";
            // 
            // ObjectUserRegonTextBox
            // 
            ObjectUserRegonTextBox.Location = new System.Drawing.Point(200, 240);
            ObjectUserRegonTextBox.Name = "ObjectUserRegonTextBox";
            ObjectUserRegonTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserRegonTextBox.TabIndex = 6;
            // 
            // ObjectUserFullNameLabel
            // 
            ObjectUserFullNameLabel.AutoSize = true;
            ObjectUserFullNameLabel.Location = new System.Drawing.Point(15, 278);
            ObjectUserFullNameLabel.Name = "ObjectUserFullNameLabel";
            ObjectUserFullNameLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserFullNameLabel.Text = "Name and Surename";
            // 
            // ObjectUserFullNameTextBox
            // 
            ObjectUserFullNameTextBox.Location = new System.Drawing.Point(200, 275);
            ObjectUserFullNameTextBox.Name = "ObjectUserFullNameTextBox";
            ObjectUserFullNameTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserFullNameTextBox.TabIndex = 7;
            // 
            // ObjectUserEmailLabel
            // 
            ObjectUserEmailLabel.AutoSize = true;
            ObjectUserEmailLabel.Location = new System.Drawing.Point(15, 313);
            ObjectUserEmailLabel.Name = "ObjectUserEmailLabel";
            ObjectUserEmailLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserEmailLabel.Text = "E-mail";
            // 
            // ObjectUserEmailTextBox
            // 
            ObjectUserEmailTextBox.Location = new System.Drawing.Point(200, 310);
            ObjectUserEmailTextBox.Name = "ObjectUserEmailTextBox";
            ObjectUserEmailTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserEmailTextBox.TabIndex = 8;
            // 
            // ObjectUserRepeatedEmailLabel
            // 
            ObjectUserRepeatedEmailLabel.AutoSize = true;
            ObjectUserRepeatedEmailLabel.Location = new System.Drawing.Point(15, 348);
            ObjectUserRepeatedEmailLabel.Name = "ObjectUserRepeatedEmailLabel";
            ObjectUserRepeatedEmailLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserRepeatedEmailLabel.Text = "Confirm E-mail";
            // 
            // ObjectUserRepeatedEmailTextBox
            // 
            ObjectUserRepeatedEmailTextBox.Location = new System.Drawing.Point(200, 345);
            ObjectUserRepeatedEmailTextBox.Name = "ObjectUserRepeatedEmailTextBox";
            ObjectUserRepeatedEmailTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserRepeatedEmailTextBox.TabIndex = 9;
            // 
            // ObjectUserPhoneNumberLabel
            // 
            ObjectUserPhoneNumberLabel.AutoSize = true;
            ObjectUserPhoneNumberLabel.Location = new System.Drawing.Point(15, 383);
            ObjectUserPhoneNumberLabel.Name = "ObjectUserPhoneNumberLabel";
            ObjectUserPhoneNumberLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserPhoneNumberLabel.Text = "Phone Number";
            // 
            // ObjectUserPhoneNumberTextBox
            // 
            ObjectUserPhoneNumberTextBox.Location = new System.Drawing.Point(200, 380);
            ObjectUserPhoneNumberTextBox.Name = "ObjectUserPhoneNumberTextBox";
            ObjectUserPhoneNumberTextBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserPhoneNumberTextBox.TabIndex = 10;
            // 
            // ObjectUserObjectTypeLabel
            // 
            ObjectUserObjectTypeLabel.AutoSize = true;
            ObjectUserObjectTypeLabel.Location = new System.Drawing.Point(15, 418);
            ObjectUserObjectTypeLabel.Name = "ObjectUserObjectTypeLabel";
            ObjectUserObjectTypeLabel.Size = new System.Drawing.Size(180, 20);
            ObjectUserObjectTypeLabel.Text = "Object Type";
            // 
            // ObjectUserObjectTypeComboBox
            // 
            ObjectUserObjectTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ObjectUserObjectTypeComboBox.Location = new System.Drawing.Point(200, 415);
            ObjectUserObjectTypeComboBox.Name = "ObjectUserObjectTypeComboBox";
            ObjectUserObjectTypeComboBox.Size = new System.Drawing.Size(270, 27);
            ObjectUserObjectTypeComboBox.TabIndex = 11;
            // 
            // ObjectUserGroupBox
            // 
            ObjectUserGroupBox.Controls.Add(ObjectUserCountryLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserCountryComboBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserAddressLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserAddressTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserCityLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserCityTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserZipCodeLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserZipCodeTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserCompanyNameLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserCompanyNameTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserNipLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserNipTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserRegonLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserRegonTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserFullNameLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserFullNameTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserEmailLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserEmailTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserRepeatedEmailLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserRepeatedEmailTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserPhoneNumberLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserPhoneNumberTextBox);
            ObjectUserGroupBox.Controls.Add(ObjectUserObjectTypeLabel);
            ObjectUserGroupBox.Controls.Add(ObjectUserObjectTypeComboBox);
            ObjectUserGroupBox.ForeColor = System.Drawing.Color.Gainsboro;
            ObjectUserGroupBox.Location = new System.Drawing.Point(530, 15);
            ObjectUserGroupBox.Name = "ObjectUserGroupBox";
            ObjectUserGroupBox.Size = new System.Drawing.Size(490, 450);
            ObjectUserGroupBox.TabStop = false;
            ObjectUserGroupBox.Text = "License user data";
            // 
            // RegisterButton
            // 
            RegisterButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            RegisterButton.HideText = false;
            RegisterButton.Location = new System.Drawing.Point(15, 600);
            RegisterButton.Name = "RegisterButton";
            RegisterButton.Size = new System.Drawing.Size(206, 22);
            RegisterButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            RegisterButton.Text = "Register";
            // 
            // SynchronizeButton
            // 
            SynchronizeButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            SynchronizeButton.HideText = false;
            SynchronizeButton.Location = new System.Drawing.Point(231, 600);
            SynchronizeButton.Name = "SynchronizeButton";
            SynchronizeButton.Size = new System.Drawing.Size(206, 22);
            SynchronizeButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            SynchronizeButton.Text = "Synchronize";
            // 
            // PrintToPdfButton
            // 
            PrintToPdfButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            PrintToPdfButton.HideText = false;
            PrintToPdfButton.Location = new System.Drawing.Point(447, 600);
            PrintToPdfButton.Name = "PrintToPdfButton";
            PrintToPdfButton.Size = new System.Drawing.Size(206, 22);
            PrintToPdfButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            PrintToPdfButton.Text = "Print to PDF";
            // 
            // LoadOfflineResponseFileButton
            // 
            LoadOfflineResponseFileButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            LoadOfflineResponseFileButton.HideText = false;
            LoadOfflineResponseFileButton.Location = new System.Drawing.Point(15, 630);
            LoadOfflineResponseFileButton.Name = "LoadOfflineResponseFileButton";
            LoadOfflineResponseFileButton.Size = new System.Drawing.Size(206, 22);
            LoadOfflineResponseFileButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            LoadOfflineResponseFileButton.Text = "Load offline file response";
            // 
            // CancelOfflineProcedureButton
            // 
            CancelOfflineProcedureButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            CancelOfflineProcedureButton.HideText = false;
            CancelOfflineProcedureButton.Location = new System.Drawing.Point(231, 630);
            CancelOfflineProcedureButton.Name = "CancelOfflineProcedureButton";
            CancelOfflineProcedureButton.Size = new System.Drawing.Size(206, 22);
            CancelOfflineProcedureButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            CancelOfflineProcedureButton.Text = "Cancel offline procedure";
            // 
            // TrialWarningLabel
            // 
            TrialWarningLabel.ForeColor = System.Drawing.Color.Gainsboro;
            TrialWarningLabel.Location = new System.Drawing.Point(15, 480);
            TrialWarningLabel.Name = "TrialWarningLabel";
            TrialWarningLabel.Size = new System.Drawing.Size(1005, 60);
            // 
            // RodoLink
            // 
            RodoLink.AutoSize = true;
            RodoLink.LinkColor = System.Drawing.Color.DeepSkyBlue;
            RodoLink.Location = new System.Drawing.Point(15, 545);
            RodoLink.Name = "RodoLink";
            RodoLink.Size = new System.Drawing.Size(250, 20);
            RodoLink.TabStop = true;
            RodoLink.Text = "GDPR DATA PRIVACY NOTICE";
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // RegistrationCtrl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            Controls.Add(InstallerGroupBox);
            Controls.Add(ObjectUserGroupBox);
            Controls.Add(TrialWarningLabel);
            Controls.Add(RodoLink);
            Controls.Add(RegisterButton);
            Controls.Add(SynchronizeButton);
            Controls.Add(PrintToPdfButton);
            Controls.Add(LoadOfflineResponseFileButton);
            Controls.Add(CancelOfflineProcedureButton);
            Name = "RegistrationCtrl";
            Size = new System.Drawing.Size(1040, 660);
            InstallerGroupBox.ResumeLayout(false);
            InstallerGroupBox.PerformLayout();
            ObjectUserGroupBox.ResumeLayout(false);
            ObjectUserGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox InstallerGroupBox;
        private System.Windows.Forms.Label InstallerCountryLabel;
        private System.Windows.Forms.ComboBox InstallerCountryComboBox;
        private System.Windows.Forms.Label InstallerAddressLabel;
        private System.Windows.Forms.TextBox InstallerAddressTextBox;
        private System.Windows.Forms.Label InstallerCityLabel;
        private System.Windows.Forms.TextBox InstallerCityTextBox;
        private System.Windows.Forms.Label InstallerZipCodeLabel;
        private System.Windows.Forms.TextBox InstallerZipCodeTextBox;
        private System.Windows.Forms.Label InstallerCompanyNameLabel;
        private System.Windows.Forms.TextBox InstallerCompanyNameTextBox;
        private System.Windows.Forms.Label InstallerNipLabel;
        private System.Windows.Forms.TextBox InstallerNipTextBox;
        private System.Windows.Forms.Label InstallerRegonLabel;
        private System.Windows.Forms.TextBox InstallerRegonTextBox;
        private System.Windows.Forms.Label InstallerFullNameLabel;
        private System.Windows.Forms.TextBox InstallerFullNameTextBox;
        private System.Windows.Forms.Label InstallerEmailLabel;
        private System.Windows.Forms.TextBox InstallerEmailTextBox;
        private System.Windows.Forms.Label InstallerRepeatedEmailLabel;
        private System.Windows.Forms.TextBox InstallerRepeatedEmailTextBox;
        private System.Windows.Forms.Label InstallerPhoneNumberLabel;
        private System.Windows.Forms.TextBox InstallerPhoneNumberTextBox;
        private System.Windows.Forms.GroupBox ObjectUserGroupBox;
        private System.Windows.Forms.Label ObjectUserCountryLabel;
        private System.Windows.Forms.ComboBox ObjectUserCountryComboBox;
        private System.Windows.Forms.Label ObjectUserAddressLabel;
        private System.Windows.Forms.TextBox ObjectUserAddressTextBox;
        private System.Windows.Forms.Label ObjectUserCityLabel;
        private System.Windows.Forms.TextBox ObjectUserCityTextBox;
        private System.Windows.Forms.Label ObjectUserZipCodeLabel;
        private System.Windows.Forms.TextBox ObjectUserZipCodeTextBox;
        private System.Windows.Forms.Label ObjectUserCompanyNameLabel;
        private System.Windows.Forms.TextBox ObjectUserCompanyNameTextBox;
        private System.Windows.Forms.Label ObjectUserNipLabel;
        private System.Windows.Forms.TextBox ObjectUserNipTextBox;
        private System.Windows.Forms.Label ObjectUserRegonLabel;
        private System.Windows.Forms.TextBox ObjectUserRegonTextBox;
        private System.Windows.Forms.Label ObjectUserFullNameLabel;
        private System.Windows.Forms.TextBox ObjectUserFullNameTextBox;
        private System.Windows.Forms.Label ObjectUserEmailLabel;
        private System.Windows.Forms.TextBox ObjectUserEmailTextBox;
        private System.Windows.Forms.Label ObjectUserRepeatedEmailLabel;
        private System.Windows.Forms.TextBox ObjectUserRepeatedEmailTextBox;
        private System.Windows.Forms.Label ObjectUserPhoneNumberLabel;
        private System.Windows.Forms.TextBox ObjectUserPhoneNumberTextBox;
        private System.Windows.Forms.Label ObjectUserObjectTypeLabel;
        private System.Windows.Forms.ComboBox ObjectUserObjectTypeComboBox;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture RegisterButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture SynchronizeButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture PrintToPdfButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture LoadOfflineResponseFileButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture CancelOfflineProcedureButton;
        private System.Windows.Forms.Label TrialWarningLabel;
        private System.Windows.Forms.LinkLabel RodoLink;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
