/*
 * Edits the event-matching settings of one POS device for one scenario. The visible fields depend
 * on the device's PosType and, for POSNET, on the selected operation. The constructor snapshots
 * the device's Events* fields, then fills the controls from the device and then from the
 * scenario's Condition. From then on every change handler writes its control straight into
 * PosTemp. Cancel restores the snapshot. Apply copies every control, thermal and ANPR sub-controls
 * included, into the scenario's Condition, creating one if needed, and saves the engine's POS
 * list. The snapshot must be taken before any control is filled, because filling a control fires
 * its handler.
 */
using Quasaren.Common.Static;
using Quasaren.Pos.Controls;
using Quasaren.Pos;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.Controls;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    public partial class PosEventConfig : Form
    {
        /// <summary>
        /// The device being edited. It is the object the caller passed, so every handler write
        /// below changes the caller's device at once. It stays null until the constructor assigns
        /// it, which keeps the handlers that fire during early setup from writing anything.
        /// </summary>
        public Quasaren.Pos.Pos PosTemp;
        /// <summary>
        /// Scenario whose Condition is loaded and saved; -1 until the constructor sets it from its
        /// argument.
        /// </summary>
        public int CurrentScenario = -1;

        /// <summary>
        /// Snapshot of the device's string Events* fields and trigger word. SaveEventFields takes
        /// it before any control is filled, and RestoreEventFields writes it back on Cancel.
        /// </summary>
        private string savedTriggerEventRule, savedEventsCena, savedEventsWartosc, savedEventsRabat,
            savedEventsKasjer, savedEventsNazwaTowaru, savedEventsPLU;
        /// <summary>
        /// Snapshot of the two combo indexes: the operation type (0 blank up to 6 discount) and the
        /// discount type (0 blank, 1 percent, 2 amount).
        /// </summary>
        private int savedEventsChoiceParserMethod, savedEventsRabatTyp;
        /// <summary>
        /// Snapshot of the boolean Events* flags. The thermal and ANPR values need no snapshot,
        /// because they live only in the sub-controls until Apply copies them into a Condition.
        /// </summary>
        private bool savedEventsAnulowane, savedEventsAnulowanieSprzedazy, savedEventsLogowanie,
            savedEventsWylogowanie, savedEventsWplata, savedEventsWyplata, savedEventsZakonczone,
            savedEventsRozpoczecie, savedEventsStornowanie;

        /// <summary>
        /// Builds the dialog for posObject and currentScenario. Any exception during setup ends in
        /// the catch and closes the form, for example a stored combo index outside the items added
        /// here.
        /// </summary>
        public PosEventConfig(Quasaren.Pos.Pos posObject, int currentScenario)
        {
            InitializeComponent();
            // Both content events are wired before any values are loaded. Only the thermal one
            // resizes the form; the ANPR handler is empty.
            ctrlPosEvents1.ContentChanged += this.ctrlPosEvents1_ContentChanged;
            ctrlANPREvent.IsEnabledVisible = false;
            ctrlANPREvent.ContentChanged += this.ctrlNumberOkEvents1_ContentChanged;
            // The designer leaves the ANPR control disabled, so it is enabled here. A loaded
            // condition may set Enabled again from NumberOkEventsEnabledValue, because that
            // property also carries the stored flag.
            ctrlANPREvent.Enabled = true;
            
            try
            {
                // Close is only requested here and the constructor keeps running. With a null
                // device, the PosTemp.PosType read below throws and the catch closes the form.
                if (posObject == null)
                {
                    this.Close();
                }

                CurrentScenario = currentScenario;
                // The order of these items fixes the index meaning used everywhere below and
                // stored in EventsChoiceParserMethod: 0 blank, 1 sale, 2 login, 3 payment, 4
                // drawer, 5 package, 6 discount.
                comboBoxEventsRodzajOperacji.Items.Add(" ");
                comboBoxEventsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleSale);
                comboBoxEventsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleLogin);
                comboBoxEventsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSalePayment);
                comboBoxEventsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleDrawer);
                comboBoxEventsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSalePackage);
                comboBoxEventsRodzajOperacji.Items.Add(StaticTexts.text_PosGridSaleDiscount);
                // Discount type indexes stored in EventsRabatTyp: 0 blank, 1 percent, 2 amount.
                comboBoxEventsRabat.Items.Add(" ");
                comboBoxEventsRabat.Items.Add("%");
                comboBoxEventsRabat.Items.Add(StaticTexts.text_PosGridSaleAmount);
                
            
                // Default thermal operation; a matching condition later replaces it with
                // ThermalEventsOperationType.
                ctrlPosEvents1.SelectedOperation = 0;
                textBoxTriggerEventRule.Visible = false;
                labeltriggerEventsRule.Visible = false;
                // SelectOptions does not touch the three package check boxes. The net effect of
                // this sequence is the non-POSNET layout (trigger word shown, structured fields
                // hidden) with those check boxes hidden. The POSNET case switches back below.
                this.SelectOptions(true);
                this.checkBoxEventsRozpoczecie.Visible = false;
                this.checkBoxEventsAnulowane.Visible = false;
                this.checkBoxEventsZakonczone.Visible = false;
                this.SelectOptions(false);
                this.BackColor = CalsavexPalette.BasePalette.Graphite;

                

                // Assigned only now, so the Text and Checked assignments made so far have not
                // reached the device. From here on, each assignment to a control fires its handler
                // and writes into PosTemp.
                PosTemp = posObject;
                if (PosTemp != null)
                {
                    // Must run before the controls are filled from PosTemp or a Condition. Those
                    // fills pass through the handlers and would overwrite the values Cancel needs
                    // to restore.
                    this.SaveEventFields();
                    this.Text = PosTemp.Name;
                }
                // POSNET devices get the structured field layout. The finer per-operation
                // visibility is applied once the operation index is known.
                if (PosTemp != null && PosTemp != null && PosTemp.PosType == "POSNET")
                {
                    this.SelectOptions(true);
                }
                // A device typed Default gets the trigger-word layout again. Other types not
                // matched below keep what the earlier calls set.
                if (PosTemp.PosType == "Default")
                {

                    this.SelectOptions(false);
                }
                // Layout by device type: THERMAL shows only the thermal sub-control, NUMBER-OK and
                // ANPR-2 only the ANPR sub-control, and every other type the trigger-word box.
                // With the designer sizes, the thermal form becomes 1557 - 300 = 1257 wide and 157
                // high. The ANPR form becomes 300 wide and 157 + 5 = 162 high.
                if (posObject.PosType == "THERMAL")
                {
                    ctrlPosEvents1.Visible = true;
                    ctrlANPREvent.Visible = false;
                    labeltriggerEventsRule.Visible = false;
                    textBoxTriggerEventRule.Visible = false;
                    this.Width = ctrlPosEvents1.Width - 300;
                    this.Height = ctrlPosEvents1.Height;
                }
                else if (posObject.PosType == "NUMBER-OK" || posObject.PosType == "ANPR-2")
                {
                    ctrlANPREvent.Visible = true;
                    ctrlPosEvents1.Visible = false;
                    labeltriggerEventsRule.Visible = false;
                    textBoxTriggerEventRule.Visible = false;
                    this.Width = 300;
                    this.Height = ctrlANPREvent.Height + 5;
                }
                else
                {
                    // POSNET also lands here. The thermal control is hidden, the ANPR control
                    // keeps the designer's Visible = false, and the trigger-word panel shown here
                    // is hidden again by the POSNET block below.
                    ctrlPosEvents1.Visible = false;
                    labeltriggerEventsRule.Visible = true;
                    textBoxTriggerEventRule.Visible = true;
                }
                
                // The package check boxes start hidden for every device type; only the POSNET
                // package operation (index 5) shows them again.
                checkBoxEventsZakonczone.Visible = false;
                checkBoxEventsRozpoczecie.Visible = false;
                checkBoxEventsAnulowane.Visible = false;
                if (PosTemp != null)
                {
                    // Fires textBoxTriggerEventRule_TextChanged, which writes the same value back
                    // to the device.
                    textBoxTriggerEventRule.Text = PosTemp.triggerEventRule;
                }
                
                if (PosTemp != null)
                {
                    // Each assignment in this block fires its handler, which stores the value back
                    // on PosTemp. Setting the operation index also runs
                    // comboBoxEventsRodzajOperacji_SelectedIndexChanged, which for POSNET already
                    // applies the per-operation layout. A stored index outside -1..6 throws, and
                    // the catch closes the form.
                    comboBoxEventsRodzajOperacji.SelectedIndex = PosTemp.EventsChoiceParserMethod;
                    textBoxEventsCena.Text = PosTemp.EventsCena;
                    textBoxEventsWartosc.Text = PosTemp.EventsWartosc;
                    textBoxEventsRabat.Text = PosTemp.EventsRabat;
                    // Valid stored values are -1 to 2; any other value throws here.
                    comboBoxEventsRabat.SelectedIndex = PosTemp.EventsRabatTyp;
                    textBoxEventsKasjer.Text = PosTemp.EventsKasjer;
                    textBoxEventsNazwaTowaru.Text = PosTemp.EventsNazwaTowaru;
                    textBoxEventsPLU.Text = PosTemp.EventsPLU;
                    checkBoxEventsAnulowane.Checked = PosTemp.EventsAnulowane;
                    checkBoxEventsAnulowanieParagonu.Checked = PosTemp.EventsAnulowanieSprzedazy;
                    checkBoxEventsLogowanie.Checked = PosTemp.EventsLogowanie;
                    checkBoxEventsWylogowanie.Checked = PosTemp.EventsWylogowanie;
                    checkBoxEventsWplata.Checked = PosTemp.EventsWplata;
                    checkBoxEventsWyplata.Checked = PosTemp.EventsWyplata;
                    checkBoxEventsZakonczone.Checked = PosTemp.EventsZakonczone;
                    checkBoxEventsRozpoczecie.Checked = PosTemp.EventsRozpoczecie;
                    checkBoxEventsStornowanie.Checked = PosTemp.EventsStornowanie;
                }
                else
                {
                    textBoxEventsCena.Text = "";
                    textBoxEventsWartosc.Text = "";
                    textBoxEventsRabat.Text = "";
                    textBoxEventsKasjer.Text = "";
                    textBoxEventsNazwaTowaru.Text = "";
                    textBoxEventsPLU.Text = "";
                }
                // Repeats the handler's per-operation layout, so visibility is right even when the
                // index assignment above left the index unchanged and raised no event.
                if (PosTemp != null && PosTemp != null && PosTemp.PosType == "POSNET")
                {
                    // SelectedItem is null only when nothing is selected (index -1); the else
                    // branch then selects the blank item.
                    if (comboBoxEventsRodzajOperacji.SelectedItem != null)
                    {
                        // Start with everything hidden except the operation selector, then reveal
                        // only the group for the selected operation. For example, index 3
                        // (payment) ends with just the selector and the deposit and withdrawal
                        // check boxes visible. Index 0 and index 4 (drawer) show the selector
                        // alone.
                        flowLayoutPanelElog.Visible = false;
                        flowLayoutPanelEopak.Visible = false;
                        flowLayoutPanelEwplaty.Visible = false;
                        flowLayoutPanelEStorno.Visible = false;
                        labelEventsCena.Visible = false;
                        labelEventsKasjer.Visible = false;
                        labelEventsNazwaTowaru.Visible = false;
                        labelEventsRabat.Visible = false;
                        labelEventsPLU.Visible = false;
                        labelEventsWartosc.Visible = false;
                        textBoxEventsCena.Visible = false;
                        textBoxEventsKasjer.Visible = false;
                        textBoxEventsNazwaTowaru.Visible = false;
                        textBoxEventsRabat.Visible = false;
                        textBoxEventsPLU.Visible = false;
                        textBoxEventsWartosc.Visible = false;
                        checkBoxEventsStornowanie.Visible = false;
                        checkBoxEventsAnulowanieParagonu.Visible = false;
                        checkBoxEventsLogowanie.Visible = false;
                        checkBoxEventsWylogowanie.Visible = false;
                        checkBoxEventsWplata.Visible = false;
                        checkBoxEventsWyplata.Visible = false;
                        radioButtonEventsZakonczone.Visible = false;
                        radioButtonEventsAnulowane.Visible = false;
                        checkBoxEventsZakonczone.Visible = false;
                        checkBoxEventsAnulowane.Visible = false;
                        checkBoxEventsRozpoczecie.Visible = false;
                        flowERodzajOperacji.Visible = true;
                        flowEKasjer.Visible = false;
                        flowENazwaTow.Visible = false;
                        flowEPLU.Visible = false;
                        flowERabat.Visible = false;
                        flowESlowo.Visible = false;
                        flowEWartosc.Visible = false;
                        flowECena.Visible = false;
                        // Sale shows value, price, product name, PLU and the reversal check box;
                        // cashier and discount stay hidden.
                        if (comboBoxEventsRodzajOperacji.SelectedIndex == 1)
                        {
                            flowERodzajOperacji.Visible = true;
                            flowEWartosc.Visible = true;
                            flowECena.Visible = true;
                            flowENazwaTow.Visible = true;
                            flowEPLU.Visible = true;
                            labelEventsNazwaTowaru.Visible = true;
                            flowLayoutPanelEStorno.Visible = true;
                            labelEventsCena.Visible = true;
                            labelEventsPLU.Visible = true;
                            labelEventsWartosc.Visible = true;
                            textBoxEventsCena.Visible = true;
                            textBoxEventsNazwaTowaru.Visible = true;
                            textBoxEventsPLU.Visible = true;
                            textBoxEventsWartosc.Visible = true;
                            checkBoxEventsStornowanie.Visible = true;
                            labelEventsKasjer.Visible = false;
                            labelEventsRabat.Visible = false;
                            textBoxEventsKasjer.Visible = false;
                            textBoxEventsRabat.Visible = false;
                            checkBoxEventsAnulowanieParagonu.Visible = false;
                            flowEKasjer.Visible = false;
                            flowERabat.Visible = false;
                            flowESlowo.Visible = false;
                        }
                        // Login shows the login and logout check boxes.
                        if (comboBoxEventsRodzajOperacji.SelectedIndex == 2)
                        {
                            flowLayoutPanelElog.Visible = true;
                            checkBoxEventsLogowanie.Visible = true;
                            checkBoxEventsWylogowanie.Visible = true;
                        }
                        // Payment shows the deposit and withdrawal check boxes.
                        if (comboBoxEventsRodzajOperacji.SelectedIndex == 3)
                        {
                            flowLayoutPanelEwplaty.Visible = true;
                            checkBoxEventsWplata.Visible = true;
                            checkBoxEventsWyplata.Visible = true;
                        }
                        // Package shows the completion, start and cancellation check boxes, which
                        // stay hidden for every other operation.
                        if (comboBoxEventsRodzajOperacji.SelectedIndex == 5)
                        {
                            flowLayoutPanelEopak.Visible = true;
                            checkBoxEventsZakonczone.Visible = true;
                            checkBoxEventsAnulowane.Visible = true;
                            checkBoxEventsRozpoczecie.Visible = true;
                        }
                        // Discount shows the amount text box together with the percent/amount
                        // selector.
                        if (comboBoxEventsRodzajOperacji.SelectedIndex == 6)
                        {
                            comboBoxEventsRabat.Visible = true;
                            labelEventsRabat.Visible = true;
                            textBoxEventsRabat.Visible = true;
                            flowERabat.Visible = true;
                        }
                    }
                    else
                    {
                        // Selecting index 0 raises SelectedIndexChanged. Its handler stores 0 on
                        // the device and applies the blank-operation layout.
                        comboBoxEventsRodzajOperacji.SelectedIndex = 0;
                    }
                }
                // Ensures there is a list, so the loop below and Apply_Click can iterate without a
                // null check.
                if (PosTemp.LCondition == null)
                {
                    PosTemp.LCondition = new List<Condition>();
                }

                // Every condition for this scenario is loaded in turn, so if several match, the
                // last one's values remain in the controls. The assignments pass through the
                // handlers, so the device's Events* fields and trigger word take the condition's
                // values too. Cancel undoes this through the snapshot.
                foreach (Condition cond in PosTemp.LCondition)
                {
                    if (cond.ScenarioId == CurrentScenario)
                    {
                        comboBoxEventsRodzajOperacji.SelectedIndex = cond.EventsChoiceParserMethod;
                        textBoxEventsCena.Text = cond.EventsCena;
                        textBoxEventsWartosc.Text = cond.EventsWartosc;
                        textBoxEventsRabat.Text = cond.EventsRabat;
                        comboBoxEventsRabat.SelectedIndex = cond.EventsRabatTyp;
                        textBoxEventsKasjer.Text = cond.EventsKasjer;
                        textBoxEventsNazwaTowaru.Text = cond.EventsNazwaTowaru;
                        textBoxEventsPLU.Text = cond.EventsPLU;
                        checkBoxEventsAnulowane.Checked = cond.EventsAnulowane;
                        checkBoxEventsAnulowanieParagonu.Checked = cond.EventsAnulowanieSprzedazy;
                        checkBoxEventsLogowanie.Checked = cond.EventsLogowanie;
                        checkBoxEventsWylogowanie.Checked = cond.EventsWylogowanie;
                        checkBoxEventsWplata.Checked = cond.EventsWplata;
                        checkBoxEventsWyplata.Checked = cond.EventsWyplata;
                        checkBoxEventsZakonczone.Checked = cond.EventsZakonczone;
                        checkBoxEventsRozpoczecie.Checked = cond.EventsRozpoczecie;
                        checkBoxEventsStornowanie.Checked = cond.EventsStornowanie;
                        textBoxTriggerEventRule.Text = cond.triggerEventRule;

                        // The thermal and ANPR values are held only by the sub-controls; no
                        // handler mirrors them onto PosTemp.
                        ctrlPosEvents1.SelectedOperation = cond.ThermalEventsOperationType;
                        ctrlPosEvents1.ProductName = cond.ThermalEventsName;
                        ctrlPosEvents1.Val = cond.ThermalEventsValue;
                        ctrlPosEvents1.Price = cond.ThermalEventsPrice;
                        ctrlPosEvents1.Storno = cond.ThermalEventsStorno;
                        ctrlPosEvents1.Cashier = cond.ThermalEventsCashier;
                        ctrlPosEvents1.CashRegister = cond.ThermalEventsCashMachine;
                        ctrlPosEvents1.Count = cond.ThermalEventsCount;

                        ctrlANPREvent.Plate = cond.NumberOkEventsPlateValue;
                        ctrlANPREvent.Country = cond.NumberOkEventsCountryValue;
                        ctrlANPREvent.IsAllowed = cond.NumberOkEventsAllowedValue;
                        ctrlANPREvent.Access = cond.NumberOkEventsAccessValue;
                        ctrlANPREvent.Direction = cond.NumberOkEventsDirectionValue;
                        // Enabled carries the stored flag, so a false value leaves the ANPR
                        // control disabled for editing.
                        ctrlANPREvent.Enabled = cond.NumberOkEventsEnabledValue;
                        ctrlANPREvent.FrameType = cond.NumberOkEventsFrameType;
                    }
                }
                // Labels and tooltips are set last and replace the designer texts with the
                // StaticTexts strings.
                this.SetText();
            }
            catch
            {
                // Any failure during setup closes the dialog, including a null device or an
                // out-of-range stored index. Values the handlers already wrote to PosTemp stay
                // there, since RestoreEventFields does not run on this path.
                this.Close();
            }
        }

        private void ctrlNumberOkEvents1_ContentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the form sized to the thermal sub-control whenever its content changes, with the
        /// constructor's width-minus-300 rule: a 1557-wide control gives a 1257-wide form. It is
        /// subscribed for every device type.
        /// </summary>
        private void ctrlPosEvents1_ContentChanged(object sender, EventArgs e)
        {
            this.Width = ctrlPosEvents1.Width - 300;
            this.Height = ctrlPosEvents1.Height;
        }

        /// <summary>
        /// Number fields get a two-line tooltip (numeric hint, then text hint); the product name
        /// gets only the text hint. The PLU label is not relabelled and keeps its designer text.
        /// Both cancellation check boxes share one caption.
        /// </summary>
        private void SetText()
        {
            ToolTip tt = new ToolTip();
            tt.SetToolTip(textBoxEventsNazwaTowaru, StaticTexts.text_PosTooltipText);
            ToolTip tt2 = new ToolTip();
            tt2.SetToolTip(textBoxEventsRabat, StaticTexts.text_PosTooltipNum + "\n" +
                StaticTexts.text_PosTooltipText);
            ToolTip tt3 = new ToolTip();
            tt3.SetToolTip(textBoxEventsWartosc, StaticTexts.text_PosTooltipNum + "\n" +
                StaticTexts.text_PosTooltipText);
            ToolTip tt4 = new ToolTip();
            tt4.SetToolTip(textBoxEventsPLU, StaticTexts.text_PosTooltipNum + "\n" +
                StaticTexts.text_PosTooltipText);
            ToolTip tt5 = new ToolTip();
            tt5.SetToolTip(textBoxEventsCena, StaticTexts.text_PosTooltipNum + "\n" +
                StaticTexts.text_PosTooltipText);
            labeltriggerEventsRule.Text = StaticTexts.text_PosOtherWordsGeneratingEvent;
            labelEventsRodzajOperacji.Text = StaticTexts.text_PosOtherOperationType;
            labelEventsWartosc.Text = StaticTexts.text_PosOtherValue;
            labelEventsCena.Text = StaticTexts.text_PosOtherPrice;
            labelEventsKasjer.Text = StaticTexts.text_PosOtherCashier;
            labelEventsNazwaTowaru.Text = StaticTexts.text_PosOtherProductName;
            labelEventsRabat.Text = StaticTexts.text_PosOtherDiscount;
            checkBoxEventsAnulowane.Text = StaticTexts.text_PosSearchCancellation;
            checkBoxEventsZakonczone.Text = StaticTexts.text_PosOtherCompletion;
            checkBoxEventsStornowanie.Text = StaticTexts.text_PosOtherReversal;
            checkBoxEventsRozpoczecie.Text = StaticTexts.text_PosOtherBeginning;
            checkBoxEventsAnulowanieParagonu.Text = StaticTexts.text_PosSearchCancellation;
            checkBoxEventsLogowanie.Text = StaticTexts.text_PosOtherLogin;
            checkBoxEventsWylogowanie.Text = StaticTexts.text_PosOtherLogout;
            checkBoxEventsWplata.Text = StaticTexts.text_PosOtherPayment;
            checkBoxEventsWyplata.Text = StaticTexts.text_PosOtherCashOut;
            ctrlNPicture4.Text = StaticTexts.text_PosButtonCancel;
            ctrlNPicture3.Text = StaticTexts.text_PosButtonSave;

        }

        /// <summary>
        /// Switches between the two base layouts. False shows only the trigger-word panel and hides
        /// every structured field. True shows all structured fields and hides the trigger word.
        /// Neither branch touches the check-box sub-panels or the package check boxes, and the
        /// radio buttons are only ever hidden here.
        /// </summary>
        public void SelectOptions(bool IsPosnet)
        {
            if (!IsPosnet)
            {
                labelEventsRodzajOperacji.Visible = false;
                comboBoxEventsRodzajOperacji.Visible = false;
                flowERodzajOperacji.Visible = false;
                flowEKasjer.Visible = false;
                flowENazwaTow.Visible = false;
                flowEPLU.Visible = false;
                flowERabat.Visible = false;
                flowESlowo.Visible = true;
                flowEWartosc.Visible = false;
                flowECena.Visible = false;
                labelEventsCena.Visible = false;
                labelEventsKasjer.Visible = false;
                labelEventsNazwaTowaru.Visible = false;
                labelEventsRabat.Visible = false;
                labelEventsPLU.Visible = false;
                labelEventsWartosc.Visible = false;
                textBoxEventsCena.Visible = false;
                textBoxEventsKasjer.Visible = false;
                textBoxEventsNazwaTowaru.Visible = false;
                textBoxEventsRabat.Visible = false;
                textBoxEventsPLU.Visible = false;
                textBoxEventsWartosc.Visible = false;
                checkBoxEventsStornowanie.Visible = false;
                checkBoxEventsAnulowanieParagonu.Visible = false;
                checkBoxEventsLogowanie.Visible = false;
                checkBoxEventsWylogowanie.Visible = false;
                checkBoxEventsWplata.Visible = false;
                checkBoxEventsWyplata.Visible = false;
                radioButtonEventsZakonczone.Visible = false;
                radioButtonEventsAnulowane.Visible = false;
                
                labeltriggerEventsRule.Visible = true;
                textBoxTriggerEventRule.Visible = true;
                
            }
            else
            {
                labelEventsRodzajOperacji.Visible = true;
                comboBoxEventsRodzajOperacji.Visible = true;
                labelEventsCena.Visible = true;
                labelEventsKasjer.Visible = true;
                labelEventsNazwaTowaru.Visible = true;
                labelEventsRabat.Visible = true;
                labelEventsPLU.Visible = true;
                labelEventsWartosc.Visible = true;
                textBoxEventsCena.Visible = true;
                textBoxEventsKasjer.Visible = true;
                textBoxEventsNazwaTowaru.Visible = true;
                textBoxEventsRabat.Visible = true;
                textBoxEventsPLU.Visible = true;
                textBoxEventsWartosc.Visible = true;
                checkBoxEventsStornowanie.Visible = true;
                checkBoxEventsAnulowanieParagonu.Visible = true;
                checkBoxEventsLogowanie.Visible = true;
                checkBoxEventsWylogowanie.Visible = true;
                checkBoxEventsWplata.Visible = true;
                checkBoxEventsWyplata.Visible = true;

                labeltriggerEventsRule.Visible = false;
                textBoxTriggerEventRule.Visible = false;

                flowERodzajOperacji.Visible = true;
                flowEKasjer.Visible = true;
                flowENazwaTow.Visible = true;
                flowEPLU.Visible = true;
                flowERabat.Visible = true;
                flowESlowo.Visible = false;
                flowEWartosc.Visible = true;
                flowECena.Visible = true;
            }
        }

        /// <summary>
        /// The device's trigger word follows every keystroke; Cancel restores it from the snapshot.
        /// </summary>
        private void textBoxTriggerEventRule_TextChanged(object sender, EventArgs e)
        {
            if(textBoxTriggerEventRule.Text != null)
            {
                if(PosTemp != null) PosTemp.triggerEventRule = textBoxTriggerEventRule.Text;
            }
        }

        private void comboBoxEventsRodzajOperacji_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the index for every device type, and -1 when the selection is cleared.
            if (PosTemp != null) PosTemp.EventsChoiceParserMethod = comboBoxEventsRodzajOperacji.SelectedIndex;

            // Mirrors the constructor's POSNET layout logic, so a change to an operation's field
            // group must be made in both places.
            if (PosTemp != null && PosTemp != null && PosTemp.PosType == "POSNET")
            {
                // With no selection, the else branch selects index 0. That re-enters this handler
                // once, now with a non-null item.
                if (comboBoxEventsRodzajOperacji.SelectedItem != null)
                {
                    flowLayoutPanelElog.Visible = false;
                    flowLayoutPanelEopak.Visible = false;
                    flowLayoutPanelEwplaty.Visible = false;
                    flowLayoutPanelEStorno.Visible = false;
                    labelEventsCena.Visible = false;
                    labelEventsKasjer.Visible = false;
                    labelEventsNazwaTowaru.Visible = false;
                    labelEventsRabat.Visible = false;
                    labelEventsPLU.Visible = false;
                    labelEventsWartosc.Visible = false;
                    textBoxEventsCena.Visible = false;
                    textBoxEventsKasjer.Visible = false;
                    textBoxEventsNazwaTowaru.Visible = false;
                    textBoxEventsRabat.Visible = false;
                    textBoxEventsPLU.Visible = false;
                    textBoxEventsWartosc.Visible = false;
                    checkBoxEventsStornowanie.Visible = false;
                    checkBoxEventsAnulowanieParagonu.Visible = false;
                    checkBoxEventsLogowanie.Visible = false;
                    checkBoxEventsWylogowanie.Visible = false;
                    checkBoxEventsWplata.Visible = false;
                    checkBoxEventsWyplata.Visible = false;
                    radioButtonEventsZakonczone.Visible = false;
                    radioButtonEventsAnulowane.Visible = false;
                    checkBoxEventsZakonczone.Visible = false;
                    checkBoxEventsAnulowane.Visible = false;
                    checkBoxEventsRozpoczecie.Visible = false;
                    flowERodzajOperacji.Visible = true;
                    flowEKasjer.Visible = false;
                    flowENazwaTow.Visible = false;
                    flowEPLU.Visible = false;
                    flowERabat.Visible = false;
                    flowESlowo.Visible = false;
                    flowEWartosc.Visible = false;
                    flowECena.Visible = false;
                    // Sale shows value, price, product name, PLU and reversal; cashier and
                    // discount stay hidden.
                    if (comboBoxEventsRodzajOperacji.SelectedIndex == 1)
                    {
                        labelEventsNazwaTowaru.Visible = true;
                        flowLayoutPanelEStorno.Visible = true;
                        labelEventsCena.Visible = true;
                        labelEventsPLU.Visible = true;
                        labelEventsWartosc.Visible = true;
                        textBoxEventsCena.Visible = true;
                        textBoxEventsNazwaTowaru.Visible = true;
                        textBoxEventsPLU.Visible = true;
                        textBoxEventsWartosc.Visible = true;
                        checkBoxEventsStornowanie.Visible = true;
                        labelEventsKasjer.Visible = false;
                        labelEventsRabat.Visible = false;
                        textBoxEventsKasjer.Visible = false;
                        textBoxEventsRabat.Visible = false;
                        checkBoxEventsAnulowanieParagonu.Visible = false;
                        flowEKasjer.Visible = false;
                        flowERabat.Visible = false;
                        flowESlowo.Visible = false;
                        flowERodzajOperacji.Visible = true;
                        flowEWartosc.Visible = true;
                        flowECena.Visible = true;
                        flowENazwaTow.Visible = true;
                        flowEPLU.Visible = true;
                    }
                    if (comboBoxEventsRodzajOperacji.SelectedIndex == 2)
                    {
                        flowLayoutPanelElog.Visible = true;
                        checkBoxEventsLogowanie.Visible = true;
                        checkBoxEventsWylogowanie.Visible = true;
                    }
                    if (comboBoxEventsRodzajOperacji.SelectedIndex == 3)
                    {
                        flowLayoutPanelEwplaty.Visible = true;
                        checkBoxEventsWplata.Visible = true;
                        checkBoxEventsWyplata.Visible = true;
                    }
                    if (comboBoxEventsRodzajOperacji.SelectedIndex == 5)
                    {
                        flowLayoutPanelEopak.Visible = true;
                        checkBoxEventsZakonczone.Visible = true;
                        checkBoxEventsAnulowane.Visible = true;
                        checkBoxEventsRozpoczecie.Visible = true;
                    }
                    if (comboBoxEventsRodzajOperacji.SelectedIndex == 6)
                    {
                        comboBoxEventsRabat.Visible = true;
                        labelEventsRabat.Visible = true;
                        textBoxEventsRabat.Visible = true;
                        flowERabat.Visible = true;
                    }
                }
                else
                {
                    comboBoxEventsRodzajOperacji.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Each of these handlers copies one control into the matching PosTemp field on every
        /// change. The write is skipped while PosTemp is still null during construction.
        /// </summary>
        private void textBoxEventsWartosc_TextChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsWartosc = textBoxEventsWartosc.Text;
        }

        private void textBoxEventsKasjer_TextChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsKasjer = textBoxEventsKasjer.Text;
        }

        private void textBoxEventsCena_TextChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsCena = textBoxEventsCena.Text;
        }

        private void textBoxEventsNazwaTowaru_TextChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsNazwaTowaru = textBoxEventsNazwaTowaru.Text;
        }

        private void textBoxEventsRabat_TextChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsRabat = textBoxEventsRabat.Text;
        }

        /// <summary>
        /// Stores -1 when no discount type is selected.
        /// </summary>
        private void comboBoxEventsRabat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsRabatTyp = comboBoxEventsRabat.SelectedIndex;
        }

        private void textBoxEventsPLU_TextChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsPLU = textBoxEventsPLU.Text;
        }

        private void checkBoxEventsLogowanie_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsLogowanie = checkBoxEventsLogowanie.Checked;
        }

        private void checkBoxEventsWylogowanie_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsWylogowanie = checkBoxEventsWylogowanie.Checked;
        }

        private void checkBoxEventsZakonczone_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsZakonczone = checkBoxEventsZakonczone.Checked;
        }

        private void checkBoxEventsRozpoczecie_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsRozpoczecie = checkBoxEventsRozpoczecie.Checked;
        }

        /// <summary>
        /// The receipt cancellation box feeds EventsAnulowanieSprzedazy, while the package
        /// cancellation box below feeds EventsAnulowane.
        /// </summary>
        private void checkBoxEventsAnulowanieParagonu_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsAnulowanieSprzedazy = checkBoxEventsAnulowanieParagonu.Checked;
        }

        private void checkBoxEventsAnulowane_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsAnulowane = checkBoxEventsAnulowane.Checked;
        }

        private void checkBoxEventsWplata_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsWplata = checkBoxEventsWplata.Checked;
        }

        private void checkBoxEventsWyplata_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsWyplata = checkBoxEventsWyplata.Checked;
        }

        private void checkBoxEventsStornowanie_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsStornowanie = checkBoxEventsStornowanie.Checked;
        }

        private void radioButtonEventsAnulowane_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsAnulowane = checkBoxEventsAnulowane.Checked;
        }

        private void radioButtonEventsZakonczone_CheckedChanged(object sender, EventArgs e)
        {
            if (PosTemp != null) PosTemp.EventsZakonczone = checkBoxEventsZakonczone.Checked;
        }

        /// <summary>
        /// Saves the edited values into the Condition for CurrentScenario. Every matching condition
        /// is rewritten from the controls, and a new one is appended only when none matches.
        /// PosTemp.LCondition is non-null whenever the constructor got past its null-list check.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e)
        {
            bool found = false;
            foreach (Condition c in PosTemp.LCondition)
            {
                if (c.ScenarioId == CurrentScenario)
                {
                    found = true;
                    this.RewriteEventsCondition(c);
                }
            }
            if (found == false)
            {
                this.CreateNewEventsCondition(PosTemp.LCondition);
            }

            // In client mode, each engine Pos whose Id equals PosTemp.Id is pointed at PosTemp's
            // condition list, the same List instance rather than a copy, before saving.
            if (Quasaren.Common.Root.IsClientMode)
            {
                foreach (Quasaren.Pos.Pos p in Pos_engine.Instance.PosList)
                {
                    if (p.Id == PosTemp.Id)
                    {
                        p.LCondition = PosTemp.LCondition;
                    }
                }
            }
            // Saves in every mode. The PosTemp Events* fields edited live are not restored here,
            // so they keep the dialog's values.
            Pos_engine.Instance.SavePosList();
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Undoes the live edits to PosTemp's Events* fields and trigger word. Conditions were
            // only read, so they need no reverting.
            if (PosTemp != null) this.RestoreEventFields();
            this.Close();
        }

        /// <summary>
        /// Copies PosTemp's editable fields into the saved* fields. RestoreEventFields writes the
        /// same set back, so a field added to one must be added to the other.
        /// </summary>
        private void SaveEventFields()
        {
            savedTriggerEventRule = PosTemp.triggerEventRule;
            savedEventsChoiceParserMethod = PosTemp.EventsChoiceParserMethod;
            savedEventsCena = PosTemp.EventsCena;
            savedEventsWartosc = PosTemp.EventsWartosc;
            savedEventsRabat = PosTemp.EventsRabat;
            savedEventsRabatTyp = PosTemp.EventsRabatTyp;
            savedEventsKasjer = PosTemp.EventsKasjer;
            savedEventsNazwaTowaru = PosTemp.EventsNazwaTowaru;
            savedEventsPLU = PosTemp.EventsPLU;
            savedEventsAnulowane = PosTemp.EventsAnulowane;
            savedEventsAnulowanieSprzedazy = PosTemp.EventsAnulowanieSprzedazy;
            savedEventsLogowanie = PosTemp.EventsLogowanie;
            savedEventsWylogowanie = PosTemp.EventsWylogowanie;
            savedEventsWplata = PosTemp.EventsWplata;
            savedEventsWyplata = PosTemp.EventsWyplata;
            savedEventsZakonczone = PosTemp.EventsZakonczone;
            savedEventsRozpoczecie = PosTemp.EventsRozpoczecie;
            savedEventsStornowanie = PosTemp.EventsStornowanie;
        }

        private void RestoreEventFields()
        {
            PosTemp.triggerEventRule = savedTriggerEventRule;
            PosTemp.EventsChoiceParserMethod = savedEventsChoiceParserMethod;
            PosTemp.EventsCena = savedEventsCena;
            PosTemp.EventsWartosc = savedEventsWartosc;
            PosTemp.EventsRabat = savedEventsRabat;
            PosTemp.EventsRabatTyp = savedEventsRabatTyp;
            PosTemp.EventsKasjer = savedEventsKasjer;
            PosTemp.EventsNazwaTowaru = savedEventsNazwaTowaru;
            PosTemp.EventsPLU = savedEventsPLU;
            PosTemp.EventsAnulowane = savedEventsAnulowane;
            PosTemp.EventsAnulowanieSprzedazy = savedEventsAnulowanieSprzedazy;
            PosTemp.EventsLogowanie = savedEventsLogowanie;
            PosTemp.EventsWylogowanie = savedEventsWylogowanie;
            PosTemp.EventsWplata = savedEventsWplata;
            PosTemp.EventsWyplata = savedEventsWyplata;
            PosTemp.EventsZakonczone = savedEventsZakonczone;
            PosTemp.EventsRozpoczecie = savedEventsRozpoczecie;
            PosTemp.EventsStornowanie = savedEventsStornowanie;
        }

        /// <summary>
        /// Copies every control into c, hidden ones included, so a condition stores the full set
        /// whatever the device type. The trigger-word text goes into both EventsWithThisWord and
        /// triggerEventRule. Combo indexes are stored as they are, which is -1 when nothing is
        /// selected.
        /// </summary>
        public void RewriteEventsCondition(Condition c)
        {
            c.EventsAnulowane = checkBoxEventsAnulowane.Checked;
            c.EventsAnulowanieSprzedazy = checkBoxEventsAnulowanieParagonu.Checked;
            c.EventsCena = textBoxEventsCena.Text;
            c.EventsChoiceParserMethod = comboBoxEventsRodzajOperacji.SelectedIndex;
            c.EventsKasjer = textBoxEventsKasjer.Text;
            c.EventsLogowanie = checkBoxEventsLogowanie.Checked;
            c.EventsNazwaTowaru = textBoxEventsNazwaTowaru.Text;
            c.EventsPLU = textBoxEventsPLU.Text;
            c.EventsRabat = textBoxEventsRabat.Text;
            c.EventsRabatTyp = comboBoxEventsRabat.SelectedIndex;
            c.EventsRozpoczecie = checkBoxEventsRozpoczecie.Checked;
            c.EventsStornowanie = checkBoxEventsStornowanie.Checked;
            c.EventsWartosc = textBoxEventsWartosc.Text;
            c.EventsWithThisWord = textBoxTriggerEventRule.Text;
            c.EventsWplata = checkBoxEventsWplata.Checked;
            c.EventsWylogowanie = checkBoxEventsWylogowanie.Checked;
            c.EventsWyplata = checkBoxEventsWyplata.Checked;
            c.EventsZakonczone = checkBoxEventsZakonczone.Checked;

            c.triggerEventRule = textBoxTriggerEventRule.Text;

            // Thermal values come from the sub-control rather than PosTemp, because no handler
            // mirrors them onto the device.
            c.ThermalEventsCount = ctrlPosEvents1.Count;
            c.ThermalEventsName = ctrlPosEvents1.ProductName;
            c.ThermalEventsOperationType = ctrlPosEvents1.SelectedOperation;
            c.ThermalEventsPrice = ctrlPosEvents1.Price;
            c.ThermalEventsValue = ctrlPosEvents1.Val;
            c.ThermalEventsStorno = ctrlPosEvents1.Storno;
            c.ThermalEventsCashMachine = ctrlPosEvents1.CashRegister;
            c.ThermalEventsCashier = ctrlPosEvents1.Cashier;
            
            c.NumberOkEventsCountryValue = ctrlANPREvent.Country;
            c.NumberOkEventsPlateValue = ctrlANPREvent.Plate;
            c.NumberOkEventsAllowedValue = ctrlANPREvent.IsAllowed;
            c.NumberOkEventsAccessValue = ctrlANPREvent.Access;
            c.NumberOkEventsDirectionValue = ctrlANPREvent.Direction;
            // The control's Enabled state is stored as the condition's enabled flag, matching how
            // the constructor loads it.
            c.NumberOkEventsEnabledValue = ctrlANPREvent.Enabled;
            c.NumberOkEventsFrameType = ctrlANPREvent.FrameType;

        }

        /// <summary>
        /// Appends a Condition built for CurrentScenario, then fills it by rewriting every
        /// condition in PosTemp.LCondition whose ScenarioId matches. Apply_Click passes
        /// PosTemp.LCondition itself, so the appended item is in the list that is searched.
        /// </summary>
        public void CreateNewEventsCondition(List<Condition> lc)
        {
            lc.Add(new Condition(CurrentScenario));
            foreach (Condition c in PosTemp.LCondition)
            {
                if (c.ScenarioId == CurrentScenario)
                {
                    this.RewriteEventsCondition(c);
                }
            }
        }

        /// <summary>
        /// Makes the form follow the auto-sized field panel. With GrowAndShrink, showing or hiding
        /// field groups changes the panel size and therefore the form size.
        /// </summary>
        private void flowLayoutPanel3_SizeChanged(object sender, EventArgs e)
        {
            this.Size = flowLayoutPanel3.Size;
        }

        /// <summary>
        /// Keeps the button strip 10 pixels narrower than the form: a 1257-wide form gives a
        /// 1247-wide strip. The strip flows right to left, so Save sits at the right edge with
        /// Cancel to its left.
        /// </summary>
        private void PosEventConfig_SizeChanged(object sender, EventArgs e)
        {
            flowLayoutPanel1.Width = this.Width - 10;
        }
    }
}
