namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    partial class PosEventConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosEventConfig));
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowESlowo = new System.Windows.Forms.FlowLayoutPanel();
            this.labeltriggerEventsRule = new System.Windows.Forms.Label();
            this.textBoxTriggerEventRule = new System.Windows.Forms.TextBox();
            this.flowERodzajOperacji = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEventsRodzajOperacji = new System.Windows.Forms.Label();
            this.comboBoxEventsRodzajOperacji = new System.Windows.Forms.ComboBox();
            this.flowEWartosc = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEventsWartosc = new System.Windows.Forms.Label();
            this.textBoxEventsWartosc = new System.Windows.Forms.TextBox();
            this.flowEKasjer = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEventsKasjer = new System.Windows.Forms.Label();
            this.textBoxEventsKasjer = new System.Windows.Forms.TextBox();
            this.flowECena = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEventsCena = new System.Windows.Forms.Label();
            this.textBoxEventsCena = new System.Windows.Forms.TextBox();
            this.flowENazwaTow = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEventsNazwaTowaru = new System.Windows.Forms.Label();
            this.textBoxEventsNazwaTowaru = new System.Windows.Forms.TextBox();
            this.flowERabat = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEventsRabat = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxEventsRabat = new System.Windows.Forms.TextBox();
            this.comboBoxEventsRabat = new System.Windows.Forms.ComboBox();
            this.flowEPLU = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEventsPLU = new System.Windows.Forms.Label();
            this.textBoxEventsPLU = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelElog = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxEventsLogowanie = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsWylogowanie = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelEopak = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxEventsZakonczone = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsRozpoczecie = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsAnulowanieParagonu = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsAnulowane = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelEwplaty = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxEventsWplata = new System.Windows.Forms.CheckBox();
            this.checkBoxEventsWyplata = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelEStorno = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxEventsStornowanie = new System.Windows.Forms.CheckBox();
            this.radioButtonEventsAnulowane = new System.Windows.Forms.RadioButton();
            this.radioButtonEventsZakonczone = new System.Windows.Forms.RadioButton();
            this.ctrlNPicture3 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture4 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ctrlANPREvent = new Quasaren.Pos.Controls.CtrlANPREvents();
            this.ctrlPosEvents1 = new Quasaren.Forms.Controls.CtrlPosEvents();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowESlowo.SuspendLayout();
            this.flowERodzajOperacji.SuspendLayout();
            this.flowEWartosc.SuspendLayout();
            this.flowEKasjer.SuspendLayout();
            this.flowECena.SuspendLayout();
            this.flowENazwaTow.SuspendLayout();
            this.flowERabat.SuspendLayout();
            this.flowEPLU.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            this.flowLayoutPanelElog.SuspendLayout();
            this.flowLayoutPanelEopak.SuspendLayout();
            this.flowLayoutPanelEwplaty.SuspendLayout();
            this.flowLayoutPanelEStorno.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.ctrlANPREvent);
            this.flowLayoutPanel3.Controls.Add(this.ctrlPosEvents1);
            this.flowLayoutPanel3.Controls.Add(this.flowESlowo);
            this.flowLayoutPanel3.Controls.Add(this.flowERodzajOperacji);
            this.flowLayoutPanel3.Controls.Add(this.flowEWartosc);
            this.flowLayoutPanel3.Controls.Add(this.flowEKasjer);
            this.flowLayoutPanel3.Controls.Add(this.flowECena);
            this.flowLayoutPanel3.Controls.Add(this.flowENazwaTow);
            this.flowLayoutPanel3.Controls.Add(this.flowERabat);
            this.flowLayoutPanel3.Controls.Add(this.flowEPLU);
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel16);
            this.flowLayoutPanel3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 12);
            this.flowLayoutPanel3.MinimumSize = new System.Drawing.Size(400, 60);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(4028, 163);
            this.flowLayoutPanel3.TabIndex = 1;
            this.flowLayoutPanel3.SizeChanged += new System.EventHandler(this.flowLayoutPanel3_SizeChanged);
            // 
            // flowESlowo
            // 
            this.flowESlowo.Controls.Add(this.labeltriggerEventsRule);
            this.flowESlowo.Controls.Add(this.textBoxTriggerEventRule);
            this.flowESlowo.Location = new System.Drawing.Point(2028, 3);
            this.flowESlowo.Name = "flowESlowo";
            this.flowESlowo.Size = new System.Drawing.Size(194, 66);
            this.flowESlowo.TabIndex = 0;
            // 
            // labeltriggerEventsRule
            // 
            this.labeltriggerEventsRule.AutoSize = true;
            this.labeltriggerEventsRule.ForeColor = System.Drawing.Color.Gainsboro;
            this.labeltriggerEventsRule.Location = new System.Drawing.Point(3, 0);
            this.labeltriggerEventsRule.Name = "labeltriggerEventsRule";
            this.labeltriggerEventsRule.Size = new System.Drawing.Size(182, 13);
            this.labeltriggerEventsRule.TabIndex = 1;
            this.labeltriggerEventsRule.Text = "Generuj zdarzenie gdy wystąpi słowo";
            // 
            // textBoxTriggerEventRule
            // 
            this.textBoxTriggerEventRule.Location = new System.Drawing.Point(3, 16);
            this.textBoxTriggerEventRule.Name = "textBoxTriggerEventRule";
            this.textBoxTriggerEventRule.Size = new System.Drawing.Size(182, 20);
            this.textBoxTriggerEventRule.TabIndex = 0;
            this.textBoxTriggerEventRule.TextChanged += new System.EventHandler(this.textBoxTriggerEventRule_TextChanged);
            // 
            // flowERodzajOperacji
            // 
            this.flowERodzajOperacji.Controls.Add(this.labelEventsRodzajOperacji);
            this.flowERodzajOperacji.Controls.Add(this.comboBoxEventsRodzajOperacji);
            this.flowERodzajOperacji.Location = new System.Drawing.Point(2228, 3);
            this.flowERodzajOperacji.Name = "flowERodzajOperacji";
            this.flowERodzajOperacji.Size = new System.Drawing.Size(130, 47);
            this.flowERodzajOperacji.TabIndex = 1;
            // 
            // labelEventsRodzajOperacji
            // 
            this.labelEventsRodzajOperacji.AutoSize = true;
            this.labelEventsRodzajOperacji.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelEventsRodzajOperacji.Location = new System.Drawing.Point(3, 0);
            this.labelEventsRodzajOperacji.Name = "labelEventsRodzajOperacji";
            this.labelEventsRodzajOperacji.Size = new System.Drawing.Size(80, 13);
            this.labelEventsRodzajOperacji.TabIndex = 1;
            this.labelEventsRodzajOperacji.Text = "Rodzaj operacji";
            // 
            // comboBoxEventsRodzajOperacji
            // 
            this.comboBoxEventsRodzajOperacji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventsRodzajOperacji.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEventsRodzajOperacji.FormattingEnabled = true;
            this.comboBoxEventsRodzajOperacji.Location = new System.Drawing.Point(3, 16);
            this.comboBoxEventsRodzajOperacji.Name = "comboBoxEventsRodzajOperacji";
            this.comboBoxEventsRodzajOperacji.Size = new System.Drawing.Size(115, 21);
            this.comboBoxEventsRodzajOperacji.TabIndex = 0;
            this.comboBoxEventsRodzajOperacji.SelectedIndexChanged += new System.EventHandler(this.comboBoxEventsRodzajOperacji_SelectedIndexChanged);
            // 
            // flowEWartosc
            // 
            this.flowEWartosc.Controls.Add(this.labelEventsWartosc);
            this.flowEWartosc.Controls.Add(this.textBoxEventsWartosc);
            this.flowEWartosc.Location = new System.Drawing.Point(2364, 3);
            this.flowEWartosc.Name = "flowEWartosc";
            this.flowEWartosc.Size = new System.Drawing.Size(86, 47);
            this.flowEWartosc.TabIndex = 3;
            // 
            // labelEventsWartosc
            // 
            this.labelEventsWartosc.AutoSize = true;
            this.labelEventsWartosc.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelEventsWartosc.Location = new System.Drawing.Point(3, 0);
            this.labelEventsWartosc.Name = "labelEventsWartosc";
            this.labelEventsWartosc.Size = new System.Drawing.Size(47, 13);
            this.labelEventsWartosc.TabIndex = 1;
            this.labelEventsWartosc.Text = "Wartość";
            // 
            // textBoxEventsWartosc
            // 
            this.textBoxEventsWartosc.Location = new System.Drawing.Point(3, 16);
            this.textBoxEventsWartosc.Name = "textBoxEventsWartosc";
            this.textBoxEventsWartosc.Size = new System.Drawing.Size(72, 20);
            this.textBoxEventsWartosc.TabIndex = 0;
            this.textBoxEventsWartosc.TextChanged += new System.EventHandler(this.textBoxEventsWartosc_TextChanged);
            // 
            // flowEKasjer
            // 
            this.flowEKasjer.Controls.Add(this.labelEventsKasjer);
            this.flowEKasjer.Controls.Add(this.textBoxEventsKasjer);
            this.flowEKasjer.Location = new System.Drawing.Point(2456, 3);
            this.flowEKasjer.Name = "flowEKasjer";
            this.flowEKasjer.Size = new System.Drawing.Size(86, 47);
            this.flowEKasjer.TabIndex = 2;
            // 
            // labelEventsKasjer
            // 
            this.labelEventsKasjer.AutoSize = true;
            this.labelEventsKasjer.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelEventsKasjer.Location = new System.Drawing.Point(3, 0);
            this.labelEventsKasjer.Name = "labelEventsKasjer";
            this.labelEventsKasjer.Size = new System.Drawing.Size(36, 13);
            this.labelEventsKasjer.TabIndex = 1;
            this.labelEventsKasjer.Text = "Kasjer";
            // 
            // textBoxEventsKasjer
            // 
            this.textBoxEventsKasjer.Location = new System.Drawing.Point(3, 16);
            this.textBoxEventsKasjer.Name = "textBoxEventsKasjer";
            this.textBoxEventsKasjer.Size = new System.Drawing.Size(72, 20);
            this.textBoxEventsKasjer.TabIndex = 0;
            this.textBoxEventsKasjer.TextChanged += new System.EventHandler(this.textBoxEventsKasjer_TextChanged);
            // 
            // flowECena
            // 
            this.flowECena.Controls.Add(this.labelEventsCena);
            this.flowECena.Controls.Add(this.textBoxEventsCena);
            this.flowECena.Location = new System.Drawing.Point(2548, 3);
            this.flowECena.Name = "flowECena";
            this.flowECena.Size = new System.Drawing.Size(83, 47);
            this.flowECena.TabIndex = 4;
            // 
            // labelEventsCena
            // 
            this.labelEventsCena.AutoSize = true;
            this.labelEventsCena.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelEventsCena.Location = new System.Drawing.Point(3, 0);
            this.labelEventsCena.Name = "labelEventsCena";
            this.labelEventsCena.Size = new System.Drawing.Size(32, 13);
            this.labelEventsCena.TabIndex = 1;
            this.labelEventsCena.Text = "Cena";
            // 
            // textBoxEventsCena
            // 
            this.textBoxEventsCena.Location = new System.Drawing.Point(3, 16);
            this.textBoxEventsCena.Name = "textBoxEventsCena";
            this.textBoxEventsCena.Size = new System.Drawing.Size(74, 20);
            this.textBoxEventsCena.TabIndex = 0;
            this.textBoxEventsCena.TextChanged += new System.EventHandler(this.textBoxEventsCena_TextChanged);
            // 
            // flowENazwaTow
            // 
            this.flowENazwaTow.Controls.Add(this.labelEventsNazwaTowaru);
            this.flowENazwaTow.Controls.Add(this.textBoxEventsNazwaTowaru);
            this.flowENazwaTow.Location = new System.Drawing.Point(2637, 3);
            this.flowENazwaTow.Name = "flowENazwaTow";
            this.flowENazwaTow.Size = new System.Drawing.Size(137, 47);
            this.flowENazwaTow.TabIndex = 5;
            // 
            // labelEventsNazwaTowaru
            // 
            this.labelEventsNazwaTowaru.AutoSize = true;
            this.labelEventsNazwaTowaru.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelEventsNazwaTowaru.Location = new System.Drawing.Point(3, 0);
            this.labelEventsNazwaTowaru.Name = "labelEventsNazwaTowaru";
            this.labelEventsNazwaTowaru.Size = new System.Drawing.Size(79, 13);
            this.labelEventsNazwaTowaru.TabIndex = 1;
            this.labelEventsNazwaTowaru.Text = "Nazwa Towaru";
            // 
            // textBoxEventsNazwaTowaru
            // 
            this.textBoxEventsNazwaTowaru.Location = new System.Drawing.Point(3, 16);
            this.textBoxEventsNazwaTowaru.Name = "textBoxEventsNazwaTowaru";
            this.textBoxEventsNazwaTowaru.Size = new System.Drawing.Size(134, 20);
            this.textBoxEventsNazwaTowaru.TabIndex = 0;
            this.textBoxEventsNazwaTowaru.TextChanged += new System.EventHandler(this.textBoxEventsNazwaTowaru_TextChanged);
            // 
            // flowERabat
            // 
            this.flowERabat.Controls.Add(this.labelEventsRabat);
            this.flowERabat.Controls.Add(this.label22);
            this.flowERabat.Controls.Add(this.textBoxEventsRabat);
            this.flowERabat.Controls.Add(this.comboBoxEventsRabat);
            this.flowERabat.Location = new System.Drawing.Point(2780, 3);
            this.flowERabat.Name = "flowERabat";
            this.flowERabat.Size = new System.Drawing.Size(154, 66);
            this.flowERabat.TabIndex = 6;
            // 
            // labelEventsRabat
            // 
            this.labelEventsRabat.AutoSize = true;
            this.labelEventsRabat.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelEventsRabat.Location = new System.Drawing.Point(3, 0);
            this.labelEventsRabat.Name = "labelEventsRabat";
            this.labelEventsRabat.Size = new System.Drawing.Size(36, 13);
            this.labelEventsRabat.TabIndex = 1;
            this.labelEventsRabat.Text = "Rabat";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(45, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "                        ";
            // 
            // textBoxEventsRabat
            // 
            this.textBoxEventsRabat.Location = new System.Drawing.Point(3, 16);
            this.textBoxEventsRabat.Name = "textBoxEventsRabat";
            this.textBoxEventsRabat.Size = new System.Drawing.Size(66, 20);
            this.textBoxEventsRabat.TabIndex = 0;
            this.textBoxEventsRabat.TextChanged += new System.EventHandler(this.textBoxEventsRabat_TextChanged);
            // 
            // comboBoxEventsRabat
            // 
            this.comboBoxEventsRabat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventsRabat.FormattingEnabled = true;
            this.comboBoxEventsRabat.Location = new System.Drawing.Point(75, 16);
            this.comboBoxEventsRabat.Name = "comboBoxEventsRabat";
            this.comboBoxEventsRabat.Size = new System.Drawing.Size(60, 21);
            this.comboBoxEventsRabat.TabIndex = 3;
            this.comboBoxEventsRabat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEventsRabat_SelectedIndexChanged);
            // 
            // flowEPLU
            // 
            this.flowEPLU.Controls.Add(this.labelEventsPLU);
            this.flowEPLU.Controls.Add(this.textBoxEventsPLU);
            this.flowEPLU.Location = new System.Drawing.Point(2940, 3);
            this.flowEPLU.Name = "flowEPLU";
            this.flowEPLU.Size = new System.Drawing.Size(79, 55);
            this.flowEPLU.TabIndex = 7;
            // 
            // labelEventsPLU
            // 
            this.labelEventsPLU.AutoSize = true;
            this.labelEventsPLU.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelEventsPLU.Location = new System.Drawing.Point(3, 0);
            this.labelEventsPLU.Name = "labelEventsPLU";
            this.labelEventsPLU.Size = new System.Drawing.Size(42, 13);
            this.labelEventsPLU.TabIndex = 1;
            this.labelEventsPLU.Text = "Nr PLU";
            // 
            // textBoxEventsPLU
            // 
            this.textBoxEventsPLU.Location = new System.Drawing.Point(3, 16);
            this.textBoxEventsPLU.Name = "textBoxEventsPLU";
            this.textBoxEventsPLU.Size = new System.Drawing.Size(67, 20);
            this.textBoxEventsPLU.TabIndex = 0;
            this.textBoxEventsPLU.TextChanged += new System.EventHandler(this.textBoxEventsPLU_TextChanged);
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.AutoSize = true;
            this.flowLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel16.Controls.Add(this.flowLayoutPanelElog);
            this.flowLayoutPanel16.Controls.Add(this.flowLayoutPanelEopak);
            this.flowLayoutPanel16.Controls.Add(this.flowLayoutPanelEwplaty);
            this.flowLayoutPanel16.Controls.Add(this.flowLayoutPanelEStorno);
            this.flowLayoutPanel16.Controls.Add(this.radioButtonEventsAnulowane);
            this.flowLayoutPanel16.Controls.Add(this.radioButtonEventsZakonczone);
            this.flowLayoutPanel16.Location = new System.Drawing.Point(3025, 20);
            this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(3, 20, 30, 3);
            this.flowLayoutPanel16.MinimumSize = new System.Drawing.Size(30, 120);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(973, 120);
            this.flowLayoutPanel16.TabIndex = 8;
            // 
            // flowLayoutPanelElog
            // 
            this.flowLayoutPanelElog.AutoSize = true;
            this.flowLayoutPanelElog.Controls.Add(this.checkBoxEventsLogowanie);
            this.flowLayoutPanelElog.Controls.Add(this.checkBoxEventsWylogowanie);
            this.flowLayoutPanelElog.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelElog.Name = "flowLayoutPanelElog";
            this.flowLayoutPanelElog.Size = new System.Drawing.Size(180, 23);
            this.flowLayoutPanelElog.TabIndex = 9;
            // 
            // checkBoxEventsLogowanie
            // 
            this.checkBoxEventsLogowanie.AutoSize = true;
            this.checkBoxEventsLogowanie.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsLogowanie.Location = new System.Drawing.Point(3, 3);
            this.checkBoxEventsLogowanie.Name = "checkBoxEventsLogowanie";
            this.checkBoxEventsLogowanie.Size = new System.Drawing.Size(78, 17);
            this.checkBoxEventsLogowanie.TabIndex = 11;
            this.checkBoxEventsLogowanie.Text = "Logowanie";
            this.checkBoxEventsLogowanie.UseVisualStyleBackColor = true;
            this.checkBoxEventsLogowanie.CheckedChanged += new System.EventHandler(this.checkBoxEventsLogowanie_CheckedChanged);
            // 
            // checkBoxEventsWylogowanie
            // 
            this.checkBoxEventsWylogowanie.AutoSize = true;
            this.checkBoxEventsWylogowanie.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsWylogowanie.Location = new System.Drawing.Point(87, 3);
            this.checkBoxEventsWylogowanie.Name = "checkBoxEventsWylogowanie";
            this.checkBoxEventsWylogowanie.Size = new System.Drawing.Size(90, 17);
            this.checkBoxEventsWylogowanie.TabIndex = 4;
            this.checkBoxEventsWylogowanie.Text = "Wylogowanie";
            this.checkBoxEventsWylogowanie.UseVisualStyleBackColor = true;
            this.checkBoxEventsWylogowanie.CheckedChanged += new System.EventHandler(this.checkBoxEventsWylogowanie_CheckedChanged);
            // 
            // flowLayoutPanelEopak
            // 
            this.flowLayoutPanelEopak.AutoSize = true;
            this.flowLayoutPanelEopak.Controls.Add(this.checkBoxEventsZakonczone);
            this.flowLayoutPanelEopak.Controls.Add(this.checkBoxEventsRozpoczecie);
            this.flowLayoutPanelEopak.Controls.Add(this.checkBoxEventsAnulowanieParagonu);
            this.flowLayoutPanelEopak.Controls.Add(this.checkBoxEventsAnulowane);
            this.flowLayoutPanelEopak.Location = new System.Drawing.Point(189, 3);
            this.flowLayoutPanelEopak.Name = "flowLayoutPanelEopak";
            this.flowLayoutPanelEopak.Size = new System.Drawing.Size(362, 23);
            this.flowLayoutPanelEopak.TabIndex = 9;
            // 
            // checkBoxEventsZakonczone
            // 
            this.checkBoxEventsZakonczone.AutoSize = true;
            this.checkBoxEventsZakonczone.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsZakonczone.Location = new System.Drawing.Point(3, 3);
            this.checkBoxEventsZakonczone.Name = "checkBoxEventsZakonczone";
            this.checkBoxEventsZakonczone.Size = new System.Drawing.Size(88, 17);
            this.checkBoxEventsZakonczone.TabIndex = 10;
            this.checkBoxEventsZakonczone.Text = "Zakończenie";
            this.checkBoxEventsZakonczone.UseVisualStyleBackColor = true;
            this.checkBoxEventsZakonczone.CheckedChanged += new System.EventHandler(this.checkBoxEventsZakonczone_CheckedChanged);
            // 
            // checkBoxEventsRozpoczecie
            // 
            this.checkBoxEventsRozpoczecie.AutoSize = true;
            this.checkBoxEventsRozpoczecie.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsRozpoczecie.Location = new System.Drawing.Point(97, 3);
            this.checkBoxEventsRozpoczecie.Name = "checkBoxEventsRozpoczecie";
            this.checkBoxEventsRozpoczecie.Size = new System.Drawing.Size(88, 17);
            this.checkBoxEventsRozpoczecie.TabIndex = 9;
            this.checkBoxEventsRozpoczecie.Text = "Rozpoczęcie";
            this.checkBoxEventsRozpoczecie.UseVisualStyleBackColor = true;
            this.checkBoxEventsRozpoczecie.CheckedChanged += new System.EventHandler(this.checkBoxEventsRozpoczecie_CheckedChanged);
            // 
            // checkBoxEventsAnulowanieParagonu
            // 
            this.checkBoxEventsAnulowanieParagonu.AutoSize = true;
            this.checkBoxEventsAnulowanieParagonu.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsAnulowanieParagonu.Location = new System.Drawing.Point(191, 3);
            this.checkBoxEventsAnulowanieParagonu.Name = "checkBoxEventsAnulowanieParagonu";
            this.checkBoxEventsAnulowanieParagonu.Size = new System.Drawing.Size(81, 17);
            this.checkBoxEventsAnulowanieParagonu.TabIndex = 2;
            this.checkBoxEventsAnulowanieParagonu.Text = "Anulowanie";
            this.checkBoxEventsAnulowanieParagonu.UseVisualStyleBackColor = true;
            this.checkBoxEventsAnulowanieParagonu.CheckedChanged += new System.EventHandler(this.checkBoxEventsAnulowanieParagonu_CheckedChanged);
            // 
            // checkBoxEventsAnulowane
            // 
            this.checkBoxEventsAnulowane.AutoSize = true;
            this.checkBoxEventsAnulowane.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsAnulowane.Location = new System.Drawing.Point(278, 3);
            this.checkBoxEventsAnulowane.Name = "checkBoxEventsAnulowane";
            this.checkBoxEventsAnulowane.Size = new System.Drawing.Size(81, 17);
            this.checkBoxEventsAnulowane.TabIndex = 6;
            this.checkBoxEventsAnulowane.Text = "Anulowanie";
            this.checkBoxEventsAnulowane.UseVisualStyleBackColor = true;
            this.checkBoxEventsAnulowane.CheckedChanged += new System.EventHandler(this.checkBoxEventsAnulowane_CheckedChanged);
            // 
            // flowLayoutPanelEwplaty
            // 
            this.flowLayoutPanelEwplaty.AutoSize = true;
            this.flowLayoutPanelEwplaty.Controls.Add(this.checkBoxEventsWplata);
            this.flowLayoutPanelEwplaty.Controls.Add(this.checkBoxEventsWyplata);
            this.flowLayoutPanelEwplaty.Location = new System.Drawing.Point(557, 3);
            this.flowLayoutPanelEwplaty.Name = "flowLayoutPanelEwplaty";
            this.flowLayoutPanelEwplaty.Size = new System.Drawing.Size(141, 23);
            this.flowLayoutPanelEwplaty.TabIndex = 14;
            // 
            // checkBoxEventsWplata
            // 
            this.checkBoxEventsWplata.AutoSize = true;
            this.checkBoxEventsWplata.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsWplata.Location = new System.Drawing.Point(3, 3);
            this.checkBoxEventsWplata.Name = "checkBoxEventsWplata";
            this.checkBoxEventsWplata.Size = new System.Drawing.Size(62, 17);
            this.checkBoxEventsWplata.TabIndex = 8;
            this.checkBoxEventsWplata.Text = "Wpłata";
            this.checkBoxEventsWplata.UseVisualStyleBackColor = true;
            this.checkBoxEventsWplata.CheckedChanged += new System.EventHandler(this.checkBoxEventsWplata_CheckedChanged);
            // 
            // checkBoxEventsWyplata
            // 
            this.checkBoxEventsWyplata.AutoSize = true;
            this.checkBoxEventsWyplata.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsWyplata.Location = new System.Drawing.Point(71, 3);
            this.checkBoxEventsWyplata.Name = "checkBoxEventsWyplata";
            this.checkBoxEventsWyplata.Size = new System.Drawing.Size(67, 17);
            this.checkBoxEventsWyplata.TabIndex = 12;
            this.checkBoxEventsWyplata.Text = "Wypłata";
            this.checkBoxEventsWyplata.UseVisualStyleBackColor = true;
            this.checkBoxEventsWyplata.CheckedChanged += new System.EventHandler(this.checkBoxEventsWyplata_CheckedChanged);
            // 
            // flowLayoutPanelEStorno
            // 
            this.flowLayoutPanelEStorno.AutoSize = true;
            this.flowLayoutPanelEStorno.Controls.Add(this.checkBoxEventsStornowanie);
            this.flowLayoutPanelEStorno.Location = new System.Drawing.Point(704, 3);
            this.flowLayoutPanelEStorno.Name = "flowLayoutPanelEStorno";
            this.flowLayoutPanelEStorno.Size = new System.Drawing.Size(91, 23);
            this.flowLayoutPanelEStorno.TabIndex = 15;
            // 
            // checkBoxEventsStornowanie
            // 
            this.checkBoxEventsStornowanie.AutoSize = true;
            this.checkBoxEventsStornowanie.ForeColor = System.Drawing.Color.Gainsboro;
            this.checkBoxEventsStornowanie.Location = new System.Drawing.Point(3, 3);
            this.checkBoxEventsStornowanie.Name = "checkBoxEventsStornowanie";
            this.checkBoxEventsStornowanie.Size = new System.Drawing.Size(85, 17);
            this.checkBoxEventsStornowanie.TabIndex = 5;
            this.checkBoxEventsStornowanie.Text = "Stornowanie";
            this.checkBoxEventsStornowanie.UseVisualStyleBackColor = true;
            this.checkBoxEventsStornowanie.CheckedChanged += new System.EventHandler(this.checkBoxEventsStornowanie_CheckedChanged);
            // 
            // radioButtonEventsAnulowane
            // 
            this.radioButtonEventsAnulowane.AutoSize = true;
            this.radioButtonEventsAnulowane.ForeColor = System.Drawing.Color.Gainsboro;
            this.radioButtonEventsAnulowane.Location = new System.Drawing.Point(801, 3);
            this.radioButtonEventsAnulowane.Name = "radioButtonEventsAnulowane";
            this.radioButtonEventsAnulowane.Size = new System.Drawing.Size(78, 17);
            this.radioButtonEventsAnulowane.TabIndex = 13;
            this.radioButtonEventsAnulowane.TabStop = true;
            this.radioButtonEventsAnulowane.Text = "Anulowane";
            this.radioButtonEventsAnulowane.UseVisualStyleBackColor = true;
            this.radioButtonEventsAnulowane.CheckedChanged += new System.EventHandler(this.radioButtonEventsAnulowane_CheckedChanged);
            // 
            // radioButtonEventsZakonczone
            // 
            this.radioButtonEventsZakonczone.AutoSize = true;
            this.radioButtonEventsZakonczone.ForeColor = System.Drawing.Color.Gainsboro;
            this.radioButtonEventsZakonczone.Location = new System.Drawing.Point(885, 3);
            this.radioButtonEventsZakonczone.Name = "radioButtonEventsZakonczone";
            this.radioButtonEventsZakonczone.Size = new System.Drawing.Size(85, 17);
            this.radioButtonEventsZakonczone.TabIndex = 7;
            this.radioButtonEventsZakonczone.TabStop = true;
            this.radioButtonEventsZakonczone.Text = "Zakończone";
            this.radioButtonEventsZakonczone.UseVisualStyleBackColor = true;
            this.radioButtonEventsZakonczone.CheckedChanged += new System.EventHandler(this.radioButtonEventsZakonczone_CheckedChanged);
            // 
            // ctrlNPicture3
            // 
            this.ctrlNPicture3.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture3.HideText = false;
            this.ctrlNPicture3.Location = new System.Drawing.Point(2642, 3);
            this.ctrlNPicture3.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.ctrlNPicture3.Name = "ctrlNPicture3";
            this.ctrlNPicture3.Size = new System.Drawing.Size(94, 22);
            this.ctrlNPicture3.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture3.TabIndex = 4;
            this.ctrlNPicture3.Text = "Apply";
            this.ctrlNPicture3.ToolTipString = "";
            this.ctrlNPicture3.Click += new System.EventHandler(this.Apply_Click);
            // 
            // ctrlNPicture4
            // 
            this.ctrlNPicture4.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture4.HideText = false;
            this.ctrlNPicture4.Location = new System.Drawing.Point(2542, 3);
            this.ctrlNPicture4.Name = "ctrlNPicture4";
            this.ctrlNPicture4.Size = new System.Drawing.Size(94, 22);
            this.ctrlNPicture4.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture4.TabIndex = 5;
            this.ctrlNPicture4.Text = "Cancel";
            this.ctrlNPicture4.ToolTipString = "";
            this.ctrlNPicture4.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ctrlNPicture3);
            this.flowLayoutPanel1.Controls.Add(this.ctrlNPicture4);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 203);
            this.flowLayoutPanel1.MinimumSize = new System.Drawing.Size(200, 30);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(2746, 30);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // ctrlANPREvent
            // 
            this.ctrlANPREvent.Access = Quasaren.Common.Enums.NumberOkAccessor.Any;
            this.ctrlANPREvent.Country = "";
            this.ctrlANPREvent.Direction = Quasaren.Common.Enums.NumberOkDirection.Any;
            this.ctrlANPREvent.Enabled = false;
            this.ctrlANPREvent.IsAllowed = false;
            this.ctrlANPREvent.FrameType = Quasaren.Common.Enums.NumberOkFrameType.Default;
            this.ctrlANPREvent.Location = new System.Drawing.Point(3, 3);
            this.ctrlANPREvent.Name = "ctrlNumberOkEvents1";
            this.ctrlANPREvent.Plate = "";
            this.ctrlANPREvent.Size = new System.Drawing.Size(456, 157);
            this.ctrlANPREvent.TabIndex = 9;
            this.ctrlANPREvent.Visible = false;
            // 
            // ctrlPosEvents1
            // 
            this.ctrlPosEvents1.Cashier = "";
            this.ctrlPosEvents1.CashRegister = "";
            this.ctrlPosEvents1.Count = "";
            this.ctrlPosEvents1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPosEvents1.Location = new System.Drawing.Point(465, 3);
            this.ctrlPosEvents1.Name = "ctrlPosEvents1";
            this.ctrlPosEvents1.Pos = null;
            this.ctrlPosEvents1.Price = "";
            this.ctrlPosEvents1.SelectedOperation = -1;
            this.ctrlPosEvents1.Size = new System.Drawing.Size(1557, 157);
            this.ctrlPosEvents1.Storno = false;
            this.ctrlPosEvents1.TabIndex = 7;
            this.ctrlPosEvents1.Val = "";
            // 
            // PosEventConfig
            // 
            this.ClientSize = new System.Drawing.Size(2746, 233);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosEventConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.SizeChanged += new System.EventHandler(this.PosEventConfig_SizeChanged);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowESlowo.ResumeLayout(false);
            this.flowESlowo.PerformLayout();
            this.flowERodzajOperacji.ResumeLayout(false);
            this.flowERodzajOperacji.PerformLayout();
            this.flowEWartosc.ResumeLayout(false);
            this.flowEWartosc.PerformLayout();
            this.flowEKasjer.ResumeLayout(false);
            this.flowEKasjer.PerformLayout();
            this.flowECena.ResumeLayout(false);
            this.flowECena.PerformLayout();
            this.flowENazwaTow.ResumeLayout(false);
            this.flowENazwaTow.PerformLayout();
            this.flowERabat.ResumeLayout(false);
            this.flowERabat.PerformLayout();
            this.flowEPLU.ResumeLayout(false);
            this.flowEPLU.PerformLayout();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel16.PerformLayout();
            this.flowLayoutPanelElog.ResumeLayout(false);
            this.flowLayoutPanelElog.PerformLayout();
            this.flowLayoutPanelEopak.ResumeLayout(false);
            this.flowLayoutPanelEopak.PerformLayout();
            this.flowLayoutPanelEwplaty.ResumeLayout(false);
            this.flowLayoutPanelEwplaty.PerformLayout();
            this.flowLayoutPanelEStorno.ResumeLayout(false);
            this.flowLayoutPanelEStorno.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowESlowo;
        private System.Windows.Forms.Label labeltriggerEventsRule;
        private System.Windows.Forms.TextBox textBoxTriggerEventRule;
        private System.Windows.Forms.FlowLayoutPanel flowERodzajOperacji;
        private System.Windows.Forms.Label labelEventsRodzajOperacji;
        private System.Windows.Forms.ComboBox comboBoxEventsRodzajOperacji;
        private System.Windows.Forms.FlowLayoutPanel flowEWartosc;
        private System.Windows.Forms.Label labelEventsWartosc;
        private System.Windows.Forms.TextBox textBoxEventsWartosc;
        private System.Windows.Forms.FlowLayoutPanel flowEKasjer;
        private System.Windows.Forms.Label labelEventsKasjer;
        private System.Windows.Forms.TextBox textBoxEventsKasjer;
        private System.Windows.Forms.FlowLayoutPanel flowECena;
        private System.Windows.Forms.Label labelEventsCena;
        private System.Windows.Forms.TextBox textBoxEventsCena;
        private System.Windows.Forms.FlowLayoutPanel flowENazwaTow;
        private System.Windows.Forms.Label labelEventsNazwaTowaru;
        private System.Windows.Forms.TextBox textBoxEventsNazwaTowaru;
        private System.Windows.Forms.FlowLayoutPanel flowERabat;
        private System.Windows.Forms.Label labelEventsRabat;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBoxEventsRabat;
        private System.Windows.Forms.ComboBox comboBoxEventsRabat;
        private System.Windows.Forms.FlowLayoutPanel flowEPLU;
        private System.Windows.Forms.Label labelEventsPLU;
        private System.Windows.Forms.TextBox textBoxEventsPLU;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelElog;
        private System.Windows.Forms.CheckBox checkBoxEventsLogowanie;
        private System.Windows.Forms.CheckBox checkBoxEventsWylogowanie;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelEopak;
        private System.Windows.Forms.CheckBox checkBoxEventsZakonczone;
        private System.Windows.Forms.CheckBox checkBoxEventsRozpoczecie;
        private System.Windows.Forms.CheckBox checkBoxEventsAnulowanieParagonu;
        private System.Windows.Forms.CheckBox checkBoxEventsAnulowane;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelEwplaty;
        private System.Windows.Forms.CheckBox checkBoxEventsWplata;
        private System.Windows.Forms.CheckBox checkBoxEventsWyplata;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelEStorno;
        private System.Windows.Forms.CheckBox checkBoxEventsStornowanie;
        private System.Windows.Forms.RadioButton radioButtonEventsAnulowane;
        private System.Windows.Forms.RadioButton radioButtonEventsZakonczone;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Quasaren.Forms.Controls.CtrlPosEvents ctrlPosEvents1;
        private Quasaren.Pos.Controls.CtrlANPREvents ctrlANPREvent;
    }
}
