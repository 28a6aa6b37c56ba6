namespace Licensing.GUI.Controls
{
    partial class LicensesInfoCtrl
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
            LicensesDataGrid = new Quasaren.Forms.NBase_GUI.Controls.NDataGridView();
            LicensePointsLabel = new System.Windows.Forms.Label();
            TotalPointsLabel = new System.Windows.Forms.Label();
            PointsInUseLabel = new System.Windows.Forms.Label();
            PointsInUseValueLabel = new System.Windows.Forms.Label();
            groupBoxPoints = new System.Windows.Forms.GroupBox();
            labelWebAppClientsForLicenseValue = new System.Windows.Forms.Label();
            labelWebAppClientsForLicense = new System.Windows.Forms.Label();
            InvalidAppModeMessage = new System.Windows.Forms.Label();
            SpecificLicenseCalsavexOpenServerLabel = new System.Windows.Forms.Label();
            LicenseCalsavexOpenServerSummaryLabel = new System.Windows.Forms.Label();
            SpecificLicenseCalsavexOpenClientLabel = new System.Windows.Forms.Label();
            LicenseCalsavexOpenClientSummaryLabel = new System.Windows.Forms.Label();
            SpecificLicenseCalsavexOpenLabel = new System.Windows.Forms.Label();
            LicenseCalsavexOpenSummaryLabel = new System.Windows.Forms.Label();
            SpecificLicensePointsLabel = new System.Windows.Forms.Label();
            LicensePointsSummaryLabel = new System.Windows.Forms.Label();
            HardwareIdLabel = new System.Windows.Forms.Label();
            HardwareIdTextBox = new System.Windows.Forms.TextBox();
            SynchronizeButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            DeactivateKeyButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ActivateKeyButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ActivateTrailButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            PrintToPdfButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            LoadOfflineResponseFileButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            CancelOfflineProcedureButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            labelTotalWebAppClients = new System.Windows.Forms.Label();
            labelTotalWebAppClientsValue = new System.Windows.Forms.Label();
            labelConnectedWebAppClients = new System.Windows.Forms.Label();
            labelConnectedWebAppClientsValue = new System.Windows.Forms.Label();
            labelContact = new System.Windows.Forms.Label();
            linkUrl = new System.Windows.Forms.LinkLabel();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)LicensesDataGrid).BeginInit();
            groupBoxPoints.SuspendLayout();
            SuspendLayout();
            // 
            // LicensesDataGrid
            // 
            LicensesDataGrid.AllowUserToAddRows = false;
            LicensesDataGrid.AllowUserToDeleteRows = false;
            LicensesDataGrid.AllowUserToResizeColumns = false;
            LicensesDataGrid.AllowUserToResizeRows = false;
            LicensesDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            LicensesDataGrid.BackgroundColor = System.Drawing.Color.White;
            LicensesDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            LicensesDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            LicensesDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            LicensesDataGrid.Location = new System.Drawing.Point(21, 15);
            LicensesDataGrid.MultiSelect = false;
            LicensesDataGrid.Name = "LicensesDataGrid";
            LicensesDataGrid.RowHeadersVisible = false;
            LicensesDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            LicensesDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            LicensesDataGrid.ShowCellErrors = false;
            LicensesDataGrid.ShowCellToolTips = false;
            LicensesDataGrid.ShowEditingIcon = false;
            LicensesDataGrid.ShowRowErrors = false;
            LicensesDataGrid.Size = new System.Drawing.Size(761, 440);
            LicensesDataGrid.TabIndex = 0;
            LicensesDataGrid.CellContentClick += LicensesDataGrid_CellContentClick;
            // 
            // LicensePointsLabel
            // 
            LicensePointsLabel.AutoSize = true;
            LicensePointsLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            LicensePointsLabel.ForeColor = System.Drawing.Color.Gainsboro;
            LicensePointsLabel.Location = new System.Drawing.Point(20, 527);
            LicensePointsLabel.Name = "LicensePointsLabel";
            LicensePointsLabel.Size = new System.Drawing.Size(161, 25);
            LicensePointsLabel.TabIndex = 1;
            LicensePointsLabel.Text = "Total license points";
            // 
            // TotalPointsLabel
            // 
            TotalPointsLabel.AutoSize = true;
            TotalPointsLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            TotalPointsLabel.ForeColor = System.Drawing.Color.Gainsboro;
            TotalPointsLabel.Location = new System.Drawing.Point(253, 528);
            TotalPointsLabel.Name = "TotalPointsLabel";
            TotalPointsLabel.Size = new System.Drawing.Size(22, 25);
            TotalPointsLabel.TabIndex = 2;
            TotalPointsLabel.Text = "0";
            // 
            // PointsInUseLabel
            // 
            PointsInUseLabel.AutoSize = true;
            PointsInUseLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            PointsInUseLabel.ForeColor = System.Drawing.Color.Gainsboro;
            PointsInUseLabel.Location = new System.Drawing.Point(21, 562);
            PointsInUseLabel.Name = "PointsInUseLabel";
            PointsInUseLabel.Size = new System.Drawing.Size(111, 25);
            PointsInUseLabel.TabIndex = 3;
            PointsInUseLabel.Text = "Points in use";
            // 
            // PointsInUseValueLabel
            // 
            PointsInUseValueLabel.AutoSize = true;
            PointsInUseValueLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            PointsInUseValueLabel.ForeColor = System.Drawing.Color.Gainsboro;
            PointsInUseValueLabel.Location = new System.Drawing.Point(253, 565);
            PointsInUseValueLabel.Name = "PointsInUseValueLabel";
            PointsInUseValueLabel.Size = new System.Drawing.Size(22, 25);
            PointsInUseValueLabel.TabIndex = 4;
            PointsInUseValueLabel.Text = "0";
            // 
            // groupBoxPoints
            // 
            groupBoxPoints.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            groupBoxPoints.Controls.Add(labelWebAppClientsForLicenseValue);
            groupBoxPoints.Controls.Add(labelWebAppClientsForLicense);
            groupBoxPoints.Controls.Add(InvalidAppModeMessage);
            groupBoxPoints.Controls.Add(SpecificLicenseCalsavexOpenServerLabel);
            groupBoxPoints.Controls.Add(LicenseCalsavexOpenServerSummaryLabel);
            groupBoxPoints.Controls.Add(SpecificLicenseCalsavexOpenClientLabel);
            groupBoxPoints.Controls.Add(LicenseCalsavexOpenClientSummaryLabel);
            groupBoxPoints.Controls.Add(SpecificLicenseCalsavexOpenLabel);
            groupBoxPoints.Controls.Add(LicenseCalsavexOpenSummaryLabel);
            groupBoxPoints.Controls.Add(SpecificLicensePointsLabel);
            groupBoxPoints.Controls.Add(LicensePointsSummaryLabel);
            groupBoxPoints.ForeColor = System.Drawing.Color.Gainsboro;
            groupBoxPoints.Location = new System.Drawing.Point(811, 15);
            groupBoxPoints.Name = "groupBoxPoints";
            groupBoxPoints.Size = new System.Drawing.Size(480, 223);
            groupBoxPoints.TabIndex = 5;
            groupBoxPoints.TabStop = false;
            groupBoxPoints.Text = "License details";
            // 
            // labelWebAppClientsForLicenseValue
            // 
            labelWebAppClientsForLicenseValue.AutoSize = true;
            labelWebAppClientsForLicenseValue.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            labelWebAppClientsForLicenseValue.ForeColor = System.Drawing.Color.White;
            labelWebAppClientsForLicenseValue.Location = new System.Drawing.Point(406, 90);
            labelWebAppClientsForLicenseValue.Name = "labelWebAppClientsForLicenseValue";
            labelWebAppClientsForLicenseValue.Size = new System.Drawing.Size(22, 25);
            labelWebAppClientsForLicenseValue.TabIndex = 13;
            labelWebAppClientsForLicenseValue.Text = "0";
            // 
            // labelWebAppClientsForLicense
            // 
            labelWebAppClientsForLicense.AutoSize = true;
            labelWebAppClientsForLicense.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            labelWebAppClientsForLicense.ForeColor = System.Drawing.Color.Gainsboro;
            labelWebAppClientsForLicense.Location = new System.Drawing.Point(33, 90);
            labelWebAppClientsForLicense.Name = "labelWebAppClientsForLicense";
            labelWebAppClientsForLicense.Size = new System.Drawing.Size(134, 25);
            labelWebAppClientsForLicense.TabIndex = 12;
            labelWebAppClientsForLicense.Text = "WebAppClients";
            // 
            // InvalidAppModeMessage
            // 
            InvalidAppModeMessage.AutoSize = true;
            InvalidAppModeMessage.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            InvalidAppModeMessage.ForeColor = System.Drawing.Color.Red;
            InvalidAppModeMessage.Location = new System.Drawing.Point(33, 125);
            InvalidAppModeMessage.Name = "InvalidAppModeMessage";
            InvalidAppModeMessage.Size = new System.Drawing.Size(292, 25);
            InvalidAppModeMessage.TabIndex = 11;
            InvalidAppModeMessage.Text = "Invalid app modeInvalid app mode";
            // 
            // SpecificLicenseCalsavexOpenServerLabel
            // 
            SpecificLicenseCalsavexOpenServerLabel.AutoSize = true;
            SpecificLicenseCalsavexOpenServerLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            SpecificLicenseCalsavexOpenServerLabel.ForeColor = System.Drawing.Color.White;
            SpecificLicenseCalsavexOpenServerLabel.Location = new System.Drawing.Point(406, 90);
            SpecificLicenseCalsavexOpenServerLabel.Name = "SpecificLicenseCalsavexOpenServerLabel";
            SpecificLicenseCalsavexOpenServerLabel.Size = new System.Drawing.Size(36, 25);
            SpecificLicenseCalsavexOpenServerLabel.TabIndex = 10;
            SpecificLicenseCalsavexOpenServerLabel.Text = "No";
            // 
            // LicenseCalsavexOpenServerSummaryLabel
            // 
            LicenseCalsavexOpenServerSummaryLabel.AutoSize = true;
            LicenseCalsavexOpenServerSummaryLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            LicenseCalsavexOpenServerSummaryLabel.ForeColor = System.Drawing.Color.Gainsboro;
            LicenseCalsavexOpenServerSummaryLabel.Location = new System.Drawing.Point(31, 90);
            LicenseCalsavexOpenServerSummaryLabel.Name = "LicenseCalsavexOpenServerSummaryLabel";
            LicenseCalsavexOpenServerSummaryLabel.Size = new System.Drawing.Size(175, 25);
            LicenseCalsavexOpenServerSummaryLabel.TabIndex = 9;
            LicenseCalsavexOpenServerSummaryLabel.Text = "CALSAVEX Open Server";
            LicenseCalsavexOpenServerSummaryLabel.Click += label1_Click;
            // 
            // SpecificLicenseCalsavexOpenClientLabel
            // 
            SpecificLicenseCalsavexOpenClientLabel.AutoSize = true;
            SpecificLicenseCalsavexOpenClientLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            SpecificLicenseCalsavexOpenClientLabel.ForeColor = System.Drawing.Color.White;
            SpecificLicenseCalsavexOpenClientLabel.Location = new System.Drawing.Point(406, 90);
            SpecificLicenseCalsavexOpenClientLabel.Name = "SpecificLicenseCalsavexOpenClientLabel";
            SpecificLicenseCalsavexOpenClientLabel.Size = new System.Drawing.Size(36, 25);
            SpecificLicenseCalsavexOpenClientLabel.TabIndex = 8;
            SpecificLicenseCalsavexOpenClientLabel.Text = "No";
            // 
            // LicenseCalsavexOpenClientSummaryLabel
            // 
            LicenseCalsavexOpenClientSummaryLabel.AutoSize = true;
            LicenseCalsavexOpenClientSummaryLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            LicenseCalsavexOpenClientSummaryLabel.ForeColor = System.Drawing.Color.Gainsboro;
            LicenseCalsavexOpenClientSummaryLabel.Location = new System.Drawing.Point(33, 90);
            LicenseCalsavexOpenClientSummaryLabel.Name = "LicenseCalsavexOpenClientSummaryLabel";
            LicenseCalsavexOpenClientSummaryLabel.Size = new System.Drawing.Size(170, 25);
            LicenseCalsavexOpenClientSummaryLabel.TabIndex = 7;
            LicenseCalsavexOpenClientSummaryLabel.Text = "CALSAVEX Open Client";
            // 
            // SpecificLicenseCalsavexOpenLabel
            // 
            SpecificLicenseCalsavexOpenLabel.AutoSize = true;
            SpecificLicenseCalsavexOpenLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            SpecificLicenseCalsavexOpenLabel.ForeColor = System.Drawing.Color.White;
            SpecificLicenseCalsavexOpenLabel.Location = new System.Drawing.Point(406, 90);
            SpecificLicenseCalsavexOpenLabel.Name = "SpecificLicenseCalsavexOpenLabel";
            SpecificLicenseCalsavexOpenLabel.Size = new System.Drawing.Size(36, 25);
            SpecificLicenseCalsavexOpenLabel.TabIndex = 6;
            SpecificLicenseCalsavexOpenLabel.Text = "No";
            // 
            // LicenseCalsavexOpenSummaryLabel
            // 
            LicenseCalsavexOpenSummaryLabel.AutoSize = true;
            LicenseCalsavexOpenSummaryLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            LicenseCalsavexOpenSummaryLabel.ForeColor = System.Drawing.Color.Gainsboro;
            LicenseCalsavexOpenSummaryLabel.Location = new System.Drawing.Point(33, 90);
            LicenseCalsavexOpenSummaryLabel.Name = "LicenseCalsavexOpenSummaryLabel";
            LicenseCalsavexOpenSummaryLabel.Size = new System.Drawing.Size(121, 25);
            LicenseCalsavexOpenSummaryLabel.TabIndex = 5;
            LicenseCalsavexOpenSummaryLabel.Text = "CALSAVEX Open";
            // 
            // SpecificLicensePointsLabel
            // 
            SpecificLicensePointsLabel.AutoSize = true;
            SpecificLicensePointsLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            SpecificLicensePointsLabel.ForeColor = System.Drawing.Color.White;
            SpecificLicensePointsLabel.Location = new System.Drawing.Point(406, 47);
            SpecificLicensePointsLabel.Name = "SpecificLicensePointsLabel";
            SpecificLicensePointsLabel.Size = new System.Drawing.Size(22, 25);
            SpecificLicensePointsLabel.TabIndex = 4;
            SpecificLicensePointsLabel.Text = "0";
            // 
            // LicensePointsSummaryLabel
            // 
            LicensePointsSummaryLabel.AutoSize = true;
            LicensePointsSummaryLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            LicensePointsSummaryLabel.ForeColor = System.Drawing.Color.Gainsboro;
            LicensePointsSummaryLabel.Location = new System.Drawing.Point(31, 47);
            LicensePointsSummaryLabel.Name = "LicensePointsSummaryLabel";
            LicensePointsSummaryLabel.Size = new System.Drawing.Size(123, 25);
            LicensePointsSummaryLabel.TabIndex = 3;
            LicensePointsSummaryLabel.Text = "License points";
            // 
            // HardwareIdLabel
            // 
            HardwareIdLabel.AutoSize = true;
            HardwareIdLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            HardwareIdLabel.ForeColor = System.Drawing.Color.Gainsboro;
            HardwareIdLabel.Location = new System.Drawing.Point(21, 647);
            HardwareIdLabel.Name = "HardwareIdLabel";
            HardwareIdLabel.Size = new System.Drawing.Size(111, 25);
            HardwareIdLabel.TabIndex = 6;
            HardwareIdLabel.Text = "Hardware ID";
            // 
            // HardwareIdTextBox
            // 
            HardwareIdTextBox.Location = new System.Drawing.Point(253, 633);
            HardwareIdTextBox.Name = "HardwareIdTextBox";
            HardwareIdTextBox.ReadOnly = true;
            HardwareIdTextBox.Size = new System.Drawing.Size(303, 31);
            HardwareIdTextBox.TabIndex = 7;
            // 
            // SynchronizeButton
            // 
            SynchronizeButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            SynchronizeButton.HideText  = false;
            SynchronizeButton.Location  = new System.Drawing.Point(19, 750);
            SynchronizeButton.Name      = "SynchronizeButton";
            SynchronizeButton.Size      = new System.Drawing.Size(206, 22);
            SynchronizeButton.Status    = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            SynchronizeButton.TabIndex  = 8;
            SynchronizeButton.Text      = "Synchronize";
            SynchronizeButton.ToolTipString = "";
            // 
            // DeactivateKeyButton
            // 
            DeactivateKeyButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            DeactivateKeyButton.HideText  = false;
            DeactivateKeyButton.Location  = new System.Drawing.Point(534, 472);
            DeactivateKeyButton.Name      = "DeactivateKeyButton";
            DeactivateKeyButton.Size      = new System.Drawing.Size(250, 22);
            DeactivateKeyButton.Status    = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            DeactivateKeyButton.TabIndex  = 9;
            DeactivateKeyButton.Text      = "Deactivate key";
            DeactivateKeyButton.ToolTipString = "";
            // 
            // ActivateKeyButton
            // 
            ActivateKeyButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ActivateKeyButton.HideText  = false;
            ActivateKeyButton.Location  = new System.Drawing.Point(269, 472);
            ActivateKeyButton.Name      = "ActivateKeyButton";
            ActivateKeyButton.Size      = new System.Drawing.Size(260, 22);
            ActivateKeyButton.Status    = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            ActivateKeyButton.TabIndex  = 10;
            ActivateKeyButton.Text      = "Activate key";
            ActivateKeyButton.ToolTipString = "";
            // 
            // ActivateTrailButton
            // 
            ActivateTrailButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ActivateTrailButton.HideText  = false;
            ActivateTrailButton.Location  = new System.Drawing.Point(21, 472);
            ActivateTrailButton.Name      = "ActivateTrailButton";
            ActivateTrailButton.Size      = new System.Drawing.Size(240, 22);
            ActivateTrailButton.Status    = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            ActivateTrailButton.TabIndex  = 11;
            ActivateTrailButton.Text      = "Activate trial";
            ActivateTrailButton.ToolTipString = "";
            // 
            // PrintToPdfButton
            // 
            PrintToPdfButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            PrintToPdfButton.HideText  = false;
            PrintToPdfButton.Location  = new System.Drawing.Point(19, 707);
            PrintToPdfButton.Name      = "PrintToPdfButton";
            PrintToPdfButton.Size      = new System.Drawing.Size(281, 22);
            PrintToPdfButton.Status    = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            PrintToPdfButton.TabIndex  = 12;
            PrintToPdfButton.Text      = "Print to pdf";
            PrintToPdfButton.ToolTipString = "";
            // 
            // LoadOfflineResponseFileButton
            // 
            LoadOfflineResponseFileButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            LoadOfflineResponseFileButton.HideText  = false;
            LoadOfflineResponseFileButton.Location  = new System.Drawing.Point(19, 750);
            LoadOfflineResponseFileButton.Name      = "LoadOfflineResponseFileButton";
            LoadOfflineResponseFileButton.Size      = new System.Drawing.Size(341, 22);
            LoadOfflineResponseFileButton.Status    = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            LoadOfflineResponseFileButton.TabIndex  = 13;
            LoadOfflineResponseFileButton.Text      = "Load offline response";
            LoadOfflineResponseFileButton.ToolTipString = "";
            // 
            // CancelOfflineProcedureButton
            // 
            CancelOfflineProcedureButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            CancelOfflineProcedureButton.HideText  = false;
            CancelOfflineProcedureButton.Location  = new System.Drawing.Point(366, 750);
            CancelOfflineProcedureButton.Name      = "CancelOfflineProcedureButton";
            CancelOfflineProcedureButton.Size      = new System.Drawing.Size(309, 22);
            CancelOfflineProcedureButton.Status    = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enable1;
            CancelOfflineProcedureButton.TabIndex  = 14;
            CancelOfflineProcedureButton.Text      = "Cancel offline procedure";
            CancelOfflineProcedureButton.ToolTipString = "";
            // 
            // labelTotalWebAppClients
            // 
            labelTotalWebAppClients.AutoSize = true;
            labelTotalWebAppClients.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            labelTotalWebAppClients.ForeColor = System.Drawing.Color.Gainsboro;
            labelTotalWebAppClients.Location = new System.Drawing.Point(360, 528);
            labelTotalWebAppClients.Name = "labelTotalWebAppClients";
            labelTotalWebAppClients.Size = new System.Drawing.Size(177, 25);
            labelTotalWebAppClients.TabIndex = 15;
            labelTotalWebAppClients.Text = "Total web app clients";
            // 
            // labelTotalWebAppClientsValue
            // 
            labelTotalWebAppClientsValue.AutoSize = true;
            labelTotalWebAppClientsValue.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            labelTotalWebAppClientsValue.ForeColor = System.Drawing.Color.Gainsboro;
            labelTotalWebAppClientsValue.Location = new System.Drawing.Point(764, 528);
            labelTotalWebAppClientsValue.Name = "labelTotalWebAppClientsValue";
            labelTotalWebAppClientsValue.Size = new System.Drawing.Size(22, 25);
            labelTotalWebAppClientsValue.TabIndex = 16;
            labelTotalWebAppClientsValue.Text = "0";
            labelTotalWebAppClientsValue.Click += labelTotalWebAppClientsValue_Click;
            // 
            // labelConnectedWebAppClients
            // 
            labelConnectedWebAppClients.AutoSize = true;
            labelConnectedWebAppClients.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            labelConnectedWebAppClients.ForeColor = System.Drawing.Color.Gainsboro;
            labelConnectedWebAppClients.Location = new System.Drawing.Point(360, 565);
            labelConnectedWebAppClients.Name = "labelConnectedWebAppClients";
            labelConnectedWebAppClients.Size = new System.Drawing.Size(177, 25);
            labelConnectedWebAppClients.TabIndex = 17;
            labelConnectedWebAppClients.Text = "Total web app clients";
            // 
            // labelConnectedWebAppClientsValue
            // 
            labelConnectedWebAppClientsValue.AutoSize = true;
            labelConnectedWebAppClientsValue.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            labelConnectedWebAppClientsValue.ForeColor = System.Drawing.Color.Gainsboro;
            labelConnectedWebAppClientsValue.Location = new System.Drawing.Point(764, 565);
            labelConnectedWebAppClientsValue.Name = "labelConnectedWebAppClientsValue";
            labelConnectedWebAppClientsValue.Size = new System.Drawing.Size(22, 25);
            labelConnectedWebAppClientsValue.TabIndex = 18;
            labelConnectedWebAppClientsValue.Text = "0";
            // 
            // labelContact
            // 
            labelContact.ForeColor = System.Drawing.Color.WhiteSmoke;
            labelContact.Location = new System.Drawing.Point(879, 286);
            labelContact.Name = "labelContact";
            labelContact.Size = new System.Drawing.Size(347, 75);
            labelContact.TabIndex = 19;
            labelContact.Text = "To purchase a license, please contact your system administrator or directly Example Vendor Ltd.";
            labelContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkUrl
            // 
            linkUrl.LinkColor = System.Drawing.Color.DodgerBlue;
            linkUrl.Location = new System.Drawing.Point(879, 372);
            linkUrl.Name = "linkUrl";
            linkUrl.Size = new System.Drawing.Size(347, 29);
            linkUrl.TabIndex = 20;
            linkUrl.TabStop = true;
            linkUrl.Text = "www.vendor.example/en/sales-department";
            linkUrl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            linkUrl.LinkClicked += linkUrl_LinkClicked;
            // 
            // label2
            // 
            label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            label2.Location = new System.Drawing.Point(879, 410);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(347, 25);
            label2.TabIndex = 21;
            label2.Text = "+00 00 000 00 00";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // LicensesInfoCtrl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            Controls.Add(labelContact);
            Controls.Add(label2);
            Controls.Add(linkUrl);
            Controls.Add(labelConnectedWebAppClientsValue);
            Controls.Add(labelConnectedWebAppClients);
            Controls.Add(labelTotalWebAppClientsValue);
            Controls.Add(labelTotalWebAppClients);
            Controls.Add(CancelOfflineProcedureButton);
            Controls.Add(LoadOfflineResponseFileButton);
            Controls.Add(PrintToPdfButton);
            Controls.Add(ActivateTrailButton);
            Controls.Add(ActivateKeyButton);
            Controls.Add(DeactivateKeyButton);
            Controls.Add(SynchronizeButton);
            Controls.Add(HardwareIdTextBox);
            Controls.Add(HardwareIdLabel);
            Controls.Add(groupBoxPoints);
            Controls.Add(PointsInUseValueLabel);
            Controls.Add(PointsInUseLabel);
            Controls.Add(TotalPointsLabel);
            Controls.Add(LicensePointsLabel);
            Controls.Add(LicensesDataGrid);
            Name = "LicensesInfoCtrl";
            Size = new System.Drawing.Size(1396, 813);
            Load += LicensesInfoCtrl_Load;
            ((System.ComponentModel.ISupportInitialize)LicensesDataGrid).EndInit();
            groupBoxPoints.ResumeLayout(false);
            groupBoxPoints.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NDataGridView LicensesDataGrid;
        private System.Windows.Forms.Label LicensePointsLabel;
        private System.Windows.Forms.Label PointsLabel;
        private System.Windows.Forms.Label PointsInUseLabel;
        private System.Windows.Forms.Label PointsInUseValueLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label SpecificLicensePointsLabel;
        private System.Windows.Forms.Label SpecificLicenseCalsavexOpenServerLabel;
        private System.Windows.Forms.Label HardwareIdLabel;
        private System.Windows.Forms.TextBox HardwareIdTextBox;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture SynchronizeButton;
        private System.Windows.Forms.Label TotalPointsLabel;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture DeactivateKeyButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ActivateKeyButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ActivateTrailButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture PrintToPdfButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture LoadOfflineResponseFileButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture CancelOfflineProcedureButton;
        private System.Windows.Forms.Label LicensePointsSummaryLabel;
        private System.Windows.Forms.GroupBox groupBoxPoints;
        private System.Windows.Forms.Label SpecificLicenseCalsavexOpenLabel;
        private System.Windows.Forms.Label LicenseCalsavexOpen;
        private System.Windows.Forms.Label LicenseCalsavexOpenSummaryLabel;
        private System.Windows.Forms.Label SpecificLicenseCalsavexOpenClientLabel;
        private System.Windows.Forms.Label LicenseCalsavexOpenClientSummaryLabel;
        private System.Windows.Forms.Label LicenseCalsavexOpenServerSummaryLabel;
        private System.Windows.Forms.Label InvalidAppModeMessage;
        private System.Windows.Forms.Label labelTotalWebAppClients;
        private System.Windows.Forms.Label labelTotalWebAppClientsValue;
        private System.Windows.Forms.Label labelConnectedWebAppClients;
        private System.Windows.Forms.Label labelConnectedWebAppClientsValue;
        private System.Windows.Forms.Label labelWebAppClientsForLicenseValue;
        private System.Windows.Forms.Label labelWebAppClientsForLicense;
        private System.Windows.Forms.Label labelContact;
        private System.Windows.Forms.LinkLabel linkUrl;
        private System.Windows.Forms.Label label2;
    }
}
