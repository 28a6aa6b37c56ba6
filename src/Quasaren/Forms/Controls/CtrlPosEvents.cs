/*
 * A WinForms user control that edits the fields of one point-of-sale event: an operation combo,
 * six text fields and a reversal check box, exposed as string and bool properties. The owner loads
 * values through the property setters, which raise the shared noEvents flag so the change handlers
 * stay silent, and reads them back through the getters. User edits flow from each control's change
 * handler into the single ContentChanged event. Picking an operation reruns the visibility switch,
 * which shows only the rows that operation uses, and the flow layout then closes the gaps left by
 * hidden rows.
 */
using Quasaren.Common.Static;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Editor for one point-of-sale event. The operation combo decides which field rows are shown,
    /// and every user edit raises ContentChanged, while values set through the properties below do
    /// not.
    /// </summary>
    public class CtrlPosEvents : UserControl
    {
        private Quasaren.Pos.Pos pos;
        public Quasaren.Pos.Pos Pos
        {
            get { return pos; }
            set { pos = value; }
        }

        /// <summary>
        /// Raised after any user edit to a field, the reversal box or the operation type. It is not
        /// raised while a property setter is writing a value.
        /// </summary>
        public event EventHandler ContentChanged;
        /// <summary>
        /// Set only for the duration of one property setter. Change handlers check it so that
        /// loading values into the control does not report them back to the owner as edits.
        /// </summary>
        bool noEvents = false;
        /// <summary>
        /// Index into the combo items added in the constructor: 0 none, 1 sale, 2 login, 3 logout,
        /// 4 cash in, 5 cash out. -1 means nothing is selected.
        /// </summary>
        public int SelectedOperation
        {
            get
            {
                // Reads the index live from the combo, so it already reflects the user's pick when
                // a ContentChanged handler raised by that pick calls it.
                return comboBoxThermalActionType.SelectedIndex;
            }
            // Setting an index still runs the visibility update in the combo handler; only the
            // notification is suppressed. A value outside -1 to 5 makes the ComboBox throw.
            // Setting the index that is already selected raises no change event, so the visible
            // rows are not recomputed.
            set
            {
                noEvents = true;
                comboBoxThermalActionType.SelectedIndex = value;
                noEvents = false;
            }
        }
        public bool Storno
        {
            get
            {
                return checkBoxThermalStorno.Checked;
            }
            set
            {
                // Assigning the value the box already holds raises no CheckedChanged, so nothing
                // runs at all.
                noEvents = true;
                checkBoxThermalStorno.Checked = value;
                noEvents = false;
            }
        }
        /// <summary>
        /// Field getters return the text even when its row is hidden for the current operation.
        /// Values typed earlier under another operation therefore remain readable.
        /// </summary>
        public string ProductName
        {
            get
            {
                return textBoxThermalName.Text;
            }
            set
            {
                // TextChanged fires synchronously inside this assignment, which is why the flag is
                // raised before it and cleared after it; clearing it earlier would report the load
                // as a user edit. Assigning null leaves the box empty, so the getter then returns
                // an empty string rather than null.
                noEvents = true;
                textBoxThermalName.Text = value;
                noEvents = false;
            }
        }
        public string Price
        {
            get
            {
                return textBoxThermalPrice.Text;
            }
            set
            {
                noEvents = true;
                textBoxThermalPrice.Text = value;
                noEvents = false;
            }
        }
        public string Val
        {
            get
            {
                return textBoxThermalValue.Text;
            }
            set
            {
                noEvents = true;
                textBoxThermalValue.Text = value;
                noEvents = false;
            }
        }
        public string Count
        {
            get
            {
                return textBoxThermalCount.Text;
            }
            set
            {
                noEvents = true;
                textBoxThermalCount.Text = value;
                noEvents = false;
            }
        }
        public string Cashier
        {
            get
            {
                return textBoxThermalCashier.Text;
            }
            set
            {
                noEvents = true;
                textBoxThermalCashier.Text = value;
                noEvents = false;
            }
        }
        public string CashRegister
        {
            get
            {
                return textBoxThermalCashRegister.Text;
            }
            set
            {
                noEvents = true;
                textBoxThermalCashRegister.Text = value;
                noEvents = false;
            }
        }
        /// <summary>
        /// Until an operation is first selected, the index is -1 and the handler has never run, so
        /// every field row keeps its designer default of visible.
        /// </summary>
        public CtrlPosEvents()
        {
            // Must run first: every control field is null until it is created there, and the item
            // and label assignments below would throw.
            InitializeComponent();

            // The order of these items is the index contract used by SelectedOperation and by the
            // visibility switch below. Inserting or reordering items shifts every mapping.
            comboBoxThermalActionType.Items.Add(StaticTexts.text_none);
            comboBoxThermalActionType.Items.Add(StaticTexts.text_PosGridSaleSale);
            comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchLogin);
            comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchLogOut);
            comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchCashIn);
            comboBoxThermalActionType.Items.Add(StaticTexts.text_PosSearchCashOut);

            // These replace the fixed label texts written in InitializeComponent with the texts
            // from StaticTexts.
            labelThermalName.Text = StaticTexts.text_PosSearchProductName;
            labelThermalCount.Text = StaticTexts.text_PosGridSaleCount;
            labelThermalValue.Text = StaticTexts.text_PosSearchValue;
            labelThermalPrice.Text = StaticTexts.text_PosSearchPrice;
            labelThermalCashier.Text = StaticTexts.text_PosSearchCashier;
            labelThermalCashRegister.Text = StaticTexts.text_CashRegister;
            checkBoxThermalStorno.Text = StaticTexts.text_PosOtherReversal;
            labelThermalActionType.Text = StaticTexts.text_PosOperationType;
        }
        private void comboBoxThermalOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards the text box's EventArgs but passes this control as sender, so a subscriber
        /// learns that something changed but not which field, and must read the properties to find
        /// out. The null check skips the call when no handler is attached.
        /// </summary>
        private void textBoxThermalName_TextChanged(object sender, EventArgs e)
        {
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        /// <summary>
        /// Every field handler below follows the same pattern: the noEvents check, then a forward
        /// to ContentChanged.
        /// </summary>
        private void textBoxThermalCount_TextChanged(object sender, EventArgs e)
        {
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        private void textBoxThermalValue_TextChanged(object sender, EventArgs e)
        {
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        private void textBoxThermalPrice_TextChanged(object sender, EventArgs e)
        {
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        private void textBoxThermalCashier_TextChanged(object sender, EventArgs e)
        {
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        private void textBoxThermalCashRegister_TextChanged(object sender, EventArgs e)
        {
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        /// <summary>
        /// Fires for both checking and unchecking; the forwarded event does not say which, so a
        /// subscriber reads Storno.
        /// </summary>
        private void checkBoxThermalStorno_CheckedChanged(object sender, EventArgs e)
        {
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        /// <summary>
        /// Hides every field row first and then shows only the rows for the chosen operation. No
        /// row from a previous choice stays visible. Index 0 (none) and -1 leave all field rows
        /// hidden.
        /// </summary>
        private void comboBoxThermalActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: going from sale (index 1) to login (index 2) hides name, count, value,
            // price and the reversal box here, then the login branch shows cashier and cash
            // register, leaving two field rows under the combo.
            flowLayoutPanelThermalCashier.Visible = false;
            flowLayoutPanelThermalCashRegister.Visible = false;
            flowLayoutPanelThermalCount.Visible = false;
            flowLayoutPanelThermalName.Visible = false;
            flowLayoutPanelThermalPrice.Visible = false;
            flowLayoutPanelThermalStorno.Visible = false;
            flowLayoutPanelThermalValue.Visible = false;
            // Sale shows product, count, value, price and the reversal box.
            if (comboBoxThermalActionType.SelectedIndex == 1)
            {
                // Sale is the only operation that shows name, count, price and the reversal box.
                flowLayoutPanelThermalCount.Visible = true;
                flowLayoutPanelThermalName.Visible = true;
                flowLayoutPanelThermalPrice.Visible = true;
                flowLayoutPanelThermalStorno.Visible = true;
                flowLayoutPanelThermalValue.Visible = true;
            }
            else if (comboBoxThermalActionType.SelectedIndex == 2)
            {
                // Login and logout show the same two rows.
                flowLayoutPanelThermalCashier.Visible = true;
                flowLayoutPanelThermalCashRegister.Visible = true;
            }
            else if (comboBoxThermalActionType.SelectedIndex == 3)
            {
                flowLayoutPanelThermalCashier.Visible = true;
                flowLayoutPanelThermalCashRegister.Visible = true;
            }
            else if (comboBoxThermalActionType.SelectedIndex == 4)
            {
                // Cash in and cash out both add the value row to the cashier and cash register
                // rows.
                flowLayoutPanelThermalCashier.Visible = true;
                flowLayoutPanelThermalCashRegister.Visible = true;
                flowLayoutPanelThermalValue.Visible = true;
            }
            else if (comboBoxThermalActionType.SelectedIndex == 5)
            {
                flowLayoutPanelThermalCashier.Visible = true;
                flowLayoutPanelThermalCashRegister.Visible = true;
                flowLayoutPanelThermalValue.Visible = true;
            }
            // Only a user selection notifies the owner; a selection made through SelectedOperation
            // does not. The visibility update above happens in both cases.
            if (!noEvents && ContentChanged != null) ContentChanged(this, e);
        }

        private void labelThermalActionType_Click(object sender, EventArgs e)
        {

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components container when disposing, then the base control and its
        /// child controls.
        /// </summary>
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
        /// Builds an outer flow panel docked to fill the control, holding eight row panels in the
        /// order they are added: operation, name, count, value, price, cashier, cash register and
        /// reversal. Each row is a label with an input, except the reversal row, which holds only
        /// the check box. A FlowLayoutPanel places its children by this order and skips invisible
        /// ones, so the Location values written for the rows do not decide where they appear. Event
        /// handlers are attached here, before the constructor fills the combo.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanelTHERMAL = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelThermalActionType = new System.Windows.Forms.FlowLayoutPanel();
            this.labelThermalActionType = new System.Windows.Forms.Label();
            this.comboBoxThermalActionType = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanelThermalName = new System.Windows.Forms.FlowLayoutPanel();
            this.labelThermalName = new System.Windows.Forms.Label();
            this.textBoxThermalName = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelThermalCount = new System.Windows.Forms.FlowLayoutPanel();
            this.labelThermalCount = new System.Windows.Forms.Label();
            this.textBoxThermalCount = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelThermalValue = new System.Windows.Forms.FlowLayoutPanel();
            this.labelThermalValue = new System.Windows.Forms.Label();
            this.textBoxThermalValue = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelThermalPrice = new System.Windows.Forms.FlowLayoutPanel();
            this.labelThermalPrice = new System.Windows.Forms.Label();
            this.textBoxThermalPrice = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelThermalCashier = new System.Windows.Forms.FlowLayoutPanel();
            this.labelThermalCashier = new System.Windows.Forms.Label();
            this.textBoxThermalCashier = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelThermalCashRegister = new System.Windows.Forms.FlowLayoutPanel();
            this.labelThermalCashRegister = new System.Windows.Forms.Label();
            this.textBoxThermalCashRegister = new System.Windows.Forms.TextBox();
            this.flowLayoutPanelThermalStorno = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxThermalStorno = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelTHERMAL.SuspendLayout();
            this.flowLayoutPanelThermalActionType.SuspendLayout();
            this.flowLayoutPanelThermalName.SuspendLayout();
            this.flowLayoutPanelThermalCount.SuspendLayout();
            this.flowLayoutPanelThermalValue.SuspendLayout();
            this.flowLayoutPanelThermalPrice.SuspendLayout();
            this.flowLayoutPanelThermalCashier.SuspendLayout();
            this.flowLayoutPanelThermalCashRegister.SuspendLayout();
            this.flowLayoutPanelThermalStorno.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelTHERMAL
            // 
            this.flowLayoutPanelTHERMAL.AutoSize = true;
            this.flowLayoutPanelTHERMAL.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalActionType);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalName);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalCount);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalValue);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalPrice);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalCashier);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalCashRegister);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelThermalStorno);
            this.flowLayoutPanelTHERMAL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelTHERMAL.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelTHERMAL.Name = "flowLayoutPanelTHERMAL";
            this.flowLayoutPanelTHERMAL.Size = new System.Drawing.Size(397, 537);
            this.flowLayoutPanelTHERMAL.TabIndex = 79;
            // 
            // flowLayoutPanelThermalActionType
            // 
            this.flowLayoutPanelThermalActionType.Controls.Add(this.labelThermalActionType);
            this.flowLayoutPanelThermalActionType.Controls.Add(this.comboBoxThermalActionType);
            this.flowLayoutPanelThermalActionType.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelThermalActionType.Name = "flowLayoutPanelThermalActionType";
            this.flowLayoutPanelThermalActionType.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelThermalActionType.TabIndex = 2;
            // 
            // labelThermalActionType
            // 
            this.labelThermalActionType.ForeColor = System.Drawing.Color.White;
            this.labelThermalActionType.Location = new System.Drawing.Point(5, 5);
            this.labelThermalActionType.Margin = new System.Windows.Forms.Padding(5);
            this.labelThermalActionType.Name = "labelThermalActionType";
            this.labelThermalActionType.Size = new System.Drawing.Size(100, 13);
            this.labelThermalActionType.TabIndex = 0;
            this.labelThermalActionType.Text = "Select operation";
            this.labelThermalActionType.Click += new System.EventHandler(this.labelThermalActionType_Click);
            // 
            // comboBoxThermalActionType
            // 
            this.comboBoxThermalActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThermalActionType.FormattingEnabled = true;
            this.comboBoxThermalActionType.Location = new System.Drawing.Point(113, 3);
            this.comboBoxThermalActionType.Name = "comboBoxThermalActionType";
            this.comboBoxThermalActionType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxThermalActionType.TabIndex = 1;
            this.comboBoxThermalActionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxThermalActionType_SelectedIndexChanged);
            // 
            // flowLayoutPanelThermalName
            // 
            this.flowLayoutPanelThermalName.Controls.Add(this.labelThermalName);
            this.flowLayoutPanelThermalName.Controls.Add(this.textBoxThermalName);
            this.flowLayoutPanelThermalName.Location = new System.Drawing.Point(3, 35);
            this.flowLayoutPanelThermalName.Name = "flowLayoutPanelThermalName";
            this.flowLayoutPanelThermalName.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelThermalName.TabIndex = 0;
            // 
            // labelThermalName
            // 
            this.labelThermalName.ForeColor = System.Drawing.Color.White;
            this.labelThermalName.Location = new System.Drawing.Point(5, 5);
            this.labelThermalName.Margin = new System.Windows.Forms.Padding(5);
            this.labelThermalName.Name = "labelThermalName";
            this.labelThermalName.Size = new System.Drawing.Size(100, 13);
            this.labelThermalName.TabIndex = 0;
            this.labelThermalName.Text = "Product name";
            // 
            // textBoxThermalName
            // 
            this.textBoxThermalName.Location = new System.Drawing.Point(113, 3);
            this.textBoxThermalName.Name = "textBoxThermalName";
            this.textBoxThermalName.Size = new System.Drawing.Size(100, 20);
            this.textBoxThermalName.TabIndex = 1;
            this.textBoxThermalName.TextChanged += new System.EventHandler(this.textBoxThermalName_TextChanged);
            // 
            // flowLayoutPanelThermalCount
            // 
            this.flowLayoutPanelThermalCount.Controls.Add(this.labelThermalCount);
            this.flowLayoutPanelThermalCount.Controls.Add(this.textBoxThermalCount);
            this.flowLayoutPanelThermalCount.Location = new System.Drawing.Point(3, 67);
            this.flowLayoutPanelThermalCount.Name = "flowLayoutPanelThermalCount";
            this.flowLayoutPanelThermalCount.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelThermalCount.TabIndex = 1;
            // 
            // labelThermalCount
            // 
            this.labelThermalCount.ForeColor = System.Drawing.Color.White;
            this.labelThermalCount.Location = new System.Drawing.Point(5, 5);
            this.labelThermalCount.Margin = new System.Windows.Forms.Padding(5);
            this.labelThermalCount.Name = "labelThermalCount";
            this.labelThermalCount.Size = new System.Drawing.Size(100, 13);
            this.labelThermalCount.TabIndex = 0;
            this.labelThermalCount.Text = "Count";
            // 
            // textBoxThermalCount
            // 
            this.textBoxThermalCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxThermalCount.Location = new System.Drawing.Point(113, 3);
            this.textBoxThermalCount.Name = "textBoxThermalCount";
            this.textBoxThermalCount.Size = new System.Drawing.Size(100, 20);
            this.textBoxThermalCount.TabIndex = 1;
            this.textBoxThermalCount.TextChanged += new System.EventHandler(this.textBoxThermalCount_TextChanged);
            // 
            // flowLayoutPanelThermalValue
            // 
            this.flowLayoutPanelThermalValue.Controls.Add(this.labelThermalValue);
            this.flowLayoutPanelThermalValue.Controls.Add(this.textBoxThermalValue);
            this.flowLayoutPanelThermalValue.Location = new System.Drawing.Point(3, 99);
            this.flowLayoutPanelThermalValue.Name = "flowLayoutPanelThermalValue";
            this.flowLayoutPanelThermalValue.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelThermalValue.TabIndex = 2;
            // 
            // labelThermalValue
            // 
            this.labelThermalValue.ForeColor = System.Drawing.Color.White;
            this.labelThermalValue.Location = new System.Drawing.Point(5, 5);
            this.labelThermalValue.Margin = new System.Windows.Forms.Padding(5);
            this.labelThermalValue.Name = "labelThermalValue";
            this.labelThermalValue.Size = new System.Drawing.Size(100, 13);
            this.labelThermalValue.TabIndex = 0;
            this.labelThermalValue.Text = "Value";
            // 
            // textBoxThermalValue
            // 
            this.textBoxThermalValue.Location = new System.Drawing.Point(113, 3);
            this.textBoxThermalValue.Name = "textBoxThermalValue";
            this.textBoxThermalValue.Size = new System.Drawing.Size(100, 20);
            this.textBoxThermalValue.TabIndex = 1;
            this.textBoxThermalValue.TextChanged += new System.EventHandler(this.textBoxThermalValue_TextChanged);
            // 
            // flowLayoutPanelThermalPrice
            // 
            this.flowLayoutPanelThermalPrice.Controls.Add(this.labelThermalPrice);
            this.flowLayoutPanelThermalPrice.Controls.Add(this.textBoxThermalPrice);
            this.flowLayoutPanelThermalPrice.Location = new System.Drawing.Point(3, 131);
            this.flowLayoutPanelThermalPrice.Name = "flowLayoutPanelThermalPrice";
            this.flowLayoutPanelThermalPrice.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelThermalPrice.TabIndex = 3;
            // 
            // labelThermalPrice
            // 
            this.labelThermalPrice.ForeColor = System.Drawing.Color.White;
            this.labelThermalPrice.Location = new System.Drawing.Point(5, 5);
            this.labelThermalPrice.Margin = new System.Windows.Forms.Padding(5);
            this.labelThermalPrice.Name = "labelThermalPrice";
            this.labelThermalPrice.Size = new System.Drawing.Size(100, 13);
            this.labelThermalPrice.TabIndex = 0;
            this.labelThermalPrice.Text = "Price";
            // 
            // textBoxThermalPrice
            // 
            this.textBoxThermalPrice.Location = new System.Drawing.Point(113, 3);
            this.textBoxThermalPrice.Name = "textBoxThermalPrice";
            this.textBoxThermalPrice.Size = new System.Drawing.Size(100, 20);
            this.textBoxThermalPrice.TabIndex = 1;
            this.textBoxThermalPrice.TextChanged += new System.EventHandler(this.textBoxThermalPrice_TextChanged);
            // 
            // flowLayoutPanelThermalCashier
            // 
            this.flowLayoutPanelThermalCashier.Controls.Add(this.labelThermalCashier);
            this.flowLayoutPanelThermalCashier.Controls.Add(this.textBoxThermalCashier);
            this.flowLayoutPanelThermalCashier.Location = new System.Drawing.Point(3, 163);
            this.flowLayoutPanelThermalCashier.Name = "flowLayoutPanelThermalCashier";
            this.flowLayoutPanelThermalCashier.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelThermalCashier.TabIndex = 6;
            // 
            // labelThermalCashier
            // 
            this.labelThermalCashier.ForeColor = System.Drawing.Color.White;
            this.labelThermalCashier.Location = new System.Drawing.Point(5, 5);
            this.labelThermalCashier.Margin = new System.Windows.Forms.Padding(5);
            this.labelThermalCashier.Name = "labelThermalCashier";
            this.labelThermalCashier.Size = new System.Drawing.Size(100, 13);
            this.labelThermalCashier.TabIndex = 0;
            this.labelThermalCashier.Text = "Cashier";
            // 
            // textBoxThermalCashier
            // 
            this.textBoxThermalCashier.Location = new System.Drawing.Point(113, 3);
            this.textBoxThermalCashier.Name = "textBoxThermalCashier";
            this.textBoxThermalCashier.Size = new System.Drawing.Size(100, 20);
            this.textBoxThermalCashier.TabIndex = 1;
            this.textBoxThermalCashier.TextChanged += new System.EventHandler(this.textBoxThermalCashier_TextChanged);
            // 
            // flowLayoutPanelThermalCashRegister
            // 
            this.flowLayoutPanelThermalCashRegister.Controls.Add(this.labelThermalCashRegister);
            this.flowLayoutPanelThermalCashRegister.Controls.Add(this.textBoxThermalCashRegister);
            this.flowLayoutPanelThermalCashRegister.Location = new System.Drawing.Point(3, 195);
            this.flowLayoutPanelThermalCashRegister.Name = "flowLayoutPanelThermalCashRegister";
            this.flowLayoutPanelThermalCashRegister.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelThermalCashRegister.TabIndex = 9;
            // 
            // labelThermalCashRegister
            // 
            this.labelThermalCashRegister.ForeColor = System.Drawing.Color.White;
            this.labelThermalCashRegister.Location = new System.Drawing.Point(5, 5);
            this.labelThermalCashRegister.Margin = new System.Windows.Forms.Padding(5);
            this.labelThermalCashRegister.Name = "labelThermalCashRegister";
            this.labelThermalCashRegister.Size = new System.Drawing.Size(100, 13);
            this.labelThermalCashRegister.TabIndex = 0;
            this.labelThermalCashRegister.Text = "Cash register";
            // 
            // textBoxThermalCashRegister
            // 
            this.textBoxThermalCashRegister.Location = new System.Drawing.Point(113, 3);
            this.textBoxThermalCashRegister.Name = "textBoxThermalCashRegister";
            this.textBoxThermalCashRegister.Size = new System.Drawing.Size(100, 20);
            this.textBoxThermalCashRegister.TabIndex = 1;
            this.textBoxThermalCashRegister.TextChanged += new System.EventHandler(this.textBoxThermalCashRegister_TextChanged);
            // 
            // flowLayoutPanelThermalStorno
            // 
            this.flowLayoutPanelThermalStorno.Controls.Add(this.checkBoxThermalStorno);
            this.flowLayoutPanelThermalStorno.Location = new System.Drawing.Point(229, 195);
            this.flowLayoutPanelThermalStorno.Name = "flowLayoutPanelThermalStorno";
            this.flowLayoutPanelThermalStorno.Size = new System.Drawing.Size(110, 23);
            this.flowLayoutPanelThermalStorno.TabIndex = 7;
            // 
            // checkBoxThermalStorno
            // 
            this.checkBoxThermalStorno.ForeColor = System.Drawing.Color.White;
            this.checkBoxThermalStorno.Location = new System.Drawing.Point(3, 3);
            this.checkBoxThermalStorno.Name = "checkBoxThermalStorno";
            this.checkBoxThermalStorno.Size = new System.Drawing.Size(105, 17);
            this.checkBoxThermalStorno.TabIndex = 1;
            this.checkBoxThermalStorno.Text = "Storno";
            this.checkBoxThermalStorno.UseVisualStyleBackColor = true;
            this.checkBoxThermalStorno.CheckedChanged += new System.EventHandler(this.checkBoxThermalStorno_CheckedChanged);
            // 
            // CtrlPosEvents
            // 
            this.Controls.Add(this.flowLayoutPanelTHERMAL);
            this.Name = "CtrlPosEvents";
            this.Size = new System.Drawing.Size(397, 537);
            this.flowLayoutPanelTHERMAL.ResumeLayout(false);
            this.flowLayoutPanelThermalActionType.ResumeLayout(false);
            this.flowLayoutPanelThermalName.ResumeLayout(false);
            this.flowLayoutPanelThermalName.PerformLayout();
            this.flowLayoutPanelThermalCount.ResumeLayout(false);
            this.flowLayoutPanelThermalCount.PerformLayout();
            this.flowLayoutPanelThermalValue.ResumeLayout(false);
            this.flowLayoutPanelThermalValue.PerformLayout();
            this.flowLayoutPanelThermalPrice.ResumeLayout(false);
            this.flowLayoutPanelThermalPrice.PerformLayout();
            this.flowLayoutPanelThermalCashier.ResumeLayout(false);
            this.flowLayoutPanelThermalCashier.PerformLayout();
            this.flowLayoutPanelThermalCashRegister.ResumeLayout(false);
            this.flowLayoutPanelThermalCashRegister.PerformLayout();
            this.flowLayoutPanelThermalStorno.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Created and wired in InitializeComponent. The row panels are what the combo handler
        /// shows and hides, while the labels, text boxes, check box and combo are reached through
        /// the constructor and the properties.
        /// </summary>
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
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalCashier;
        private System.Windows.Forms.Label labelThermalCashier;
        private System.Windows.Forms.TextBox textBoxThermalCashier;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalCashRegister;
        private System.Windows.Forms.Label labelThermalCashRegister;
        private System.Windows.Forms.TextBox textBoxThermalCashRegister;
        /// <summary>
        /// The reversal row is the only row panel without a label; its check box carries its own
        /// text.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalStorno;
        private System.Windows.Forms.CheckBox checkBoxThermalStorno;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelThermalActionType;
        private System.Windows.Forms.Label labelThermalActionType;
        /// <summary>
        /// The DropDownList style set in InitializeComponent keeps the user from typing free text,
        /// so the user can only choose one of the listed items.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxThermalActionType;
    }
}
