/*
 * A dockable WinForms search window for POS records: the user chooses a device and a date range,
 * and results are shown in dataGridView1. The constructor fills the option combos, switches the
 * search area to the free-word layout, starts a client-mode refresh runner and a one-second timer,
 * and then sets all captions. SearchingOnServerAsync is the query path: it passes the query string
 * and both dates to Pos_engine.Instance, hands the first result table to the grid and then resets
 * the search button. The grid, its count label and the search controls are shared by all of these
 * paths.
 */
using Seldelor.Utilities.Threading;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Forms.Controls.POSControls;
using Quasaren.Forms.FileDialog;
using Quasaren.Pos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
namespace Quasaren.Forms;
// Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
using Root = global::Quasaren.Common.Root;
public partial class FormPOS : DockContent
{
    public List<Quasaren.Pos.Pos> Pos_current;

    private int MaxSearchResults = 200;

    /// <summary>
    /// Created and started only by the constructor, and only in client mode; in any other mode it
    /// stays null, so code that uses it must check for null first.
    /// </summary>
    private ThreadRunner t_update_datagrid;

    public int isPosnet = 0;

    private Thread t_SearchingInProgress;

    private Thread t_TimerSearch;

    private List<int> checkedCamera = new List<int>();

    private int checkedCameraLimit = 2;

    public bool IsClient = false;

    private int PlaybackOffset = -6;

    private int mouseAction = 0;

    public InfoTransaction iw;

    public int operationType = -1;

    public bool first = false;

    public DataTable datatableActual = new DataTable();

    private DataGridViewCellEventArgs mouseLocation;

    private NSaveFileDialog folderBrowserDialog;

    private string videoAnalyticsName = StaticTexts.text_videoAnalyticsName;

    private bool playbackKiller = false;

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label labelSearchCount;

    private System.Windows.Forms.Label label20;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    private System.Windows.Forms.FlowLayoutPanel flowNazwaTowaru;

    private System.Windows.Forms.Label labelSearchNazwaTowaru;

    private System.Windows.Forms.TextBox textBoxSearchNazwaTorwaru;

    private System.Windows.Forms.FlowLayoutPanel flowKasjer;

    private System.Windows.Forms.Label labelSearchKasjer;

    private System.Windows.Forms.TextBox textBoxSearchKasjer;

    private System.Windows.Forms.FlowLayoutPanel flowWartosc;

    private System.Windows.Forms.Label labelSearchWartosc;

    private System.Windows.Forms.TextBox textBoxSearchWartosc;

    private System.Windows.Forms.FlowLayoutPanel flowPLU;

    private System.Windows.Forms.Label labelSearchNrPLU;

    private System.Windows.Forms.TextBox textBoxSearchNrPLU;

    private System.Windows.Forms.FlowLayoutPanel flowCena;

    private System.Windows.Forms.Label labelSearchCena;

    private System.Windows.Forms.TextBox textBoxSearchCena;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutFormaPlatnosci;

    private System.Windows.Forms.Label labelSearchFormaPlatnosci;

    private System.Windows.Forms.TextBox textBoxSearchFormaPlatnosci;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;

    private System.Windows.Forms.Label labelSearchingParagonNaKwote;

    private System.Windows.Forms.TextBox textBoxSearchingParagonNaKwote;

    private System.Windows.Forms.FlowLayoutPanel flowLRabat;

    private System.Windows.Forms.Label labelSearchRabat;

    private System.Windows.Forms.TextBox textBoxSearchRabat;

    private System.Windows.Forms.ComboBox comboBoxSearchTypRabatu;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutSearchKwotaParag;

    private System.Windows.Forms.Label labelSearchKwotaParag;

    private System.Windows.Forms.TextBox textBoxSearchKwotaParag;

    private System.Windows.Forms.Label labelSearchRodzajOperacji;

    private System.Windows.Forms.ComboBox comboBoxSearchRodzajOperacji;

    private System.Windows.Forms.DataGridView dataGridView1;

    private System.Windows.Forms.ComboBox comboBoxPosList;

    private System.Windows.Forms.Label label6;

    private System.Windows.Forms.Label labelWithThisWord;

    private System.Windows.Forms.Label label2;

    private System.Windows.Forms.Label label1;

    private System.Windows.Forms.TextBox textBoxWithThisWord;

    private System.Windows.Forms.DateTimePicker dateTimePicker2;

    private System.Windows.Forms.DateTimePicker dateTimePicker1;

    private NBase_GUI.Controls.CtrlNPicture ctrlNPictureSearch;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;

    private System.Windows.Forms.RadioButton radioButtonSearchZakonczone;

    private System.Windows.Forms.CheckBox checkBoxSearchStornowanie;

    private System.Windows.Forms.CheckBox checkBoxSearchLogowanie;

    private System.Windows.Forms.CheckBox checkBoxSearchWplata;

    private System.Windows.Forms.RadioButton radioButtonSearchAnulowane;

    private System.Windows.Forms.CheckBox checkBoxSearchAnulowanie;

    private System.Windows.Forms.CheckBox checkBoxSearchWylogowanie;

    private System.Windows.Forms.CheckBox checkBoxSearchWyplata;

    private System.Windows.Forms.CheckBox checkBoxSearchAnulowane;

    private System.Windows.Forms.CheckBox checkBoxSearchZakonczone;

    private NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;

    private System.Windows.Forms.ToolStripMenuItem eksportujDoAviToolStripMenuItem;

    private System.Windows.Forms.ToolStripMenuItem odtwórzNagranieToolStripMenuItem;

    private System.Windows.Forms.ToolStripMenuItem pokażObrazZKameryToolStripMenuItem1;

    private TextBox textBox1;

    private Button button1;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTHERMAL;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalName;

    private System.Windows.Forms.Label labelThermalName;

    private System.Windows.Forms.TextBox textBoxThermalName;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalCount;

    private System.Windows.Forms.Label labelThermalCount;

    private System.Windows.Forms.TextBox textBoxThermalCount;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalValue;

    private System.Windows.Forms.Label labelThermalValue;

    private System.Windows.Forms.TextBox textBoxThermalValue;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalPrice;

    private System.Windows.Forms.Label labelThermalPrice;

    private System.Windows.Forms.TextBox textBoxThermalPrice;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalTotal;

    private System.Windows.Forms.Label labelThermalTotal;

    private System.Windows.Forms.TextBox textBoxThermalTotal;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalCashier;

    private System.Windows.Forms.Label labelThermalCashier;

    private System.Windows.Forms.TextBox textBoxThermalCashier;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalCashRegister;

    private System.Windows.Forms.Label labelThermalCashRegister;

    private System.Windows.Forms.TextBox textBoxThermalCashRegister;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalRest;

    private System.Windows.Forms.Label labelThermalRest;

    private System.Windows.Forms.TextBox textBoxThermalRest;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalSystemNb;

    private System.Windows.Forms.Label labelThermalSystemNb;

    private System.Windows.Forms.TextBox textBoxThermalSystemNb;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalEmployeeNumber;

    private System.Windows.Forms.Label labelThermalEmployeeNumber;

    private System.Windows.Forms.TextBox textBoxThermalEmployeeNumber;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalTypeOfPayment;

    private System.Windows.Forms.Label labelThermalTypeOfPayment;

    private System.Windows.Forms.ComboBox comboBoxThermalPaymentType;

    private System.Windows.Forms.Label labelThermalPaymentValue;

    private System.Windows.Forms.TextBox textBoxThermalPaymentValue;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalOrderNumber;

    private System.Windows.Forms.Label labelThermalOrderNumber;

    private System.Windows.Forms.TextBox textBoxThermalOrderNumber;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalCancelation;

    private System.Windows.Forms.CheckBox checkBoxThermalCancelation;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalStorno;

    private System.Windows.Forms.CheckBox checkBoxThermalStorno;

    private System.Windows.Forms.ComboBox comboBoxThermalActionType;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalDiscount;

    private System.Windows.Forms.Label labelThermalDiscountType;

    private System.Windows.Forms.ComboBox comboBoxThermalDiscountType;

    private System.Windows.Forms.Label labelThermalDiscountValue;

    private System.Windows.Forms.TextBox textBoxThermalDiscountValue;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelGlobal;

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;

    private NBase_GUI.Controls.CtrlNPicture ctrlNPictureCSV;

    private searchANPR panelANPR;

    /// <summary>
    /// The order of steps matters. Styles and combo items are set first, then the layout switch and
    /// the default checks. The POS list is filled before comboBoxPosList_SelectedIndexChanged is
    /// called directly. SetText runs last, so its captions replace any text set earlier or in the
    /// designer.
    /// </summary>
    public FormPOS()
    {
        InitializeComponent();
        // Both test controls start hidden and are shown again only when Version.TestMode is set,
        // so normal builds never show them.
        button1.Visible = false;
        textBox1.Visible = false;
        if (Quasaren.Common.Static.Version.TestMode)
        {
            button1.Visible = true;
            textBox1.Visible = true;
        }
        // This sets the grid to the form's width at construction time only; later resizing is left
        // to whatever layout settings the designer gave the grid.
        dataGridView1.Width = base.Width;
        dataGridView1.BackgroundColor = NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
        // Each style object is null-checked before colours are written to it. If a style were
        // missing, that step would be skipped and the grid would keep its default colours instead
        // of throwing.
        if ((object)dataGridView1.ColumnHeadersDefaultCellStyle != null)
        {
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextLight;
        }
        if ((object)dataGridView1.DefaultCellStyle != null)
        {
            dataGridView1.DefaultCellStyle.BackColor = NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridView1.DefaultCellStyle.ForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridView1.DefaultCellStyle.SelectionBackColor = NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridView1.DefaultCellStyle.SelectionForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextDark;
        }
        // The five action-type entries are added in a fixed order and index 0 is selected, so a
        // new form always starts on the first entry.
        comboBoxThermalActionType.Items.Add(StaticTexts.text_PosGridSaleSale);
        comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchLogin);
        comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchLogOut);
        comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchCashIn);
        comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchCashOut);
        comboBoxThermalActionType.SelectedIndex = 0;
        // Index 0 is the "any payment" entry and codes 0 to 8 come after it, so combo index = code
        // + 1. For example, index 3 shows getPaymentType("2"). Any code that reads this combo must
        // subtract one and treat index 0 as "no filter".
        comboBoxThermalPaymentType.Items.Add(StaticTexts.text_AnyTypeOfPayment);
        for (int i = 0; i < 9; i++)
        {
            comboBoxThermalPaymentType.Items.Add(ThermalTextAndDataConverters.getPaymentType(i.ToString()));
        }
        comboBoxThermalPaymentType.SelectedIndex = 0;
        // Unlike the payment combo, this one has no leading "any" entry: codes 0 to 4 sit at
        // indexes 0 to 4, so the selected index equals the discount code.
        for (int j = 0; j < 5; j++)
        {
            comboBoxThermalDiscountType.Items.Add(ThermalTextAndDataConverters.getDiscountType(j.ToString()));
        }
        comboBoxThermalDiscountType.SelectedIndex = 0;
        comboBoxSearchRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleSale);
        comboBoxSearchRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleLogin);
        comboBoxSearchRodzajOperacji.Items.Add(StaticTexts.text_PosGridSalePayment);
        comboBoxSearchRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleDrawer);
        comboBoxSearchRodzajOperacji.Items.Add(StaticTexts.text_PosGridSalePackage);
        // The first discount-kind entry is a single space, which serves as a blank choice ahead of
        // "%" and the amount entry.
        comboBoxSearchTypRabatu.Items.Add(" ");
        comboBoxSearchTypRabatu.Items.Add("%");
        comboBoxSearchTypRabatu.Items.Add(StaticTexts.text_PosGridSaleAmount);
        // The layout is switched to detailed, index 0 is selected while the operation combo is
        // visible, and then the layout is switched back. The form therefore opens in the free-word
        // layout, with the detailed controls hidden but the operation type already set to its
        // first entry.
        Inicialise(value: true);
        comboBoxSearchRodzajOperacji.SelectedIndex = 0;
        Inicialise(value: false);
        // These two checkboxes are hidden outright, and Inicialise never changes their visibility,
        // so neither layout shows them. checkBoxSearchZakonczone is still checked below, so its
        // checked value stays set even while hidden.
        checkBoxSearchAnulowane.Visible = false;
        checkBoxSearchZakonczone.Visible = false;
        // These boxes are checked even though Inicialise(false) has just hidden them. Their
        // checked state lasts until the detailed layout is shown, so they appear already ticked.
        checkBoxSearchLogowanie.Checked = true;
        checkBoxSearchWylogowanie.Checked = true;
        checkBoxSearchWyplata.Checked = true;
        checkBoxSearchWplata.Checked = true;
        checkBoxSearchZakonczone.Checked = true;
        // The Pos objects themselves are stored as combo items. With no DisplayMember set here,
        // the combo shows each item's ToString() text, and the selected item can be cast straight
        // back to Quasaren.Pos.Pos.
        comboBoxPosList.Items.Clear();
        foreach (Quasaren.Pos.Pos pos in Pos_engine.Instance.PosList)
        {
            comboBoxPosList.Items.Add(pos);
        }
        AddMouseEnterEvent();
        // Only in client mode is the runner created, with the name "POS update", and started right
        // away; it calls UpdateDataGridOnClientThread. It is never created on a server, so
        // t_update_datagrid stays null there.
        if (Root.IsClientMode)
        {
            t_update_datagrid = new ThreadRunner("POS update", delegate
            {
                UpdateDataGridOnClientThread();
            });
            t_update_datagrid.Run();
        }
        // Both pickers use the same custom pattern, with three spaces between date and time, and
        // Format must be Custom for CustomFormat to take effect. For example, 2:05 pm displays as
        // "… 14:05:00".
        dateTimePicker1.CustomFormat = "yyyy-MM-dd   HH:mm:ss";
        dateTimePicker1.Format = DateTimePickerFormat.Custom;
        dateTimePicker2.CustomFormat = "yyyy-MM-dd   HH:mm:ss";
        dateTimePicker2.Format = DateTimePickerFormat.Custom;
        // Only the start picker is moved, to one hour before now; the end picker keeps the value
        // it already has.
        dateTimePicker1.Value = DateTime.Now.AddHours(-1.0);
        // The selection handler is called directly with null sender and args, so it must not
        // depend on either argument. This first call runs before any device is selected, and the
        // timer below repeats it.
        comboBoxPosList_SelectedIndexChanged(null, null);
        // Every 1000 ms the tick handler checks the device combo. The timer is held only in this
        // local variable, so nothing else in the form can reach it to stop it or change its
        // interval.
        Timer timer = new Timer();
        timer.Enabled = true;
        timer.Interval = 1000;
        timer.Tick += controlsRefreshTimer_Tick;
        timer.Start();
        SetText();
    }

    /// <summary>
    /// Switches the search area between two layouts. When value is true, the detailed receipt
    /// fields, the operation and discount combos and the event checkboxes are shown, and the
    /// free-word box and its label are hidden; false does the reverse. The flow panels that hold
    /// the fields stay visible, except flowLayoutFormaPlatnosci, which is toggled as a whole. The
    /// thermal controls, the result-count box and the two hidden checkboxes are not affected.
    /// </summary>
    private void Inicialise(bool value)
    {
        labelSearchKwotaParag.Visible = value;
        textBoxSearchKwotaParag.Visible = value;
        flowLayoutFormaPlatnosci.Visible = value;
        labelSearchFormaPlatnosci.Visible = value;
        textBoxSearchFormaPlatnosci.Visible = value;
        comboBoxSearchRodzajOperacji.Visible = value;
        comboBoxSearchTypRabatu.Visible = value;
        labelSearchRodzajOperacji.Visible = value;
        labelSearchCena.Visible = value;
        labelSearchKasjer.Visible = value;
        labelSearchNazwaTowaru.Visible = value;
        labelSearchRabat.Visible = value;
        labelSearchNrPLU.Visible = value;
        labelSearchWartosc.Visible = value;
        textBoxSearchCena.Visible = value;
        textBoxSearchKasjer.Visible = value;
        textBoxSearchNazwaTorwaru.Visible = value;
        textBoxSearchRabat.Visible = value;
        textBoxSearchNrPLU.Visible = value;
        textBoxSearchWartosc.Visible = value;
        checkBoxSearchStornowanie.Visible = value;
        checkBoxSearchAnulowanie.Visible = value;
        checkBoxSearchLogowanie.Visible = value;
        checkBoxSearchWylogowanie.Visible = value;
        checkBoxSearchWplata.Visible = value;
        checkBoxSearchWyplata.Visible = value;
        radioButtonSearchZakonczone.Visible = value;
        radioButtonSearchAnulowane.Visible = value;
        textBoxWithThisWord.Visible = !value;
        labelWithThisWord.Visible = !value;
    }

    /// <summary>
    /// Runs once a second. While no device is selected (index -1, as with an empty list), it calls
    /// the selection handler again; once any index from 0 up is selected, every tick does nothing.
    /// </summary>
    private void controlsRefreshTimer_Tick(object sender, EventArgs e)
    {
        if (comboBoxPosList.SelectedIndex < 0)
        {
            comboBoxPosList_SelectedIndexChanged(null, null);
        }
    }

    /// <summary>
    /// Each text box gets its own ToolTip instance. Boxes that take numbers get the numeric hint
    /// followed by the text hint on a new line; the thermal name, cashier and cash-register boxes
    /// get only the text hint.
    /// </summary>
    private void SetText()
    {
        new ToolTip().SetToolTip(textBoxSearchCena, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxSearchKasjer, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxSearchNrPLU, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxSearchWartosc, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxSearchKwotaParag, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxSearchRabat, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxSearchFormaPlatnosci, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalName, StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalCount, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalValue, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalPrice, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalTotal, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalCashier, StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalCashRegister, StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalRest, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalSystemNb, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalEmployeeNumber, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalOrderNumber, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalDiscountValue, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        new ToolTip().SetToolTip(textBoxThermalPaymentValue, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
        Text = StaticTexts.text_posAndAnalyticsSearch;
        ctrlNPictureSearch.Text = StaticTexts.text_PosButtonSearch;
        label6.Text = StaticTexts.text_PosSearchSelectDevice;
        label1.Text = StaticTexts.text_PosSearchFrom;
        label2.Text = StaticTexts.text_PosSearchTo;
        labelSearchRodzajOperacji.Text = StaticTexts.text_PosOperationType;
        labelWithThisWord.Text = StaticTexts.text_PosSearchByWord;
        labelSearchNazwaTowaru.Text = StaticTexts.text_PosSearchProductName;
        labelSearchKasjer.Text = StaticTexts.text_PosSearchCashier;
        labelSearchWartosc.Text = StaticTexts.text_PosSearchValue;
        labelSearchKwotaParag.Text = StaticTexts.text_PosSearchTotalPrice;
        labelSearchCena.Text = StaticTexts.text_PosSearchPrice;
        labelSearchFormaPlatnosci.Text = StaticTexts.text_PosSearchPaymentForm;
        // Two controls, this label and label20, receive the same results caption.
        labelSearchingParagonNaKwote.Text = StaticTexts.text_PosSearchResults;
        labelSearchRabat.Text = StaticTexts.text_PosSearchDiscount;
        checkBoxSearchStornowanie.Text = StaticTexts.text_PosSearchReversal;
        checkBoxSearchLogowanie.Text = StaticTexts.text_PosSearchLogin;
        checkBoxSearchWylogowanie.Text = StaticTexts.text_PosSearchLogOut;
        checkBoxSearchWplata.Text = StaticTexts.text_PosSearchCashIn;
        checkBoxSearchWyplata.Text = StaticTexts.text_PosSearchCashOut;
        checkBoxSearchAnulowanie.Text = StaticTexts.text_PosSearchCancellation;
        checkBoxSearchAnulowane.Text = StaticTexts.text_PosSearchCancellation;
        checkBoxSearchZakonczone.Text = StaticTexts.text_PosSearchCompletion;
        label20.Text = StaticTexts.text_PosSearchResults;
        labelThermalName.Text = StaticTexts.text_PosSearchProductName;
        labelThermalCount.Text = StaticTexts.text_PosGridSaleCount;
        labelThermalValue.Text = StaticTexts.text_PosSearchValue;
        labelThermalPrice.Text = StaticTexts.text_PosSearchPrice;
        labelThermalTotal.Text = StaticTexts.text_PosGridSaleTotalPrice;
        labelThermalCashier.Text = StaticTexts.text_PosSearchCashier;
        labelThermalCashRegister.Text = StaticTexts.text_CashRegister;
        labelThermalRest.Text = StaticTexts.text_PosParserRestOfSale;
        labelThermalSystemNb.Text = StaticTexts.text_PosSystemNumber;
        labelThermalEmployeeNumber.Text = StaticTexts.text_PosEmployeeNumber;
        labelThermalTypeOfPayment.Text = StaticTexts.text_PosTypeOfPayment;
        labelThermalPaymentValue.Text = StaticTexts.text_PosPaymentValue;
        labelThermalOrderNumber.Text = StaticTexts.text_PosOrderNumber;
        labelThermalDiscountType.Text = StaticTexts.text_PosDiscountType;
        labelThermalDiscountValue.Text = StaticTexts.text_PosDiscountValue;
        checkBoxThermalCancelation.Text = StaticTexts.text_PosOtherCancellation;
        checkBoxThermalStorno.Text = StaticTexts.text_PosOtherReversal;
        ctrlNPictureCSV.Text = StaticTexts.text_ExportToCSV;
        // The context menu is addressed by position, so it must contain at least three items in
        // the order export, playback, live. Reordering them mislabels the entries, and having
        // fewer than three throws ArgumentOutOfRangeException.
        nContextMenu1.Items[0].Text = StaticTexts.text_PosContextAviExport;
        nContextMenu1.Items[1].Text = StaticTexts.text_PosContextPlayback;
        nContextMenu1.Items[2].Text = StaticTexts.text_PosContextLive;
    }

    /// <summary>
    /// The query string que and both dates go straight to SearchingByDate. Nothing here starts a
    /// thread or task, so the query and every grid call run on the caller's thread.
    /// </summary>
    public void SearchingOnServerAsync(string que, DateTime dtStart, DateTime dtEnd)
    {
        try
        {
            // Only Tables[0] of the result is used; any further tables are ignored. The value is
            // kept as object because the grid setter takes it untyped.
            object dataSource = Pos_engine.Instance.SearchingByDate(que, dtStart, dtEnd).Tables[0];
            SaerchGridDataSource(dataSource);
        }
        catch (Exception)
        {
            SaerchGridDataSource(null);
        }
        // These two calls run after both the success path and the failure path, so the search
        // button text and the grid/count label are reset whether or not the query succeeded.
        SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
        SaerchParamGridDataSource(dataGridView1, labelSearchCount);
    }
}
