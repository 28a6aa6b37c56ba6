namespace Quasaren.Forms
{
    partial class FormPOS
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            labelSearchCount = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            flowNazwaTowaru = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchNazwaTowaru = new System.Windows.Forms.Label();
            textBoxSearchNazwaTorwaru = new System.Windows.Forms.TextBox();
            flowKasjer = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchKasjer = new System.Windows.Forms.Label();
            textBoxSearchKasjer = new System.Windows.Forms.TextBox();
            flowWartosc = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchWartosc = new System.Windows.Forms.Label();
            textBoxSearchWartosc = new System.Windows.Forms.TextBox();
            flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            radioButtonSearchZakonczone = new System.Windows.Forms.RadioButton();
            checkBoxSearchStornowanie = new System.Windows.Forms.CheckBox();
            checkBoxSearchLogowanie = new System.Windows.Forms.CheckBox();
            checkBoxSearchWplata = new System.Windows.Forms.CheckBox();
            radioButtonSearchAnulowane = new System.Windows.Forms.RadioButton();
            checkBoxSearchAnulowanie = new System.Windows.Forms.CheckBox();
            checkBoxSearchWylogowanie = new System.Windows.Forms.CheckBox();
            checkBoxSearchWyplata = new System.Windows.Forms.CheckBox();
            checkBoxSearchAnulowane = new System.Windows.Forms.CheckBox();
            checkBoxSearchZakonczone = new System.Windows.Forms.CheckBox();
            flowPLU = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchNrPLU = new System.Windows.Forms.Label();
            textBoxSearchNrPLU = new System.Windows.Forms.TextBox();
            flowCena = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchCena = new System.Windows.Forms.Label();
            textBoxSearchCena = new System.Windows.Forms.TextBox();
            flowLayoutFormaPlatnosci = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchFormaPlatnosci = new System.Windows.Forms.Label();
            textBoxSearchFormaPlatnosci = new System.Windows.Forms.TextBox();
            flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchingParagonNaKwote = new System.Windows.Forms.Label();
            textBoxSearchingParagonNaKwote = new System.Windows.Forms.TextBox();
            flowLRabat = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchRabat = new System.Windows.Forms.Label();
            textBoxSearchRabat = new System.Windows.Forms.TextBox();
            comboBoxSearchTypRabatu = new System.Windows.Forms.ComboBox();
            flowLayoutSearchKwotaParag = new System.Windows.Forms.FlowLayoutPanel();
            labelSearchKwotaParag = new System.Windows.Forms.Label();
            textBoxSearchKwotaParag = new System.Windows.Forms.TextBox();
            labelSearchRodzajOperacji = new System.Windows.Forms.Label();
            comboBoxSearchRodzajOperacji = new System.Windows.Forms.ComboBox();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            nContextMenu1 = new NBase_GUI.Controls.Menu.NContextMenu(components);
            eksportujDoAviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            odtwórzNagranieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pokażObrazZKameryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            comboBoxPosList = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            labelWithThisWord = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            textBoxWithThisWord = new System.Windows.Forms.TextBox();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            ctrlNPictureSearch = new NBase_GUI.Controls.CtrlNPicture();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            textBox1 = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            flowLayoutPanelTHERMAL = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanelThermalName = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalName = new System.Windows.Forms.Label();
            textBoxThermalName = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalCount = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalCount = new System.Windows.Forms.Label();
            textBoxThermalCount = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalValue = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalValue = new System.Windows.Forms.Label();
            textBoxThermalValue = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalPrice = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalPrice = new System.Windows.Forms.Label();
            textBoxThermalPrice = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalTotal = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalTotal = new System.Windows.Forms.Label();
            textBoxThermalTotal = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalRest = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalRest = new System.Windows.Forms.Label();
            textBoxThermalRest = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalSystemNb = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalSystemNb = new System.Windows.Forms.Label();
            textBoxThermalSystemNb = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalEmployeeNumber = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalEmployeeNumber = new System.Windows.Forms.Label();
            textBoxThermalEmployeeNumber = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalTypeOfPayment = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalTypeOfPayment = new System.Windows.Forms.Label();
            comboBoxThermalPaymentType = new System.Windows.Forms.ComboBox();
            labelThermalPaymentValue = new System.Windows.Forms.Label();
            textBoxThermalPaymentValue = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalCashRegister = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalCashRegister = new System.Windows.Forms.Label();
            textBoxThermalCashRegister = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalOrderNumber = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalOrderNumber = new System.Windows.Forms.Label();
            textBoxThermalOrderNumber = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalDiscount = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalDiscountType = new System.Windows.Forms.Label();
            comboBoxThermalDiscountType = new System.Windows.Forms.ComboBox();
            labelThermalDiscountValue = new System.Windows.Forms.Label();
            textBoxThermalDiscountValue = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalCashier = new System.Windows.Forms.FlowLayoutPanel();
            labelThermalCashier = new System.Windows.Forms.Label();
            textBoxThermalCashier = new System.Windows.Forms.TextBox();
            flowLayoutPanelThermalCancelation = new System.Windows.Forms.FlowLayoutPanel();
            checkBoxThermalCancelation = new System.Windows.Forms.CheckBox();
            flowLayoutPanelThermalStorno = new System.Windows.Forms.FlowLayoutPanel();
            checkBoxThermalStorno = new System.Windows.Forms.CheckBox();
            comboBoxThermalActionType = new System.Windows.Forms.ComboBox();
            flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            ctrlNPictureCSV = new NBase_GUI.Controls.CtrlNPicture();
            flowLayoutPanelGlobal = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            panelANPR = new Quasaren.Forms.Controls.POSControls.searchANPR();
            flowLayoutPanel1.SuspendLayout();
            flowNazwaTowaru.SuspendLayout();
            flowKasjer.SuspendLayout();
            flowWartosc.SuspendLayout();
            flowLayoutPanel8.SuspendLayout();
            flowPLU.SuspendLayout();
            flowCena.SuspendLayout();
            flowLayoutFormaPlatnosci.SuspendLayout();
            flowLayoutPanel10.SuspendLayout();
            flowLRabat.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutSearchKwotaParag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            nContextMenu1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            flowLayoutPanelTHERMAL.SuspendLayout();
            flowLayoutPanelThermalName.SuspendLayout();
            flowLayoutPanelThermalCount.SuspendLayout();
            flowLayoutPanelThermalValue.SuspendLayout();
            flowLayoutPanelThermalPrice.SuspendLayout();
            flowLayoutPanelThermalTotal.SuspendLayout();
            flowLayoutPanelThermalRest.SuspendLayout();
            flowLayoutPanelThermalSystemNb.SuspendLayout();
            flowLayoutPanelThermalEmployeeNumber.SuspendLayout();
            flowLayoutPanelThermalTypeOfPayment.SuspendLayout();
            flowLayoutPanelThermalCashRegister.SuspendLayout();
            flowLayoutPanelThermalOrderNumber.SuspendLayout();
            flowLayoutPanelThermalDiscount.SuspendLayout();
            flowLayoutPanelThermalCashier.SuspendLayout();
            flowLayoutPanelThermalCancelation.SuspendLayout();
            flowLayoutPanelThermalStorno.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            flowLayoutPanelGlobal.SuspendLayout();
            flowLayoutPanel5.SuspendLayout();
            SuspendLayout();
            // 
            // labelSearchCount
            // 
            labelSearchCount.AutoSize = true;
            labelSearchCount.BackColor = System.Drawing.Color.Transparent;
            labelSearchCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            labelSearchCount.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchCount.Location = new System.Drawing.Point(118, 0);
            labelSearchCount.Name = "labelSearchCount";
            labelSearchCount.Size = new System.Drawing.Size(13, 13);
            labelSearchCount.TabIndex = 74;
            labelSearchCount.Text = "0";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = System.Drawing.Color.Transparent;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            label20.ForeColor = System.Drawing.Color.Gainsboro;
            label20.Location = new System.Drawing.Point(3, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(109, 13);
            label20.TabIndex = 73;
            label20.Text = "pasujących transakcji";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(flowNazwaTowaru);
            flowLayoutPanel1.Controls.Add(flowKasjer);
            flowLayoutPanel1.Controls.Add(flowWartosc);
            flowLayoutPanel1.Controls.Add(flowLayoutPanel8);
            flowLayoutPanel1.Controls.Add(flowPLU);
            flowLayoutPanel1.Controls.Add(flowCena);
            flowLayoutPanel1.Controls.Add(flowLayoutFormaPlatnosci);
            flowLayoutPanel1.Controls.Add(flowLayoutPanel10);
            flowLayoutPanel1.Controls.Add(flowLRabat);
            flowLayoutPanel1.Controls.Add(flowLayoutSearchKwotaParag);
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(726, 109);
            flowLayoutPanel1.TabIndex = 65;
            // 
            // flowNazwaTowaru
            // 
            flowNazwaTowaru.Controls.Add(labelSearchNazwaTowaru);
            flowNazwaTowaru.Controls.Add(textBoxSearchNazwaTorwaru);
            flowNazwaTowaru.Location = new System.Drawing.Point(3, 3);
            flowNazwaTowaru.Name = "flowNazwaTowaru";
            flowNazwaTowaru.Size = new System.Drawing.Size(133, 46);
            flowNazwaTowaru.TabIndex = 0;
            // 
            // labelSearchNazwaTowaru
            // 
            labelSearchNazwaTowaru.AutoSize = true;
            labelSearchNazwaTowaru.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchNazwaTowaru.Location = new System.Drawing.Point(3, 0);
            labelSearchNazwaTowaru.Name = "labelSearchNazwaTowaru";
            labelSearchNazwaTowaru.Size = new System.Drawing.Size(79, 13);
            labelSearchNazwaTowaru.TabIndex = 1;
            labelSearchNazwaTowaru.Text = "Nazwa Towaru";
            // 
            // textBoxSearchNazwaTorwaru
            // 
            textBoxSearchNazwaTorwaru.Location = new System.Drawing.Point(3, 16);
            textBoxSearchNazwaTorwaru.Name = "textBoxSearchNazwaTorwaru";
            textBoxSearchNazwaTorwaru.Size = new System.Drawing.Size(121, 20);
            textBoxSearchNazwaTorwaru.TabIndex = 0;
            // 
            // flowKasjer
            // 
            flowKasjer.Controls.Add(labelSearchKasjer);
            flowKasjer.Controls.Add(textBoxSearchKasjer);
            flowKasjer.Location = new System.Drawing.Point(142, 3);
            flowKasjer.Name = "flowKasjer";
            flowKasjer.Size = new System.Drawing.Size(120, 46);
            flowKasjer.TabIndex = 1;
            // 
            // labelSearchKasjer
            // 
            labelSearchKasjer.AutoSize = true;
            labelSearchKasjer.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchKasjer.Location = new System.Drawing.Point(3, 0);
            labelSearchKasjer.Name = "labelSearchKasjer";
            labelSearchKasjer.Size = new System.Drawing.Size(36, 13);
            labelSearchKasjer.TabIndex = 1;
            labelSearchKasjer.Text = "Kasjer";
            // 
            // textBoxSearchKasjer
            // 
            textBoxSearchKasjer.Location = new System.Drawing.Point(3, 16);
            textBoxSearchKasjer.Name = "textBoxSearchKasjer";
            textBoxSearchKasjer.Size = new System.Drawing.Size(110, 20);
            textBoxSearchKasjer.TabIndex = 0;
            textBoxSearchKasjer.TextChanged += textBoxSearchKasjer_TextChanged;
            // 
            // flowWartosc
            // 
            flowWartosc.Controls.Add(labelSearchWartosc);
            flowWartosc.Controls.Add(textBoxSearchWartosc);
            flowWartosc.Location = new System.Drawing.Point(268, 3);
            flowWartosc.Name = "flowWartosc";
            flowWartosc.Size = new System.Drawing.Size(120, 46);
            flowWartosc.TabIndex = 2;
            // 
            // labelSearchWartosc
            // 
            labelSearchWartosc.AutoSize = true;
            labelSearchWartosc.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchWartosc.Location = new System.Drawing.Point(3, 0);
            labelSearchWartosc.Name = "labelSearchWartosc";
            labelSearchWartosc.Size = new System.Drawing.Size(47, 13);
            labelSearchWartosc.TabIndex = 1;
            labelSearchWartosc.Text = "Wartość";
            // 
            // textBoxSearchWartosc
            // 
            textBoxSearchWartosc.Location = new System.Drawing.Point(3, 16);
            textBoxSearchWartosc.Name = "textBoxSearchWartosc";
            textBoxSearchWartosc.Size = new System.Drawing.Size(110, 20);
            textBoxSearchWartosc.TabIndex = 0;
            // 
            // flowLayoutPanel8
            // 
            flowLayoutPanel8.Controls.Add(radioButtonSearchZakonczone);
            flowLayoutPanel8.Controls.Add(checkBoxSearchStornowanie);
            flowLayoutPanel8.Controls.Add(checkBoxSearchLogowanie);
            flowLayoutPanel8.Controls.Add(checkBoxSearchWplata);
            flowLayoutPanel8.Controls.Add(radioButtonSearchAnulowane);
            flowLayoutPanel8.Controls.Add(checkBoxSearchAnulowanie);
            flowLayoutPanel8.Controls.Add(checkBoxSearchWylogowanie);
            flowLayoutPanel8.Controls.Add(checkBoxSearchWyplata);
            flowLayoutPanel8.Controls.Add(checkBoxSearchAnulowane);
            flowLayoutPanel8.Controls.Add(checkBoxSearchZakonczone);
            flowLayoutPanel8.Location = new System.Drawing.Point(394, 3);
            flowLayoutPanel8.Name = "flowLayoutPanel8";
            flowLayoutPanel8.Size = new System.Drawing.Size(217, 46);
            flowLayoutPanel8.TabIndex = 9;
            // 
            // radioButtonSearchZakonczone
            // 
            radioButtonSearchZakonczone.AutoSize = true;
            radioButtonSearchZakonczone.ForeColor = System.Drawing.Color.Gainsboro;
            radioButtonSearchZakonczone.Location = new System.Drawing.Point(3, 23);
            radioButtonSearchZakonczone.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            radioButtonSearchZakonczone.Name = "radioButtonSearchZakonczone";
            radioButtonSearchZakonczone.Size = new System.Drawing.Size(85, 17);
            radioButtonSearchZakonczone.TabIndex = 8;
            radioButtonSearchZakonczone.TabStop = true;
            radioButtonSearchZakonczone.Text = "Zakończone";
            radioButtonSearchZakonczone.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchStornowanie
            // 
            checkBoxSearchStornowanie.AutoSize = true;
            checkBoxSearchStornowanie.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchStornowanie.Location = new System.Drawing.Point(94, 23);
            checkBoxSearchStornowanie.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchStornowanie.Name = "checkBoxSearchStornowanie";
            checkBoxSearchStornowanie.Size = new System.Drawing.Size(85, 17);
            checkBoxSearchStornowanie.TabIndex = 9;
            checkBoxSearchStornowanie.Text = "Stornowanie";
            checkBoxSearchStornowanie.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchLogowanie
            // 
            checkBoxSearchLogowanie.AutoSize = true;
            checkBoxSearchLogowanie.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchLogowanie.Location = new System.Drawing.Point(3, 66);
            checkBoxSearchLogowanie.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchLogowanie.Name = "checkBoxSearchLogowanie";
            checkBoxSearchLogowanie.Size = new System.Drawing.Size(78, 17);
            checkBoxSearchLogowanie.TabIndex = 7;
            checkBoxSearchLogowanie.Text = "Logowanie";
            checkBoxSearchLogowanie.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchWplata
            // 
            checkBoxSearchWplata.AutoSize = true;
            checkBoxSearchWplata.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchWplata.Location = new System.Drawing.Point(87, 66);
            checkBoxSearchWplata.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchWplata.Name = "checkBoxSearchWplata";
            checkBoxSearchWplata.Size = new System.Drawing.Size(62, 17);
            checkBoxSearchWplata.TabIndex = 6;
            checkBoxSearchWplata.Text = "Wpłata";
            checkBoxSearchWplata.UseVisualStyleBackColor = true;
            // 
            // radioButtonSearchAnulowane
            // 
            radioButtonSearchAnulowane.AutoSize = true;
            radioButtonSearchAnulowane.ForeColor = System.Drawing.Color.Gainsboro;
            radioButtonSearchAnulowane.Location = new System.Drawing.Point(3, 109);
            radioButtonSearchAnulowane.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            radioButtonSearchAnulowane.Name = "radioButtonSearchAnulowane";
            radioButtonSearchAnulowane.Size = new System.Drawing.Size(78, 17);
            radioButtonSearchAnulowane.TabIndex = 4;
            radioButtonSearchAnulowane.TabStop = true;
            radioButtonSearchAnulowane.Text = "Anulowane";
            radioButtonSearchAnulowane.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchAnulowanie
            // 
            checkBoxSearchAnulowanie.AutoSize = true;
            checkBoxSearchAnulowanie.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchAnulowanie.Location = new System.Drawing.Point(87, 109);
            checkBoxSearchAnulowanie.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchAnulowanie.Name = "checkBoxSearchAnulowanie";
            checkBoxSearchAnulowanie.Size = new System.Drawing.Size(81, 17);
            checkBoxSearchAnulowanie.TabIndex = 5;
            checkBoxSearchAnulowanie.Text = "Anulowanie";
            checkBoxSearchAnulowanie.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchWylogowanie
            // 
            checkBoxSearchWylogowanie.AutoSize = true;
            checkBoxSearchWylogowanie.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchWylogowanie.Location = new System.Drawing.Point(3, 152);
            checkBoxSearchWylogowanie.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchWylogowanie.Name = "checkBoxSearchWylogowanie";
            checkBoxSearchWylogowanie.Size = new System.Drawing.Size(90, 17);
            checkBoxSearchWylogowanie.TabIndex = 3;
            checkBoxSearchWylogowanie.Text = "Wylogowanie";
            checkBoxSearchWylogowanie.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchWyplata
            // 
            checkBoxSearchWyplata.AutoSize = true;
            checkBoxSearchWyplata.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchWyplata.Location = new System.Drawing.Point(99, 152);
            checkBoxSearchWyplata.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchWyplata.Name = "checkBoxSearchWyplata";
            checkBoxSearchWyplata.Size = new System.Drawing.Size(67, 17);
            checkBoxSearchWyplata.TabIndex = 2;
            checkBoxSearchWyplata.Text = "Wypłata";
            checkBoxSearchWyplata.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchAnulowane
            // 
            checkBoxSearchAnulowane.AutoSize = true;
            checkBoxSearchAnulowane.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchAnulowane.Location = new System.Drawing.Point(3, 195);
            checkBoxSearchAnulowane.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchAnulowane.Name = "checkBoxSearchAnulowane";
            checkBoxSearchAnulowane.Size = new System.Drawing.Size(79, 17);
            checkBoxSearchAnulowane.TabIndex = 0;
            checkBoxSearchAnulowane.Text = "Anulowane";
            checkBoxSearchAnulowane.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchZakonczone
            // 
            checkBoxSearchZakonczone.AutoSize = true;
            checkBoxSearchZakonczone.ForeColor = System.Drawing.Color.Gainsboro;
            checkBoxSearchZakonczone.Location = new System.Drawing.Point(88, 195);
            checkBoxSearchZakonczone.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            checkBoxSearchZakonczone.Name = "checkBoxSearchZakonczone";
            checkBoxSearchZakonczone.Size = new System.Drawing.Size(86, 17);
            checkBoxSearchZakonczone.TabIndex = 1;
            checkBoxSearchZakonczone.Text = "Zakończone";
            checkBoxSearchZakonczone.UseVisualStyleBackColor = true;
            // 
            // flowPLU
            // 
            flowPLU.Controls.Add(labelSearchNrPLU);
            flowPLU.Controls.Add(textBoxSearchNrPLU);
            flowPLU.Location = new System.Drawing.Point(3, 55);
            flowPLU.Name = "flowPLU";
            flowPLU.Size = new System.Drawing.Size(130, 49);
            flowPLU.TabIndex = 3;
            // 
            // labelSearchNrPLU
            // 
            labelSearchNrPLU.AutoSize = true;
            labelSearchNrPLU.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchNrPLU.Location = new System.Drawing.Point(3, 0);
            labelSearchNrPLU.Name = "labelSearchNrPLU";
            labelSearchNrPLU.Size = new System.Drawing.Size(28, 13);
            labelSearchNrPLU.TabIndex = 1;
            labelSearchNrPLU.Text = "PLU";
            // 
            // textBoxSearchNrPLU
            // 
            textBoxSearchNrPLU.Location = new System.Drawing.Point(3, 16);
            textBoxSearchNrPLU.Name = "textBoxSearchNrPLU";
            textBoxSearchNrPLU.Size = new System.Drawing.Size(121, 20);
            textBoxSearchNrPLU.TabIndex = 0;
            // 
            // flowCena
            // 
            flowCena.Controls.Add(labelSearchCena);
            flowCena.Controls.Add(textBoxSearchCena);
            flowCena.Location = new System.Drawing.Point(139, 55);
            flowCena.Name = "flowCena";
            flowCena.Size = new System.Drawing.Size(119, 49);
            flowCena.TabIndex = 4;
            // 
            // labelSearchCena
            // 
            labelSearchCena.AutoSize = true;
            labelSearchCena.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchCena.Location = new System.Drawing.Point(3, 0);
            labelSearchCena.Name = "labelSearchCena";
            labelSearchCena.Size = new System.Drawing.Size(32, 13);
            labelSearchCena.TabIndex = 1;
            labelSearchCena.Text = "Cena";
            // 
            // textBoxSearchCena
            // 
            textBoxSearchCena.Location = new System.Drawing.Point(3, 16);
            textBoxSearchCena.Name = "textBoxSearchCena";
            textBoxSearchCena.Size = new System.Drawing.Size(110, 20);
            textBoxSearchCena.TabIndex = 0;
            // 
            // flowLayoutFormaPlatnosci
            // 
            flowLayoutFormaPlatnosci.Controls.Add(labelSearchFormaPlatnosci);
            flowLayoutFormaPlatnosci.Controls.Add(textBoxSearchFormaPlatnosci);
            flowLayoutFormaPlatnosci.Location = new System.Drawing.Point(264, 55);
            flowLayoutFormaPlatnosci.Name = "flowLayoutFormaPlatnosci";
            flowLayoutFormaPlatnosci.Size = new System.Drawing.Size(124, 49);
            flowLayoutFormaPlatnosci.TabIndex = 5;
            flowLayoutFormaPlatnosci.Visible = false;
            // 
            // labelSearchFormaPlatnosci
            // 
            labelSearchFormaPlatnosci.AutoSize = true;
            labelSearchFormaPlatnosci.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchFormaPlatnosci.Location = new System.Drawing.Point(3, 0);
            labelSearchFormaPlatnosci.Name = "labelSearchFormaPlatnosci";
            labelSearchFormaPlatnosci.Size = new System.Drawing.Size(83, 13);
            labelSearchFormaPlatnosci.TabIndex = 1;
            labelSearchFormaPlatnosci.Text = "Forma płatności";
            labelSearchFormaPlatnosci.Visible = false;
            // 
            // textBoxSearchFormaPlatnosci
            // 
            textBoxSearchFormaPlatnosci.Location = new System.Drawing.Point(3, 16);
            textBoxSearchFormaPlatnosci.Name = "textBoxSearchFormaPlatnosci";
            textBoxSearchFormaPlatnosci.Size = new System.Drawing.Size(114, 20);
            textBoxSearchFormaPlatnosci.TabIndex = 0;
            textBoxSearchFormaPlatnosci.Visible = false;
            // 
            // flowLayoutPanel10
            // 
            flowLayoutPanel10.Controls.Add(labelSearchingParagonNaKwote);
            flowLayoutPanel10.Controls.Add(textBoxSearchingParagonNaKwote);
            flowLayoutPanel10.Location = new System.Drawing.Point(394, 55);
            flowLayoutPanel10.Name = "flowLayoutPanel10";
            flowLayoutPanel10.Size = new System.Drawing.Size(117, 49);
            flowLayoutPanel10.TabIndex = 6;
            flowLayoutPanel10.Visible = false;
            // 
            // labelSearchingParagonNaKwote
            // 
            labelSearchingParagonNaKwote.AutoSize = true;
            labelSearchingParagonNaKwote.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchingParagonNaKwote.Location = new System.Drawing.Point(3, 0);
            labelSearchingParagonNaKwote.Name = "labelSearchingParagonNaKwote";
            labelSearchingParagonNaKwote.Size = new System.Drawing.Size(94, 13);
            labelSearchingParagonNaKwote.TabIndex = 1;
            labelSearchingParagonNaKwote.Text = "Paragon na kwotę";
            labelSearchingParagonNaKwote.Visible = false;
            // 
            // textBoxSearchingParagonNaKwote
            // 
            textBoxSearchingParagonNaKwote.Location = new System.Drawing.Point(3, 16);
            textBoxSearchingParagonNaKwote.Name = "textBoxSearchingParagonNaKwote";
            textBoxSearchingParagonNaKwote.Size = new System.Drawing.Size(114, 20);
            textBoxSearchingParagonNaKwote.TabIndex = 0;
            textBoxSearchingParagonNaKwote.Visible = false;
            // 
            // flowLRabat
            // 
            flowLRabat.Controls.Add(flowLayoutPanel3);
            flowLRabat.Controls.Add(textBoxSearchRabat);
            flowLRabat.Controls.Add(comboBoxSearchTypRabatu);
            flowLRabat.Location = new System.Drawing.Point(514, 52);
            flowLRabat.Margin = new System.Windows.Forms.Padding(0);
            flowLRabat.Name = "flowLRabat";
            flowLRabat.Size = new System.Drawing.Size(162, 49);
            flowLRabat.TabIndex = 7;
            flowLRabat.Paint += flowLRabat_Paint;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.Controls.Add(labelSearchRabat);
            flowLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(151, 15);
            flowLayoutPanel3.TabIndex = 3;
            // 
            // labelSearchRabat
            // 
            labelSearchRabat.AutoSize = true;
            labelSearchRabat.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchRabat.Location = new System.Drawing.Point(3, 0);
            labelSearchRabat.Name = "labelSearchRabat";
            labelSearchRabat.Size = new System.Drawing.Size(96, 13);
            labelSearchRabat.TabIndex = 2;
            labelSearchRabat.Text = "Rabat do produktu";
            // 
            // textBoxSearchRabat
            // 
            textBoxSearchRabat.Location = new System.Drawing.Point(0, 23);
            textBoxSearchRabat.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            textBoxSearchRabat.Name = "textBoxSearchRabat";
            textBoxSearchRabat.Size = new System.Drawing.Size(91, 20);
            textBoxSearchRabat.TabIndex = 0;
            // 
            // comboBoxSearchTypRabatu
            // 
            comboBoxSearchTypRabatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxSearchTypRabatu.FormattingEnabled = true;
            comboBoxSearchTypRabatu.Location = new System.Drawing.Point(93, 23);
            comboBoxSearchTypRabatu.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            comboBoxSearchTypRabatu.Name = "comboBoxSearchTypRabatu";
            comboBoxSearchTypRabatu.Size = new System.Drawing.Size(56, 21);
            comboBoxSearchTypRabatu.TabIndex = 1;
            // 
            // flowLayoutSearchKwotaParag
            // 
            flowLayoutSearchKwotaParag.Controls.Add(labelSearchKwotaParag);
            flowLayoutSearchKwotaParag.Controls.Add(textBoxSearchKwotaParag);
            flowLayoutSearchKwotaParag.Location = new System.Drawing.Point(3, 110);
            flowLayoutSearchKwotaParag.Name = "flowLayoutSearchKwotaParag";
            flowLayoutSearchKwotaParag.Size = new System.Drawing.Size(99, 40);
            flowLayoutSearchKwotaParag.TabIndex = 5;
            // 
            // labelSearchKwotaParag
            // 
            labelSearchKwotaParag.AutoSize = true;
            labelSearchKwotaParag.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchKwotaParag.Location = new System.Drawing.Point(3, 0);
            labelSearchKwotaParag.Name = "labelSearchKwotaParag";
            labelSearchKwotaParag.Size = new System.Drawing.Size(59, 13);
            labelSearchKwotaParag.TabIndex = 1;
            labelSearchKwotaParag.Text = "Do zapłaty";
            // 
            // textBoxSearchKwotaParag
            // 
            textBoxSearchKwotaParag.Location = new System.Drawing.Point(3, 16);
            textBoxSearchKwotaParag.Name = "textBoxSearchKwotaParag";
            textBoxSearchKwotaParag.Size = new System.Drawing.Size(110, 20);
            textBoxSearchKwotaParag.TabIndex = 0;
            // 
            // labelSearchRodzajOperacji
            // 
            labelSearchRodzajOperacji.AutoSize = true;
            labelSearchRodzajOperacji.ForeColor = System.Drawing.Color.Gainsboro;
            labelSearchRodzajOperacji.Location = new System.Drawing.Point(473, 7);
            labelSearchRodzajOperacji.Name = "labelSearchRodzajOperacji";
            labelSearchRodzajOperacji.Size = new System.Drawing.Size(116, 13);
            labelSearchRodzajOperacji.TabIndex = 71;
            labelSearchRodzajOperacji.Text = "Wybierz rodzaj operacji";
            // 
            // comboBoxSearchRodzajOperacji
            // 
            comboBoxSearchRodzajOperacji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxSearchRodzajOperacji.FormattingEnabled = true;
            comboBoxSearchRodzajOperacji.Location = new System.Drawing.Point(153, 3);
            comboBoxSearchRodzajOperacji.Name = "comboBoxSearchRodzajOperacji";
            comboBoxSearchRodzajOperacji.Size = new System.Drawing.Size(139, 21);
            comboBoxSearchRodzajOperacji.TabIndex = 63;
            comboBoxSearchRodzajOperacji.SelectedIndexChanged += comboBoxSearchRodzajOperacji_SelectedIndexChanged;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.WindowFrame;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.ContextMenuStrip = nContextMenu1;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Location = new System.Drawing.Point(0, 478);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.ShowCellToolTips = false;
            dataGridView1.Size = new System.Drawing.Size(1208, 349);
            dataGridView1.TabIndex = 70;
            dataGridView1.DataSourceChanged += dataGridView1_DataSourceChanged;
            dataGridView1.CellContentClick += dataGridView1_CellContentClick;
            dataGridView1.CellMouseDoubleClick += dataGridView1_CellMouseDoubleClick;
            dataGridView1.CellMouseDown += dataGridView1_CellMouseDown;
            dataGridView1.VisibleChanged += dataGridView1_VisibleChanged;
            dataGridView1.MouseClick += dataGridView1_MouseClick;
            dataGridView1.MouseDown += dataGridView1_MouseDown;
            // 
            // nContextMenu1
            // 
            nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { eksportujDoAviToolStripMenuItem, odtwórzNagranieToolStripMenuItem, pokażObrazZKameryToolStripMenuItem1 });
            nContextMenu1.Name = "nContextMenu1";
            nContextMenu1.Size = new System.Drawing.Size(188, 70);
            // 
            // eksportujDoAviToolStripMenuItem
            // 
            eksportujDoAviToolStripMenuItem.Name = "eksportujDoAviToolStripMenuItem";
            eksportujDoAviToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            eksportujDoAviToolStripMenuItem.Text = "Eksportuj do avi";
            eksportujDoAviToolStripMenuItem.Click += eksportujDoAviToolStripMenuItem_Click;
            // 
            // odtwórzNagranieToolStripMenuItem
            // 
            odtwórzNagranieToolStripMenuItem.Name = "odtwórzNagranieToolStripMenuItem";
            odtwórzNagranieToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            odtwórzNagranieToolStripMenuItem.Text = "Odtwórz nagranie";
            odtwórzNagranieToolStripMenuItem.Click += odtwórzNagranieToolStripMenuItem_Click;
            // 
            // pokażObrazZKameryToolStripMenuItem1
            // 
            pokażObrazZKameryToolStripMenuItem1.Name = "pokażObrazZKameryToolStripMenuItem1";
            pokażObrazZKameryToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            pokażObrazZKameryToolStripMenuItem1.Text = "Pokaż obraz z kamery";
            pokażObrazZKameryToolStripMenuItem1.Click += pokażObrazZKameryToolStripMenuItem1_Click;
            // 
            // comboBoxPosList
            // 
            comboBoxPosList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPosList.FormattingEnabled = true;
            comboBoxPosList.Location = new System.Drawing.Point(9, 26);
            comboBoxPosList.Name = "comboBoxPosList";
            comboBoxPosList.Size = new System.Drawing.Size(121, 21);
            comboBoxPosList.TabIndex = 59;
            comboBoxPosList.SelectedIndexChanged += comboBoxPosList_SelectedIndexChanged;
            comboBoxPosList.SelectionChangeCommitted += comboBoxPosList_SelectionChangeCommitted;
            comboBoxPosList.Click += comboBoxPosList_Click;
            comboBoxPosList.MouseClick += comboBoxPosList_MouseClick;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.Gainsboro;
            label6.Location = new System.Drawing.Point(6, 7);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(119, 13);
            label6.TabIndex = 69;
            label6.Text = "Wybierz urządzenie pos";
            // 
            // labelWithThisWord
            // 
            labelWithThisWord.AutoSize = true;
            labelWithThisWord.ForeColor = System.Drawing.Color.Gainsboro;
            labelWithThisWord.Location = new System.Drawing.Point(471, 7);
            labelWithThisWord.Name = "labelWithThisWord";
            labelWithThisWord.Size = new System.Drawing.Size(67, 13);
            labelWithThisWord.TabIndex = 68;
            labelWithThisWord.Text = "ze słowem...";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Gainsboro;
            label2.Location = new System.Drawing.Point(302, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(21, 13);
            label2.TabIndex = 67;
            label2.Text = "Do";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Gainsboro;
            label1.Location = new System.Drawing.Point(133, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(21, 13);
            label1.TabIndex = 66;
            label1.Text = "Od";
            // 
            // textBoxWithThisWord
            // 
            textBoxWithThisWord.Location = new System.Drawing.Point(298, 3);
            textBoxWithThisWord.Name = "textBoxWithThisWord";
            textBoxWithThisWord.Size = new System.Drawing.Size(137, 20);
            textBoxWithThisWord.TabIndex = 62;
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker2.Location = new System.Drawing.Point(305, 27);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new System.Drawing.Size(163, 20);
            dateTimePicker2.TabIndex = 61;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker1.Location = new System.Drawing.Point(136, 27);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(163, 20);
            dateTimePicker1.TabIndex = 60;
            // 
            // ctrlNPictureSearch
            // 
            ctrlNPictureSearch.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ctrlNPictureSearch.HideText = false;
            ctrlNPictureSearch.Location = new System.Drawing.Point(441, 3);
            ctrlNPictureSearch.Name = "ctrlNPictureSearch";
            ctrlNPictureSearch.Size = new System.Drawing.Size(163, 22);
            ctrlNPictureSearch.Status = NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            ctrlNPictureSearch.TabIndex = 64;
            ctrlNPictureSearch.Text = "Wyszukaj";
            ctrlNPictureSearch.ToolTipString = "";
            ctrlNPictureSearch.Click += ctrlNPictureSearch_Click;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(label20);
            flowLayoutPanel2.Controls.Add(labelSearchCount);
            flowLayoutPanel2.Controls.Add(textBox1);
            flowLayoutPanel2.Controls.Add(button1);
            flowLayoutPanel2.Location = new System.Drawing.Point(12, 463);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(723, 24);
            flowLayoutPanel2.TabIndex = 75;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(137, 3);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(510, 20);
            textBox1.TabIndex = 76;
            textBox1.Visible = false;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(653, 3);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(54, 23);
            button1.TabIndex = 77;
            button1.Text = "Search";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += button1_Click;
            // 
            // flowLayoutPanelTHERMAL
            // 
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalName);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalCount);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalValue);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalPrice);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalTotal);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalRest);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalSystemNb);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalEmployeeNumber);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalTypeOfPayment);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalCashRegister);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalOrderNumber);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalDiscount);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalCashier);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalCancelation);
            flowLayoutPanelTHERMAL.Controls.Add(flowLayoutPanelThermalStorno);
            flowLayoutPanelTHERMAL.Location = new System.Drawing.Point(3, 118);
            flowLayoutPanelTHERMAL.Name = "flowLayoutPanelTHERMAL";
            flowLayoutPanelTHERMAL.Size = new System.Drawing.Size(697, 192);
            flowLayoutPanelTHERMAL.TabIndex = 78;
            // 
            // flowLayoutPanelThermalName
            // 
            flowLayoutPanelThermalName.Controls.Add(labelThermalName);
            flowLayoutPanelThermalName.Controls.Add(textBoxThermalName);
            flowLayoutPanelThermalName.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanelThermalName.Name = "flowLayoutPanelThermalName";
            flowLayoutPanelThermalName.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalName.TabIndex = 0;
            // 
            // labelThermalName
            // 
            labelThermalName.ForeColor = System.Drawing.Color.White;
            labelThermalName.Location = new System.Drawing.Point(5, 5);
            labelThermalName.Margin = new System.Windows.Forms.Padding(5);
            labelThermalName.Name = "labelThermalName";
            labelThermalName.Size = new System.Drawing.Size(100, 13);
            labelThermalName.TabIndex = 0;
            labelThermalName.Text = "Product name";
            // 
            // textBoxThermalName
            // 
            textBoxThermalName.Location = new System.Drawing.Point(113, 3);
            textBoxThermalName.Name = "textBoxThermalName";
            textBoxThermalName.Size = new System.Drawing.Size(100, 20);
            textBoxThermalName.TabIndex = 1;
            // 
            // flowLayoutPanelThermalCount
            // 
            flowLayoutPanelThermalCount.Controls.Add(labelThermalCount);
            flowLayoutPanelThermalCount.Controls.Add(textBoxThermalCount);
            flowLayoutPanelThermalCount.Location = new System.Drawing.Point(229, 3);
            flowLayoutPanelThermalCount.Name = "flowLayoutPanelThermalCount";
            flowLayoutPanelThermalCount.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalCount.TabIndex = 1;
            // 
            // labelThermalCount
            // 
            labelThermalCount.ForeColor = System.Drawing.Color.White;
            labelThermalCount.Location = new System.Drawing.Point(5, 5);
            labelThermalCount.Margin = new System.Windows.Forms.Padding(5);
            labelThermalCount.Name = "labelThermalCount";
            labelThermalCount.Size = new System.Drawing.Size(100, 13);
            labelThermalCount.TabIndex = 0;
            labelThermalCount.Text = "Count";
            // 
            // textBoxThermalCount
            // 
            textBoxThermalCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            textBoxThermalCount.Location = new System.Drawing.Point(113, 3);
            textBoxThermalCount.Name = "textBoxThermalCount";
            textBoxThermalCount.Size = new System.Drawing.Size(100, 20);
            textBoxThermalCount.TabIndex = 1;
            // 
            // flowLayoutPanelThermalValue
            // 
            flowLayoutPanelThermalValue.Controls.Add(labelThermalValue);
            flowLayoutPanelThermalValue.Controls.Add(textBoxThermalValue);
            flowLayoutPanelThermalValue.Location = new System.Drawing.Point(455, 3);
            flowLayoutPanelThermalValue.Name = "flowLayoutPanelThermalValue";
            flowLayoutPanelThermalValue.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalValue.TabIndex = 2;
            // 
            // labelThermalValue
            // 
            labelThermalValue.ForeColor = System.Drawing.Color.White;
            labelThermalValue.Location = new System.Drawing.Point(5, 5);
            labelThermalValue.Margin = new System.Windows.Forms.Padding(5);
            labelThermalValue.Name = "labelThermalValue";
            labelThermalValue.Size = new System.Drawing.Size(100, 13);
            labelThermalValue.TabIndex = 0;
            labelThermalValue.Text = "Value";
            // 
            // textBoxThermalValue
            // 
            textBoxThermalValue.Location = new System.Drawing.Point(113, 3);
            textBoxThermalValue.Name = "textBoxThermalValue";
            textBoxThermalValue.Size = new System.Drawing.Size(100, 20);
            textBoxThermalValue.TabIndex = 1;
            // 
            // flowLayoutPanelThermalPrice
            // 
            flowLayoutPanelThermalPrice.Controls.Add(labelThermalPrice);
            flowLayoutPanelThermalPrice.Controls.Add(textBoxThermalPrice);
            flowLayoutPanelThermalPrice.Location = new System.Drawing.Point(3, 35);
            flowLayoutPanelThermalPrice.Name = "flowLayoutPanelThermalPrice";
            flowLayoutPanelThermalPrice.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalPrice.TabIndex = 3;
            // 
            // labelThermalPrice
            // 
            labelThermalPrice.ForeColor = System.Drawing.Color.White;
            labelThermalPrice.Location = new System.Drawing.Point(5, 5);
            labelThermalPrice.Margin = new System.Windows.Forms.Padding(5);
            labelThermalPrice.Name = "labelThermalPrice";
            labelThermalPrice.Size = new System.Drawing.Size(100, 13);
            labelThermalPrice.TabIndex = 0;
            labelThermalPrice.Text = "Price";
            // 
            // textBoxThermalPrice
            // 
            textBoxThermalPrice.Location = new System.Drawing.Point(113, 3);
            textBoxThermalPrice.Name = "textBoxThermalPrice";
            textBoxThermalPrice.Size = new System.Drawing.Size(100, 20);
            textBoxThermalPrice.TabIndex = 1;
            // 
            // flowLayoutPanelThermalTotal
            // 
            flowLayoutPanelThermalTotal.Controls.Add(labelThermalTotal);
            flowLayoutPanelThermalTotal.Controls.Add(textBoxThermalTotal);
            flowLayoutPanelThermalTotal.Location = new System.Drawing.Point(229, 35);
            flowLayoutPanelThermalTotal.Name = "flowLayoutPanelThermalTotal";
            flowLayoutPanelThermalTotal.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalTotal.TabIndex = 5;
            // 
            // labelThermalTotal
            // 
            labelThermalTotal.ForeColor = System.Drawing.Color.White;
            labelThermalTotal.Location = new System.Drawing.Point(5, 5);
            labelThermalTotal.Margin = new System.Windows.Forms.Padding(5);
            labelThermalTotal.Name = "labelThermalTotal";
            labelThermalTotal.Size = new System.Drawing.Size(100, 13);
            labelThermalTotal.TabIndex = 0;
            labelThermalTotal.Text = "Total";
            // 
            // textBoxThermalTotal
            // 
            textBoxThermalTotal.Location = new System.Drawing.Point(113, 3);
            textBoxThermalTotal.Name = "textBoxThermalTotal";
            textBoxThermalTotal.Size = new System.Drawing.Size(100, 20);
            textBoxThermalTotal.TabIndex = 1;
            // 
            // flowLayoutPanelThermalRest
            // 
            flowLayoutPanelThermalRest.Controls.Add(labelThermalRest);
            flowLayoutPanelThermalRest.Controls.Add(textBoxThermalRest);
            flowLayoutPanelThermalRest.Location = new System.Drawing.Point(455, 35);
            flowLayoutPanelThermalRest.Name = "flowLayoutPanelThermalRest";
            flowLayoutPanelThermalRest.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalRest.TabIndex = 11;
            // 
            // labelThermalRest
            // 
            labelThermalRest.ForeColor = System.Drawing.Color.White;
            labelThermalRest.Location = new System.Drawing.Point(5, 5);
            labelThermalRest.Margin = new System.Windows.Forms.Padding(5);
            labelThermalRest.Name = "labelThermalRest";
            labelThermalRest.Size = new System.Drawing.Size(100, 13);
            labelThermalRest.TabIndex = 0;
            labelThermalRest.Text = "Rest";
            // 
            // textBoxThermalRest
            // 
            textBoxThermalRest.Location = new System.Drawing.Point(113, 3);
            textBoxThermalRest.Name = "textBoxThermalRest";
            textBoxThermalRest.Size = new System.Drawing.Size(100, 20);
            textBoxThermalRest.TabIndex = 1;
            // 
            // flowLayoutPanelThermalSystemNb
            // 
            flowLayoutPanelThermalSystemNb.Controls.Add(labelThermalSystemNb);
            flowLayoutPanelThermalSystemNb.Controls.Add(textBoxThermalSystemNb);
            flowLayoutPanelThermalSystemNb.Location = new System.Drawing.Point(3, 67);
            flowLayoutPanelThermalSystemNb.Name = "flowLayoutPanelThermalSystemNb";
            flowLayoutPanelThermalSystemNb.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalSystemNb.TabIndex = 4;
            // 
            // labelThermalSystemNb
            // 
            labelThermalSystemNb.ForeColor = System.Drawing.Color.White;
            labelThermalSystemNb.Location = new System.Drawing.Point(5, 5);
            labelThermalSystemNb.Margin = new System.Windows.Forms.Padding(5);
            labelThermalSystemNb.Name = "labelThermalSystemNb";
            labelThermalSystemNb.Size = new System.Drawing.Size(100, 13);
            labelThermalSystemNb.TabIndex = 0;
            labelThermalSystemNb.Text = "System number";
            // 
            // textBoxThermalSystemNb
            // 
            textBoxThermalSystemNb.Location = new System.Drawing.Point(113, 3);
            textBoxThermalSystemNb.Name = "textBoxThermalSystemNb";
            textBoxThermalSystemNb.Size = new System.Drawing.Size(100, 20);
            textBoxThermalSystemNb.TabIndex = 1;
            // 
            // flowLayoutPanelThermalEmployeeNumber
            // 
            flowLayoutPanelThermalEmployeeNumber.Controls.Add(labelThermalEmployeeNumber);
            flowLayoutPanelThermalEmployeeNumber.Controls.Add(textBoxThermalEmployeeNumber);
            flowLayoutPanelThermalEmployeeNumber.Location = new System.Drawing.Point(229, 67);
            flowLayoutPanelThermalEmployeeNumber.Name = "flowLayoutPanelThermalEmployeeNumber";
            flowLayoutPanelThermalEmployeeNumber.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalEmployeeNumber.TabIndex = 14;
            // 
            // labelThermalEmployeeNumber
            // 
            labelThermalEmployeeNumber.ForeColor = System.Drawing.Color.White;
            labelThermalEmployeeNumber.Location = new System.Drawing.Point(5, 5);
            labelThermalEmployeeNumber.Margin = new System.Windows.Forms.Padding(5);
            labelThermalEmployeeNumber.Name = "labelThermalEmployeeNumber";
            labelThermalEmployeeNumber.Size = new System.Drawing.Size(100, 13);
            labelThermalEmployeeNumber.TabIndex = 0;
            labelThermalEmployeeNumber.Text = "Employee number";
            // 
            // textBoxThermalEmployeeNumber
            // 
            textBoxThermalEmployeeNumber.Location = new System.Drawing.Point(113, 3);
            textBoxThermalEmployeeNumber.Name = "textBoxThermalEmployeeNumber";
            textBoxThermalEmployeeNumber.Size = new System.Drawing.Size(100, 20);
            textBoxThermalEmployeeNumber.TabIndex = 1;
            // 
            // flowLayoutPanelThermalTypeOfPayment
            // 
            flowLayoutPanelThermalTypeOfPayment.Controls.Add(labelThermalTypeOfPayment);
            flowLayoutPanelThermalTypeOfPayment.Controls.Add(comboBoxThermalPaymentType);
            flowLayoutPanelThermalTypeOfPayment.Controls.Add(labelThermalPaymentValue);
            flowLayoutPanelThermalTypeOfPayment.Controls.Add(textBoxThermalPaymentValue);
            flowLayoutPanelThermalTypeOfPayment.Location = new System.Drawing.Point(3, 99);
            flowLayoutPanelThermalTypeOfPayment.Name = "flowLayoutPanelThermalTypeOfPayment";
            flowLayoutPanelThermalTypeOfPayment.Size = new System.Drawing.Size(445, 27);
            flowLayoutPanelThermalTypeOfPayment.TabIndex = 12;
            // 
            // labelThermalTypeOfPayment
            // 
            labelThermalTypeOfPayment.ForeColor = System.Drawing.Color.White;
            labelThermalTypeOfPayment.Location = new System.Drawing.Point(5, 5);
            labelThermalTypeOfPayment.Margin = new System.Windows.Forms.Padding(5);
            labelThermalTypeOfPayment.Name = "labelThermalTypeOfPayment";
            labelThermalTypeOfPayment.Size = new System.Drawing.Size(100, 13);
            labelThermalTypeOfPayment.TabIndex = 0;
            labelThermalTypeOfPayment.Text = "Type of payment";
            // 
            // comboBoxThermalPaymentType
            // 
            comboBoxThermalPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxThermalPaymentType.FormattingEnabled = true;
            comboBoxThermalPaymentType.Location = new System.Drawing.Point(113, 3);
            comboBoxThermalPaymentType.Name = "comboBoxThermalPaymentType";
            comboBoxThermalPaymentType.Size = new System.Drawing.Size(100, 21);
            comboBoxThermalPaymentType.TabIndex = 1;
            // 
            // labelThermalPaymentValue
            // 
            labelThermalPaymentValue.ForeColor = System.Drawing.Color.White;
            labelThermalPaymentValue.Location = new System.Drawing.Point(231, 5);
            labelThermalPaymentValue.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            labelThermalPaymentValue.Name = "labelThermalPaymentValue";
            labelThermalPaymentValue.Size = new System.Drawing.Size(100, 13);
            labelThermalPaymentValue.TabIndex = 3;
            labelThermalPaymentValue.Text = "Payment value";
            // 
            // textBoxThermalPaymentValue
            // 
            textBoxThermalPaymentValue.Location = new System.Drawing.Point(339, 3);
            textBoxThermalPaymentValue.Name = "textBoxThermalPaymentValue";
            textBoxThermalPaymentValue.Size = new System.Drawing.Size(100, 20);
            textBoxThermalPaymentValue.TabIndex = 2;
            // 
            // flowLayoutPanelThermalCashRegister
            // 
            flowLayoutPanelThermalCashRegister.Controls.Add(labelThermalCashRegister);
            flowLayoutPanelThermalCashRegister.Controls.Add(textBoxThermalCashRegister);
            flowLayoutPanelThermalCashRegister.Location = new System.Drawing.Point(454, 99);
            flowLayoutPanelThermalCashRegister.Name = "flowLayoutPanelThermalCashRegister";
            flowLayoutPanelThermalCashRegister.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalCashRegister.TabIndex = 9;
            // 
            // labelThermalCashRegister
            // 
            labelThermalCashRegister.ForeColor = System.Drawing.Color.White;
            labelThermalCashRegister.Location = new System.Drawing.Point(5, 5);
            labelThermalCashRegister.Margin = new System.Windows.Forms.Padding(5);
            labelThermalCashRegister.Name = "labelThermalCashRegister";
            labelThermalCashRegister.Size = new System.Drawing.Size(100, 13);
            labelThermalCashRegister.TabIndex = 0;
            labelThermalCashRegister.Text = "Cash register";
            // 
            // textBoxThermalCashRegister
            // 
            textBoxThermalCashRegister.Location = new System.Drawing.Point(113, 3);
            textBoxThermalCashRegister.Name = "textBoxThermalCashRegister";
            textBoxThermalCashRegister.Size = new System.Drawing.Size(100, 20);
            textBoxThermalCashRegister.TabIndex = 1;
            // 
            // flowLayoutPanelThermalOrderNumber
            // 
            flowLayoutPanelThermalOrderNumber.Controls.Add(labelThermalOrderNumber);
            flowLayoutPanelThermalOrderNumber.Controls.Add(textBoxThermalOrderNumber);
            flowLayoutPanelThermalOrderNumber.Location = new System.Drawing.Point(3, 132);
            flowLayoutPanelThermalOrderNumber.Name = "flowLayoutPanelThermalOrderNumber";
            flowLayoutPanelThermalOrderNumber.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalOrderNumber.TabIndex = 13;
            // 
            // labelThermalOrderNumber
            // 
            labelThermalOrderNumber.ForeColor = System.Drawing.Color.White;
            labelThermalOrderNumber.Location = new System.Drawing.Point(5, 5);
            labelThermalOrderNumber.Margin = new System.Windows.Forms.Padding(5);
            labelThermalOrderNumber.Name = "labelThermalOrderNumber";
            labelThermalOrderNumber.Size = new System.Drawing.Size(100, 13);
            labelThermalOrderNumber.TabIndex = 0;
            labelThermalOrderNumber.Text = "Order number";
            // 
            // textBoxThermalOrderNumber
            // 
            textBoxThermalOrderNumber.Location = new System.Drawing.Point(113, 3);
            textBoxThermalOrderNumber.Name = "textBoxThermalOrderNumber";
            textBoxThermalOrderNumber.Size = new System.Drawing.Size(100, 20);
            textBoxThermalOrderNumber.TabIndex = 1;
            // 
            // flowLayoutPanelThermalDiscount
            // 
            flowLayoutPanelThermalDiscount.Controls.Add(labelThermalDiscountType);
            flowLayoutPanelThermalDiscount.Controls.Add(comboBoxThermalDiscountType);
            flowLayoutPanelThermalDiscount.Controls.Add(labelThermalDiscountValue);
            flowLayoutPanelThermalDiscount.Controls.Add(textBoxThermalDiscountValue);
            flowLayoutPanelThermalDiscount.Location = new System.Drawing.Point(229, 132);
            flowLayoutPanelThermalDiscount.Name = "flowLayoutPanelThermalDiscount";
            flowLayoutPanelThermalDiscount.Size = new System.Drawing.Size(445, 27);
            flowLayoutPanelThermalDiscount.TabIndex = 15;
            // 
            // labelThermalDiscountType
            // 
            labelThermalDiscountType.ForeColor = System.Drawing.Color.White;
            labelThermalDiscountType.Location = new System.Drawing.Point(5, 5);
            labelThermalDiscountType.Margin = new System.Windows.Forms.Padding(5);
            labelThermalDiscountType.Name = "labelThermalDiscountType";
            labelThermalDiscountType.Size = new System.Drawing.Size(100, 13);
            labelThermalDiscountType.TabIndex = 0;
            labelThermalDiscountType.Text = "Discount type";
            // 
            // comboBoxThermalDiscountType
            // 
            comboBoxThermalDiscountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxThermalDiscountType.FormattingEnabled = true;
            comboBoxThermalDiscountType.Location = new System.Drawing.Point(113, 3);
            comboBoxThermalDiscountType.Name = "comboBoxThermalDiscountType";
            comboBoxThermalDiscountType.Size = new System.Drawing.Size(100, 21);
            comboBoxThermalDiscountType.TabIndex = 1;
            comboBoxThermalDiscountType.SelectedIndexChanged += comboBoxThermalDiscountType_SelectedIndexChanged;
            // 
            // labelThermalDiscountValue
            // 
            labelThermalDiscountValue.ForeColor = System.Drawing.Color.White;
            labelThermalDiscountValue.Location = new System.Drawing.Point(231, 5);
            labelThermalDiscountValue.Margin = new System.Windows.Forms.Padding(15, 5, 5, 5);
            labelThermalDiscountValue.Name = "labelThermalDiscountValue";
            labelThermalDiscountValue.Size = new System.Drawing.Size(100, 13);
            labelThermalDiscountValue.TabIndex = 3;
            labelThermalDiscountValue.Text = "Discount value";
            // 
            // textBoxThermalDiscountValue
            // 
            textBoxThermalDiscountValue.Location = new System.Drawing.Point(339, 3);
            textBoxThermalDiscountValue.Name = "textBoxThermalDiscountValue";
            textBoxThermalDiscountValue.Size = new System.Drawing.Size(100, 20);
            textBoxThermalDiscountValue.TabIndex = 2;
            // 
            // flowLayoutPanelThermalCashier
            // 
            flowLayoutPanelThermalCashier.Controls.Add(labelThermalCashier);
            flowLayoutPanelThermalCashier.Controls.Add(textBoxThermalCashier);
            flowLayoutPanelThermalCashier.Location = new System.Drawing.Point(3, 165);
            flowLayoutPanelThermalCashier.Name = "flowLayoutPanelThermalCashier";
            flowLayoutPanelThermalCashier.Size = new System.Drawing.Size(220, 26);
            flowLayoutPanelThermalCashier.TabIndex = 6;
            // 
            // labelThermalCashier
            // 
            labelThermalCashier.ForeColor = System.Drawing.Color.White;
            labelThermalCashier.Location = new System.Drawing.Point(5, 5);
            labelThermalCashier.Margin = new System.Windows.Forms.Padding(5);
            labelThermalCashier.Name = "labelThermalCashier";
            labelThermalCashier.Size = new System.Drawing.Size(100, 13);
            labelThermalCashier.TabIndex = 0;
            labelThermalCashier.Text = "Cashier";
            // 
            // textBoxThermalCashier
            // 
            textBoxThermalCashier.Location = new System.Drawing.Point(113, 3);
            textBoxThermalCashier.Name = "textBoxThermalCashier";
            textBoxThermalCashier.Size = new System.Drawing.Size(100, 20);
            textBoxThermalCashier.TabIndex = 1;
            // 
            // flowLayoutPanelThermalCancelation
            // 
            flowLayoutPanelThermalCancelation.Controls.Add(checkBoxThermalCancelation);
            flowLayoutPanelThermalCancelation.Location = new System.Drawing.Point(229, 165);
            flowLayoutPanelThermalCancelation.Name = "flowLayoutPanelThermalCancelation";
            flowLayoutPanelThermalCancelation.Size = new System.Drawing.Size(105, 23);
            flowLayoutPanelThermalCancelation.TabIndex = 8;
            // 
            // checkBoxThermalCancelation
            // 
            checkBoxThermalCancelation.ForeColor = System.Drawing.Color.White;
            checkBoxThermalCancelation.Location = new System.Drawing.Point(3, 3);
            checkBoxThermalCancelation.Name = "checkBoxThermalCancelation";
            checkBoxThermalCancelation.Size = new System.Drawing.Size(100, 17);
            checkBoxThermalCancelation.TabIndex = 1;
            checkBoxThermalCancelation.Text = "Cancelation";
            checkBoxThermalCancelation.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelThermalStorno
            // 
            flowLayoutPanelThermalStorno.Controls.Add(checkBoxThermalStorno);
            flowLayoutPanelThermalStorno.Location = new System.Drawing.Point(340, 165);
            flowLayoutPanelThermalStorno.Name = "flowLayoutPanelThermalStorno";
            flowLayoutPanelThermalStorno.Size = new System.Drawing.Size(110, 23);
            flowLayoutPanelThermalStorno.TabIndex = 7;
            // 
            // checkBoxThermalStorno
            // 
            checkBoxThermalStorno.ForeColor = System.Drawing.Color.White;
            checkBoxThermalStorno.Location = new System.Drawing.Point(3, 3);
            checkBoxThermalStorno.Name = "checkBoxThermalStorno";
            checkBoxThermalStorno.Size = new System.Drawing.Size(105, 17);
            checkBoxThermalStorno.TabIndex = 1;
            checkBoxThermalStorno.Text = "Storno";
            checkBoxThermalStorno.UseVisualStyleBackColor = true;
            // 
            // comboBoxThermalActionType
            // 
            comboBoxThermalActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxThermalActionType.FormattingEnabled = true;
            comboBoxThermalActionType.Location = new System.Drawing.Point(3, 3);
            comboBoxThermalActionType.Name = "comboBoxThermalActionType";
            comboBoxThermalActionType.Size = new System.Drawing.Size(144, 21);
            comboBoxThermalActionType.TabIndex = 79;
            comboBoxThermalActionType.SelectedIndexChanged += comboBoxThermalActionType_SelectedIndexChanged;
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.Controls.Add(comboBoxThermalActionType);
            flowLayoutPanel4.Controls.Add(comboBoxSearchRodzajOperacji);
            flowLayoutPanel4.Controls.Add(textBoxWithThisWord);
            flowLayoutPanel4.Controls.Add(ctrlNPictureSearch);
            flowLayoutPanel4.Controls.Add(ctrlNPictureCSV);
            flowLayoutPanel4.Location = new System.Drawing.Point(474, 26);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new System.Drawing.Size(809, 27);
            flowLayoutPanel4.TabIndex = 81;
            flowLayoutPanel4.VisibleChanged += flowLayoutPanel4_VisibleChanged;
            // 
            // ctrlNPictureCSV
            // 
            ctrlNPictureCSV.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ctrlNPictureCSV.HideText = false;
            ctrlNPictureCSV.Location = new System.Drawing.Point(610, 3);
            ctrlNPictureCSV.Name = "ctrlNPictureCSV";
            ctrlNPictureCSV.Size = new System.Drawing.Size(134, 22);
            ctrlNPictureCSV.Status = NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            ctrlNPictureCSV.TabIndex = 80;
            ctrlNPictureCSV.Text = "Export to CSV";
            ctrlNPictureCSV.ToolTipString = "";
            ctrlNPictureCSV.Visible = false;
            ctrlNPictureCSV.Click += ctrlNPicture1_Click;
            // 
            // flowLayoutPanelGlobal
            // 
            flowLayoutPanelGlobal.AutoSize = true;
            flowLayoutPanelGlobal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanelGlobal.Controls.Add(flowLayoutPanel1);
            flowLayoutPanelGlobal.Controls.Add(flowLayoutPanelTHERMAL);
            flowLayoutPanelGlobal.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanelGlobal.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanelGlobal.Name = "flowLayoutPanelGlobal";
            flowLayoutPanelGlobal.Size = new System.Drawing.Size(732, 313);
            flowLayoutPanelGlobal.TabIndex = 82;
            // 
            // flowLayoutPanel5
            // 
            flowLayoutPanel5.AutoSize = true;
            flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel5.Controls.Add(flowLayoutPanelGlobal);
            flowLayoutPanel5.Controls.Add(panelANPR);
            flowLayoutPanel5.Controls.Add(flowLayoutPanel2);
            flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayoutPanel5.Location = new System.Drawing.Point(-4, 53);
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            flowLayoutPanel5.Size = new System.Drawing.Size(748, 490);
            flowLayoutPanel5.TabIndex = 83;
            flowLayoutPanel5.SizeChanged += flowLayoutPanel5_SizeChanged;
            // 
            // panelANPR
            // 
            panelANPR.Location = new System.Drawing.Point(3, 322);
            panelANPR.Name = "panelANPR";
            panelANPR.Size = new System.Drawing.Size(742, 135);
            panelANPR.TabIndex = 84;
            // 
            // FormPOS
            // 
            BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ClientSize = new System.Drawing.Size(1208, 827);
            Controls.Add(flowLayoutPanel5);
            Controls.Add(dataGridView1);
            Controls.Add(flowLayoutPanel4);
            Controls.Add(labelSearchRodzajOperacji);
            Controls.Add(comboBoxPosList);
            Controls.Add(label6);
            Controls.Add(labelWithThisWord);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(dateTimePicker2);
            Controls.Add(dateTimePicker1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            Name = "FormPOS";
            Text = "POS";
            FormClosed += FormPOS_FormClosed;
            Load += FormPOS_Load;
            SizeChanged += FormPOS_SizeChanged;
            flowLayoutPanel1.ResumeLayout(false);
            flowNazwaTowaru.ResumeLayout(false);
            flowNazwaTowaru.PerformLayout();
            flowKasjer.ResumeLayout(false);
            flowKasjer.PerformLayout();
            flowWartosc.ResumeLayout(false);
            flowWartosc.PerformLayout();
            flowLayoutPanel8.ResumeLayout(false);
            flowLayoutPanel8.PerformLayout();
            flowPLU.ResumeLayout(false);
            flowPLU.PerformLayout();
            flowCena.ResumeLayout(false);
            flowCena.PerformLayout();
            flowLayoutFormaPlatnosci.ResumeLayout(false);
            flowLayoutFormaPlatnosci.PerformLayout();
            flowLayoutPanel10.ResumeLayout(false);
            flowLayoutPanel10.PerformLayout();
            flowLRabat.ResumeLayout(false);
            flowLRabat.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            flowLayoutSearchKwotaParag.ResumeLayout(false);
            flowLayoutSearchKwotaParag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            nContextMenu1.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            flowLayoutPanelTHERMAL.ResumeLayout(false);
            flowLayoutPanelThermalName.ResumeLayout(false);
            flowLayoutPanelThermalName.PerformLayout();
            flowLayoutPanelThermalCount.ResumeLayout(false);
            flowLayoutPanelThermalCount.PerformLayout();
            flowLayoutPanelThermalValue.ResumeLayout(false);
            flowLayoutPanelThermalValue.PerformLayout();
            flowLayoutPanelThermalPrice.ResumeLayout(false);
            flowLayoutPanelThermalPrice.PerformLayout();
            flowLayoutPanelThermalTotal.ResumeLayout(false);
            flowLayoutPanelThermalTotal.PerformLayout();
            flowLayoutPanelThermalRest.ResumeLayout(false);
            flowLayoutPanelThermalRest.PerformLayout();
            flowLayoutPanelThermalSystemNb.ResumeLayout(false);
            flowLayoutPanelThermalSystemNb.PerformLayout();
            flowLayoutPanelThermalEmployeeNumber.ResumeLayout(false);
            flowLayoutPanelThermalEmployeeNumber.PerformLayout();
            flowLayoutPanelThermalTypeOfPayment.ResumeLayout(false);
            flowLayoutPanelThermalTypeOfPayment.PerformLayout();
            flowLayoutPanelThermalCashRegister.ResumeLayout(false);
            flowLayoutPanelThermalCashRegister.PerformLayout();
            flowLayoutPanelThermalOrderNumber.ResumeLayout(false);
            flowLayoutPanelThermalOrderNumber.PerformLayout();
            flowLayoutPanelThermalDiscount.ResumeLayout(false);
            flowLayoutPanelThermalDiscount.PerformLayout();
            flowLayoutPanelThermalCashier.ResumeLayout(false);
            flowLayoutPanelThermalCashier.PerformLayout();
            flowLayoutPanelThermalCancelation.ResumeLayout(false);
            flowLayoutPanelThermalStorno.ResumeLayout(false);
            flowLayoutPanel4.ResumeLayout(false);
            flowLayoutPanel4.PerformLayout();
            flowLayoutPanelGlobal.ResumeLayout(false);
            flowLayoutPanel5.ResumeLayout(false);
            flowLayoutPanel5.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
