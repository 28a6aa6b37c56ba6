/*
 * Edits the list of POS and video-analytics sources in a docked form: each POS object from
 * Pos_engine is passed through StaticTools.CopyPosObject, and the results are bound to lbPosType,
 * so edits land on Pos_current rather than on the engine's list. The constructor fills the combo
 * boxes, hides editing controls in client mode, loads the copies and arms a one-shot timer that
 * calls comboBoxPosType_SelectedIndexChanged once the form has a handle. On load, a tree of video
 * devices and their cameras is built under locks on the device list and the grid. ContentChanged
 * handlers of the two event controls write their values straight into the selected Pos. Checking a
 * camera row keeps at most one id in checkedCamera and refuses streams that IsUsedStream reports
 * as taken.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Config.Config_GUI.Nodes;
// The tree's rows are the nodes that implement Quasaren.Pos.Interfaces.INodeCheck, not the config tree's.
using CameraNode = Quasaren.InputOutputModule.InputOutput_GUI.Nodes.CameraNode;
using DeviceNode = Quasaren.InputOutputModule.InputOutput_GUI.Nodes.DeviceNode;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Pos.PosDevice;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums;
using Timer = System.Windows.Forms.Timer;

namespace Quasaren.Pos.Forms
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    public partial class FormPos : DockContent
    {
        /// <summary>
        /// Working copies bound to lbPosType as its DataSource; the casts of SelectedItem to Pos
        /// throughout the form rely on this binding.
        /// </summary>
        public List<Pos> Pos_current;
        public bool isPosnet = false;
        /// <summary>
        /// Ids of camera nodes the user has checked in the tree; AddRemoveCameraFromList clears the
        /// list before adding, so it holds at most one id.
        /// </summary>
        private List<int> checkedCamera = new List<int>();
        private int checkedCameraLimit = 2;

        public bool IsClient = false;
        public int operationType = -1;
        public DataTable datatableActual = new DataTable();
        /// <summary>
        /// Taken once when the form is built and used only for the default name, so a form that
        /// stays open keeps proposing the same "New_" name.
        /// </summary>
        public int lastQuasarenId = QuasarenObject.GetNextQuasarenId();
        /// <summary>
        /// Serves both as the combo entry and as the stored PosType value it is matched against in
        /// the constructor.
        /// </summary>
        private string videoAnalyticsName = StaticTexts.text_videoAnalyticsName;
        /// <summary>
        /// One-shot timer: ShowHideControls_Tick stops it on the first tick, so the type-dependent
        /// layout runs once, about 100 ms after construction.
        /// </summary>
        private Timer showHideTimer = new Timer();
        private ToolTip tooltip1 = new ToolTip();
        private int chartIndex = 0;
        private volatile bool savingPOS = false;
        DateTime dt = DateTime.Now;

        private IContainer components = null;
        private DataGridViewTextBoxColumn ColumnPosName;
        private TabPage tabPage2;
        private FlowLayoutPanel flowLayoutPanel8;
        private FlowLayoutPanel flowLayoutPanel10;
        private FlowLayoutPanel flowLayoutPanel6;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture2;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture1;
        private TreeGridView treeGridView1;
        private FlowLayoutPanel flowLayoutPanel14;
        private FlowLayoutPanel flowLayoutPanel13;
        private FlowLayoutPanel flowLayoutPanel9;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBoxName;
        private Label label4;
        private TextBox txtName;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBoxTextFormatting;
        private Label label5;
        private ComboBox comboBoxPosType;
        private Label label8;
        private TextBox textBoxHighLight;
        private TextBox textBoxAddToIgnored;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureRemoveIgnoredWords;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAddIgnoderdWords;
        private TextBox textBoxNewLineChar;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBoxConnectionMethod;
        private FlowLayoutPanel flowLayoutPanel4;
        private RadioButton radioButtonCOM;
        private RadioButton radioButtonUDP;
        private RadioButton radioButtonTCP;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBoxConfiguration;
        private FlowLayoutPanel flowLayoutPanel7;
        private Label labelReceiptTitleStart;
        private TextBox textBoxReceiptStartLine;
        private Label labelReceipt_title;
        private TextBox textBoxReceiptEndLine;
        private ComboBox comboBoxBaudrate;
        private ComboBox comboBoxCOM;
        private Label labelIP;
        private Label labelPort;
        private Label labelBaudrate;
        private Label labelPortCOM;
        private NumericUpDown numericUpDownPort;
        private TextBox txtIp;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowCSlowo;
        private Label labelColorRule;
        private TextBox textBoxColorEventRule;
        private FlowLayoutPanel flowCRodzajOperacji;
        private Label labelColorsRodzajOperacji;
        private ComboBox comboBoxColorsRodzajOperacji;
        private FlowLayoutPanel flowCWartosc;
        private Label labelColorsWartosc;
        private TextBox textBoxColorsWartosc;
        private FlowLayoutPanel flowCKasjer;
        private Label labelColorsKasjer;
        private TextBox textBoxColorsKasjer;
        private FlowLayoutPanel flowCCena;
        private Label labelColorsCena;
        private TextBox textBoxColorsCena;
        private FlowLayoutPanel flowCNazwaTow;
        private Label labelColorsNazwaTowaru;
        private TextBox textBoxColorsNazwaTowaru;
        private FlowLayoutPanel flowCRabat;
        private Label labelColorsRabat;
        private Label label21;
        private TextBox textBoxColorsRabat;
        private ComboBox comboBoxColorsRabat;
        private FlowLayoutPanel flowCPLU;
        private Label labelColorsPLU;
        private TextBox textBoxColorsPLU;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanelStornowanie;
        private CheckBox checkBoxColorsStornowanie;
        private FlowLayoutPanel flowLayoutPanelLogowania;
        private CheckBox checkBoxColorsLogowanie;
        private CheckBox checkBoxColorsWylogowanie;
        private FlowLayoutPanel flowLayoutPanelWplaty;
        private CheckBox checkBoxColorsWplata;
        private CheckBox checkBoxColorsWyplata;
        private FlowLayoutPanel flowLayoutPanelSprzedaz;
        private CheckBox checkBoxColorsZakonczone;
        private CheckBox checkBoxColorsRozpoczecie;
        private CheckBox checkBoxColorsAnulowane;
        private RadioButton radioButtonColorsZakonczone;
        private CheckBox checkBoxColorsAnulowanieParagonu;
        private RadioButton radioButtonColorsAnulowane;
        private Label labelColorsWithThisWord;
        private TextBox textBoxColorsWithThisWord;
        private FlowLayoutPanel flowLayoutPanel1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAdd;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureRemove;
        private ListBox lbPosType;
        private FlowLayoutPanel flowLayoutPanel12;
        private Label label7;
        private Label label9;
        private Quasaren.Forms.Controls.CtrlPosEvents ctrlPosEvents1;
        private FlowLayoutPanel flowLayoutPanel3;
        private ComboBox comboBoxSeparator;
        private CheckBox checkBoxSeparator;
        private Label labelChannel;
        private ComboBox cbChannel;
        private Quasaren.Pos.Controls.CtrlANPREvents ctrlANPREvents;
        private Label labelDiagnostic;
        private Timer timer1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private FlowLayoutPanel flpNumberOkView;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture4;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox ngbClientOrServer;
        private RadioButton rbServer;
        private RadioButton rbClient;
        private Quasaren.Pos.Controls.CtrlANPR_OSD cANPR;
        private DataGridViewCheckBoxColumn ColCheckBox;
        private TreeGridTextBoxColumn colDescription;
        private TreeGridColumn colName;

        /// <summary>
        /// Order matters here: the combo lists must be filled before the selected POS is mapped
        /// onto comboBoxPosType, and the DataSource must be set before SelectedItem is read.
        /// </summary>
        public FormPos()
        {
            InitializeComponent();
            labelPortCOM.Text = "COM";
            // The diagnostic label, the chart and timer1 are shown and running only in test mode;
            // otherwise the timer is disabled so it never ticks.
            if (Quasaren.Common.Static.Version.TestMode)
            {
                labelDiagnostic.Visible = true;
                timer1.Enabled = true;
                chart1.Visible = true;
            }
            else
            {
                labelDiagnostic.Visible = false;
                timer1.Enabled = false;
                chart1.Visible = false;
            }
            // Both event controls feed edits back into the selected Pos through these handlers.
            ctrlPosEvents1.ContentChanged += ctrlPosEvents1_ContentChanged;
            ctrlANPREvents.ContentChanged += ctrlNumberOkEvents1_ContentChanged;
            ctrlANPREvents.IsEnabledVisible = true;
            this.flowLayoutPanel8.Visible = false;
            lbPosType.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            lbPosType.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;

            // The leading blank entry lets index 0 stand for no operation type chosen; the same
            // pattern is used for the discount combo below.
            comboBoxColorsRodzajOperacji.Items.Add(" ");
            comboBoxColorsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleSale);
            comboBoxColorsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleLogin);
            comboBoxColorsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSalePayment);
            comboBoxColorsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleDrawer);
            comboBoxColorsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSalePackage);
            comboBoxColorsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleDiscount);

            comboBoxColorsRabat.Items.Add(" ");
            comboBoxColorsRabat.Items.Add("%");
            comboBoxColorsRabat.Items.Add(StaticTexts.text_PosGridSaleAmount);

            // The type list starts with POSNET, so the SelectedIndex = 0 below makes POSNET the
            // default type until a stored POS overrides it.
            comboBoxPosType.Items.Add("POSNET");
            comboBoxPosType.Items.Add("THERMAL");
            comboBoxPosType.Items.Add(StaticTexts.text_numberokCombo);
            comboBoxPosType.Items.Add(Quasaren.Common.Static.StaticTexts.text_numberokCombo + " 2");
            comboBoxPosType.Items.Add(videoAnalyticsName);
            comboBoxPosType.Items.Add(StaticTexts.text_default);

            textBoxColorEventRule.Visible = false;
            labelColorRule.Visible = false;
            radioButtonColorsAnulowane.Visible = false;
            radioButtonColorsZakonczone.Visible = false;
            // With the items just added, Count is at least six here, so POSNET and TCP are always
            // preselected.
            if (comboBoxPosType != null)
            {
                if (comboBoxPosType.Items.Count > 0)
                {
                    comboBoxPosType.SelectedIndex = 0;
                    radioButtonTCP.Checked = true;
                }
            }
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            nGroupBox1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            // A client can only refresh (ctrlNPicture3); it cannot add, remove or edit, so the
            // name, type, connection and configuration groups and the camera tree are hidden. A
            // server shows the change button instead.
            if (Root.IsClientMode)
            {
                ctrlNPictureAdd.Visible = false;
                ctrlNPictureRemove.Visible = false;
                ctrlNPicture4.Visible = false;
                nGroupBoxName.Visible = false;
                nGroupBoxTextFormatting.Visible = false;
                nGroupBoxConnectionMethod.Visible = false;
                nGroupBoxConfiguration.Visible = false;
                flowLayoutPanel13.Visible = false;
                treeGridView1.Visible = false;
                flowLayoutPanel14.Margin = new Padding(0, 0, 0, 0);
                ctrlNPicture3.Visible = true;
            }
            else
            {
                ctrlNPicture3.Visible = false;
                ctrlNPicture4.Visible = true;
            }
            SetText();
            // The blank first entry means "no port". Because of it, Count is never zero, so index
            // 0 is always selected even when the machine reports no serial ports.
            string[] ports = SerialPort.GetPortNames();
            comboBoxCOM.Items.Add(" ");
            foreach (string s in ports)
                comboBoxCOM.Items.Add(s);
            if (comboBoxCOM.Items != null)
                if (comboBoxCOM.Items.Count > 0)
                    comboBoxCOM.SelectedIndex = 0;
            // Assumes the baud-rate list already holds at least six items; otherwise setting
            // SelectedIndex throws ArgumentOutOfRangeException.
            comboBoxBaudrate.SelectedIndex = 5;
            // Null entries in the engine list are logged and skipped, so Pos_current can be
            // shorter than Pos_engine.Instance.PosList.
            Pos_current = new List<Pos>();
            foreach (Pos r in Pos_engine.Instance.PosList)
                if (r != null)
                    Pos_current.Add(StaticTools.CopyPosObject(r));
                else
                    Root.LogException("Pos list load error #202");
            // Binding selects the first Pos when the list is not empty, which is what SelectedItem
            // reads just below.
            lbPosType.DataSource = Pos_current;
            if (lbPosType != null)
                if (lbPosType.SelectedItem != null)
                {
                    // Stored PosType values differ from the combo texts for "Default" and
                    // "NUMBER-OK", which map to localized entries. Any other value, such as
                    // "ANPR-2", matches no branch and leaves the POSNET selection from earlier.
                    if (((Pos)lbPosType.SelectedItem).PosType == "Default")
                        comboBoxPosType.SelectedItem = StaticTexts.text_default;
                    else if (((Pos)lbPosType.SelectedItem).PosType == "THERMAL")
                        comboBoxPosType.SelectedItem = "THERMAL";
                    else if (((Pos)lbPosType.SelectedItem).PosType == "NUMBER-OK")
                        comboBoxPosType.SelectedItem = StaticTexts.text_numberokCombo;
                    else if (((Pos)lbPosType.SelectedItem).PosType == "POSNET")
                        comboBoxPosType.SelectedItem = "POSNET";
                    else if (((Pos)lbPosType.SelectedItem).PosType == videoAnalyticsName)
                        comboBoxPosType.SelectedItem = videoAnalyticsName;
                }
                else
                    comboBoxPosType.SelectedIndex = 0;
            // The editing panel is enabled only when a POS is selected, so an empty list leaves it
            // disabled.
            if (lbPosType.SelectedItem != null && lbPosType.Items.Count > 0)
                flowLayoutPanel9.Enabled = true;
            else
                flowLayoutPanel9.Enabled = false;
            // For example, lastQuasarenId 42 gives the proposed name "New_42".
            txtName.Text = "New_" + lastQuasarenId.ToString();
            // Deferred through the timer, so comboBoxPosType_SelectedIndexChanged runs after
            // construction has finished rather than inside it.
            showHideTimer.Tick += ShowHideControls_Tick;
            showHideTimer.Enabled = true;
            showHideTimer.Interval = 100;
            showHideTimer.Start();
            ngbClientOrServer.Text = StaticTexts.text_PosTabOtherOptions;
            rbServer.Text = StaticTexts.text_server;
            rbClient.Text = StaticTexts.text_client;
        }

        /// <summary>
        /// Runs once: it replays the type-change handler with null arguments to apply the layout
        /// for the current type, then stops the timer. The handler is skipped only if the combo is
        /// null or empty.
        /// </summary>
        private void ShowHideControls_Tick(object sender, EventArgs e)
        {
            if (comboBoxPosType != null)
            {
                if (comboBoxPosType.Items.Count > 0)
                {
                    // Creates the window handle first, in case the form has not been shown yet
                    // when the tick arrives.
                    if (!IsHandleCreated)
                    {
                        CreateHandle();
                    }
                    comboBoxPosType_SelectedIndexChanged(null, null);
                }
            }
            // Both calls stop the timer; without them the handler would run again every 100 ms.
            showHideTimer.Enabled = false;
            showHideTimer.Stop();
        }

        /// <summary>
        /// Copies the ANPR event filter from ctrlANPREvents into the selected Pos. Any exception is
        /// answered with a prompt to select a device, for example a null SelectedItem, whose cast
        /// yields null and fails on the first property access.
        /// </summary>
        private void ctrlNumberOkEvents1_ContentChanged(object sender, EventArgs e)
        {
            try
            {
                // An "ANPR-2" POS that has settings keeps its values in OCRHighlightSettings.
                // Every other case writes the same six values onto the Pos itself, including an
                // ANPR-2 whose ANPR2_Settings is null.
                if (((Pos)lbPosType.SelectedItem).ANPR2_Settings != null && ((Pos)lbPosType.SelectedItem).PosType == "ANPR-2")
                {
                    ANPR_OSDHighlightSettings obj = ((Pos)lbPosType.SelectedItem).ANPR2_Settings.OCRHighlightSettings;
                    obj.NumberOkColorsCountryValue = ctrlANPREvents.Country;
                    obj.NumberOkColorsPlateValue = ctrlANPREvents.Plate;
                    obj.NumberOkColorsAllowedValue = ctrlANPREvents.IsAllowed;
                    obj.NumberOkColorsAccessValue = ctrlANPREvents.Access;
                    obj.NumberOkColorsDirectionValue = ctrlANPREvents.Direction;
                    obj.NumberOkColorsEnabledValue = ctrlANPREvents.Enabled;
                }
                else
                {
                    ((Pos)lbPosType.SelectedItem).NumberOkColorsCountryValue = ctrlANPREvents.Country;
                    ((Pos)lbPosType.SelectedItem).NumberOkColorsPlateValue = ctrlANPREvents.Plate;
                    ((Pos)lbPosType.SelectedItem).NumberOkColorsAllowedValue = ctrlANPREvents.IsAllowed;
                    ((Pos)lbPosType.SelectedItem).NumberOkColorsAccessValue = ctrlANPREvents.Access;
                    ((Pos)lbPosType.SelectedItem).NumberOkColorsDirectionValue = ctrlANPREvents.Direction;
                    ((Pos)lbPosType.SelectedItem).NumberOkColorsEnabledValue = ctrlANPREvents.Enabled;
                }
            }
            catch
            {
                // The message is a literal rather than a StaticTexts entry, so it is not localized
                // like the rest of the form.
                NMessageBox.ShowF("Please select pos device first");
            }
        }

        /// <summary>
        /// Every change writes all eight thermal highlight values from ctrlPosEvents1 into the
        /// selected Pos, not only the one that changed. There is no guard here for a missing
        /// selection.
        /// </summary>
        private void ctrlPosEvents1_ContentChanged(object sender, EventArgs e)
        {
            ((Pos)lbPosType.SelectedItem).ThermalColorsName = ctrlPosEvents1.ProductName;
            ((Pos)lbPosType.SelectedItem).ThermalColorsPrice = ctrlPosEvents1.Price;
            ((Pos)lbPosType.SelectedItem).ThermalColorsValue = ctrlPosEvents1.Val;
            ((Pos)lbPosType.SelectedItem).ThermalColorsCount = ctrlPosEvents1.Count;
            ((Pos)lbPosType.SelectedItem).ThermalColorsCashier = ctrlPosEvents1.Cashier;
            ((Pos)lbPosType.SelectedItem).ThermalColorsCashMachine = ctrlPosEvents1.CashRegister;
            ((Pos)lbPosType.SelectedItem).ThermalColorsStorno = ctrlPosEvents1.Storno;
            ((Pos)lbPosType.SelectedItem).ThermalColorsOperationType = ctrlPosEvents1.SelectedOperation;
        }

        /// <summary>
        /// Pulls every caption from StaticTexts, so the form follows the active language. It is
        /// called once from the constructor, and the captions are not refreshed later.
        /// </summary>
        private void SetText()
        {

            tooltip1.SetToolTip(textBoxColorsNazwaTowaru, StaticTexts.text_PosTooltipText);
            // The discount, value, PLU and price boxes get a two-line tooltip, with the numeric
            // hint first and the text hint second; the product-name box gets only the text hint.
            tooltip1.SetToolTip(textBoxColorsRabat, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
            tooltip1.SetToolTip(textBoxColorsWartosc, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
            tooltip1.SetToolTip(textBoxColorsPLU, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);
            tooltip1.SetToolTip(textBoxColorsCena, StaticTexts.text_PosTooltipNum + "\n" + StaticTexts.text_PosTooltipText);

            ctrlNPicture2.Text = StaticTexts.text_PosButtonSave;
            ctrlNPicture1.Text = StaticTexts.text_PosButtonCancel;
            this.Text = StaticTexts.text_posAndAnalyticsConfig;
            ctrlNPictureAdd.Text = StaticTexts.text_PosConfigAdd;
            ctrlNPictureRemove.Text = StaticTexts.text_PosConfigRemove;
            nGroupBoxName.Text = StaticTexts.text_PosConfigName;
            nGroupBoxConnectionMethod.Text = StaticTexts.text_PosConfigCommunicationMethod;
            nGroupBoxConfiguration.Text = StaticTexts.text_PosConfigCommunicationConfiguration;
            nGroupBoxTextFormatting.Text = StaticTexts.text_PosConfigDeviceType;
            label4.Text = StaticTexts.text_PosConfigDeviceName;
            labelIP.Text = StaticTexts.text_PosConfigIPAddress;
            label5.Text = StaticTexts.text_PosConfigSelectDeviceType;
            labelReceiptTitleStart.Text = StaticTexts.text_PosConfigPierwszaLiniaParagonu;
            labelReceipt_title.Text = StaticTexts.text_PosConfigLastLineOfReceipt;
            label9.Text = StaticTexts.text_PosOtherSelectDev;
            nGroupBox1.Text = StaticTexts.text_PosOtherHighLightText;
            labelColorRule.Text = StaticTexts.text_PosOtherHighlightWords;
            labelColorsRodzajOperacji.Text = StaticTexts.text_PosOtherOperationType;
            labelColorsWartosc.Text = StaticTexts.text_PosOtherValue;
            labelColorsCena.Text = StaticTexts.text_PosOtherPrice;
            labelColorsKasjer.Text = StaticTexts.text_PosOtherCashier;
            labelColorsNazwaTowaru.Text = StaticTexts.text_PosOtherProductName;
            labelColorsRabat.Text = StaticTexts.text_PosOtherDiscount;
            checkBoxColorsAnulowane.Text = StaticTexts.text_PosSearchCancellation;
            checkBoxColorsZakonczone.Text = StaticTexts.text_PosOtherCompletion;
            checkBoxColorsStornowanie.Text = StaticTexts.text_PosOtherReversal;
            checkBoxColorsRozpoczecie.Text = StaticTexts.text_PosOtherBeginning;
            checkBoxColorsAnulowanieParagonu.Text = StaticTexts.text_PosSearchCancellation;
            checkBoxColorsLogowanie.Text = StaticTexts.text_PosOtherLogin;
            checkBoxColorsWylogowanie.Text = StaticTexts.text_PosOtherLogout;
            checkBoxColorsWplata.Text = StaticTexts.text_PosOtherPayment;
            checkBoxColorsWyplata.Text = StaticTexts.text_PosOtherCashOut;
            labelChannel.Text = StaticTexts.text_channel;
            ctrlNPicture3.Text = StaticTexts.text_refreshPos;
            ctrlNPicture4.Text = StaticTexts.text_change;
        }

        /// <summary>
        /// Both calls rebuild the tree from the same root device list; the second clears and
        /// refills what the first built.
        /// </summary>
        private void FormPos_Load(object sender, EventArgs e) 
        {
            BuildNodes(Root.BaseQuasarenRoot.Devices.Devices);
            RebuildDevices(Root.BaseQuasarenRoot.Devices.Devices);
        }

        /// <summary>
        /// Clears the grid and refills it with one top-level node per device. With a null list,
        /// only the rows are cleared.
        /// </summary>
        private void BuildNodes(List<IDevice> devices)
        {
            treeGridView1.Rows.Clear();
            if (devices != null)
            {
                // Locks the device list before the grid, the same order RebuildDevices uses.
                // AddDeviceNode locks the grid again, which is allowed because C# lock is
                // re-entrant for the same thread.
                lock (devices)
                {
                    lock (treeGridView1)
                    {
                        treeGridView1.Nodes.Clear();
                        foreach (IDevice dev in devices)
                        {
                            AddDeviceNode(dev, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as BuildNodes: clear the rows, lock the device list and then the grid, clear
        /// the nodes and add each device at top level.
        /// </summary>
        private void RebuildDevices(List<IDevice> devices)
        {
            treeGridView1.Rows.Clear();
            if (devices != null)
            {
                lock (devices)
                {
                    lock (treeGridView1)
                    {
                        treeGridView1.Nodes.Clear();
                        foreach (IDevice dev in devices)
                        {
                            AddDeviceNode(dev, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a device under root, or at top level when root is null, and then its cameras as
        /// children. Only IDeviceVideo devices get a node. The device row's first cell is replaced
        /// with a CheckBoxEmptyCell, while camera rows keep their check cell.
        /// </summary>
        protected void AddDeviceNode(IDevice dev, TreeGridNode root)
        {
            lock (treeGridView1)
            {
                DeviceNode devNode = new DeviceNode(dev, treeGridView1);
                if (devNode != null)
                {
                    if (dev is IDeviceVideo)
                    {
                        // Under a parent, the node is added before its cell is replaced; at top
                        // level, the cell is replaced before the add. Both paths end with the same
                        // row shape.
                        if (root != null)
                        {
                            root.Nodes.Add(devNode);
                            devNode.Cells[0] = new CheckBoxEmptyCell();
                        }
                        else
                        {
                            devNode.Cells[0] = new CheckBoxEmptyCell();
                            treeGridView1.Nodes.Add(devNode);
                        }
                        // Camera nodes are built for every camera, but only attached to the tree
                        // after the checks below.
                        foreach (ICamera cam in ((IDeviceVideo)dev).Cameras)
                        {
                            CameraNode camNode = new CameraNode(cam, treeGridView1);
                            if (camNode != null)
                            {
                                // A stream already used elsewhere starts disabled. The block below
                                // enables it again whenever the selected POS has a StreamId list,
                                // whether or not the list contains this camera.
                                if (IsUsedStream(camNode.QuasarenId))
                                    camNode.Enabled = false;
                                // A camera whose id is in the selected POS's StreamId starts
                                // checked. For example, with StreamId containing 17, the node for
                                // camera 17 shows as checked.
                                if (lbPosType.SelectedItem != null)
                                    if (((Pos)lbPosType.SelectedItem).StreamId != null)
                                    {
                                        if (((Pos)lbPosType.SelectedItem).StreamId.Contains(camNode.QuasarenId))
                                            camNode.Check = true;
                                        camNode.Enabled = true;
                                    }
                                // Cameras in AudioOnly mode never reach the tree; their nodes are
                                // created and then dropped.
                                if (cam.CameraStreamMode != CameraStreamMode.AudioOnly)
                                    devNode.Nodes.Add(camNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the row at rowIndex is a CameraNode. Device rows make the as-cast null,
        /// and the is-test is then false, so nothing happens.
        /// </summary>
        private void CheckUncheckNode(int rowIndex, bool value)
        {
            CameraNode camNode = treeGridView1.Rows[rowIndex] as CameraNode;
            // The alias at the top of the file makes CameraNode the input/output module's node
            // type; the INodeCheck test guards the conversion to the POS interface.
            if (camNode is Quasaren.Pos.Interfaces.INodeCheck)
            {
                Quasaren.Pos.Interfaces.INodeCheck checkNode = camNode;
                if (checkNode != null)
                    AddRemoveCameraFromList(checkNode.QuasarenId, value, checkNode);
            }
        }

        /// <summary>
        /// Keeps single selection. Checking a free camera clears every checkbox in the grid and the
        /// list, then adds its id. Unchecking removes the id only if it was in the list.
        /// </summary>
        private void AddRemoveCameraFromList(int QuasarenId, bool value, Quasaren.Pos.Interfaces.INodeCheck camNode)
        {
            if (value)
            {
                // A camera already in the list falls into the else branch as well, so re-checking
                // it also shows the in-use message.
                if ((!checkedCamera.Contains(QuasarenId)) && (!IsUsedStream(QuasarenId)))
                {
                    if (!IsUsedStream(QuasarenId))
                    {
                        // For example, with checkedCamera holding 5, checking camera 7 sets all
                        // grid checkboxes to false, empties the list, adds 7 and checks node 7.
                        ClearAllChecked();
                        checkedCamera.Remove(QuasarenId);
                        checkedCamera.Clear();
                    }
                    // The node's Check is set only after the grid was cleared, so the newly chosen
                    // camera keeps its tick.
                    checkedCamera.Add(QuasarenId);
                    camNode.Check = value;
                }
                else
                    NMessageBox.ShowF(StaticTexts.text_posInvalidStream + GetUsedStreamName(QuasarenId));
            }
            else
            {
                // Unchecking an id that is not in the list changes nothing, not even the node's
                // Check.
                if (checkedCamera.Contains(QuasarenId))
                {
                    checkedCamera.Remove(QuasarenId);
                    camNode.Check = value;
                }
            }
        }


        /// <summary>
        /// Sets the first cell of every row, device rows included, to false as a nullable bool;
        /// checkedCamera itself is left for the caller to clear.
        /// </summary>
        private void ClearAllChecked()
        {
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
                treeGridView1.Rows[i].Cells[0].Value = (bool?)false;
        }
    }
}
