/*
 * Shows one counter's value and lets the user refresh it from the counters engine or set a new
 * value. An outer control calls Update with a counter and its collection. Update stores both,
 * copies the counter's values into the numeric boxes and enables the editing controls. A null
 * counter disables them instead. Set sends the value to the engine first and writes to the stored
 * collection only when the engine returns false. In client mode the Set button is hidden and the
 * value box stays disabled.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Static;
using Quasaren.Common;
using Quasaren.InputOutputCommon.Counters;
using System;
using System.Windows.Forms;

namespace Quasaren.InputOutputCommon.Control
{
    using Root = global::Quasaren.Common.Root;
    public class ActionCounterCtrl : NBaseControl
    {
        /// <summary>
        /// Counter that is currently being edited
        /// </summary>
        ActionCounter counter;

        /// <summary>
        /// Reference to counter collection
        /// </summary>
        ActionCounters refCounters;

        /// <summary>
        /// <c>true</c> if some controls should be available to user.
        /// </summary>
        bool controlEnable;

        private System.ComponentModel.IContainer components = null;
        private NGroupBox ngbCounterDetails;
        private CtrlNPicture btnSet;
        private CtrlNPicture btnRefresh;
        private NumericUpDown nUD_CountValue;
        private Label l_CountValue;
        private NumericUpDown nUD_MaxCountValue;
        private Label l_MaxCountValue;

        /// <summary>
        /// Creates a new instance of the <see cref="ActionCounterCtrl"/> class.
        /// <note>Note that ActionBasedCounter editor control is called from the outer control CountersControl</note>
        /// </summary>
        public ActionCounterCtrl()
        {
            // InitializeComponent has to run first because the text and mode setup use the child
            // controls it creates; run in another order, those calls would hit null fields.
            InitializeComponent();
            InitializeTexts();
            InitializeMode();
        }
        #region Inicialization

        /// <summary>
        /// Initializes control texts
        /// </summary>
        private void InitializeTexts()
        {
            this.Text = StaticTexts.text_counters;
            this.ngbCounterDetails.Text = StaticTexts.text_counter_details;
            this.l_CountValue.Text = StaticTexts.text_value;            
            this.l_MaxCountValue.Text = StaticTexts.text_maximum_value;
            this.btnRefresh.Text = StaticTexts.text_refresh;
            this.btnSet.Text = StaticTexts.text_set;
        }

        /// <summary>
        /// Initializes mode
        /// </summary>
        private void InitializeMode()
        {
            // The button is hidden here, and ControlEnable also leaves it untouched in client
            // mode, so a client can only refresh.
            if (Root.IsClientMode)
            {
                this.btnSet.Visible = false;
            }
        }
        #endregion

        #region Enable Control

        /// <summary>
        /// Called when counter editing control states wants to be changed
        /// </summary>
        bool ControlEnable
        {
            set
            {
                // The field starts false, which matches the designer, where the buttons and value
                // box start disabled. Because of the change check, a first Update(null) does
                // nothing.
                if (controlEnable != value)
                {                    
                    controlEnable = value;
                    
                    // When the control is not in client mode, the value box and Set button are
                    // enabled or disabled along with Refresh.
                    if (Root.IsClientMode == false)
                    {
                        nUD_CountValue.Enabled = value;
                        btnSet.Enabled = value;
                    }

                    btnRefresh.Enabled = value;
                }
            }
        }
        #endregion
        #region Usage

        /// <summary>
        /// Updates interface with selected counter
        /// </summary>
        /// <note>Method is called by outer control CountersControl</note>
        /// <param name="Counter">Counter witch will be selected to editor control</param>
        public void Update(ActionCounter Counter, ref ActionCounters ActionCounters)
        {
            // A null counter only disables the controls. The previously stored counter and
            // collection are kept, and the click handlers check counter themselves.
            if (Counter != null)
            {
                this.counter = Counter;
                this.refCounters = ActionCounters;

                // This must come after the counter is stored. NumericUpDown throws if a value lies
                // outside its Minimum and Maximum. The count box covers the full int range; the
                // max box covers 0 to int.MaxValue.
                UpdateDataOnCamerasPanel();

                ControlEnable = true;
            }
            else
            {
                ControlEnable = false;
            }                                                        
        }

        private void UpdateDataOnCamerasPanel()
        {
            if (counter != null)
            {
                nUD_MaxCountValue.Value = counter.MaxCountValue;
                nUD_CountValue.Value = counter.CounterValue;
            }
        }
        #endregion

        #region Event Delegates

        /// <summary>
        /// Called when user wants to change counter value.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Because && short-circuits, the engine is not called when there is no counter. When
            // SetCounterValue(id, 5) returns true, the stored collection is left alone. When it
            // returns false, 5 is written to the collection instead.
            if ((counter != null) && (Root.CountersEngine.SetCounterValue(counter.Id, (int)nUD_CountValue.Value) == false))
            {
                //// If client is not in the synchronization mode, set value for the current collection
                refCounters.SetCounterValue(counter.Id, (int)nUD_CountValue.Value);
            }            
        }

        /// <summary>
        /// Called when user wants to refresh selected counter value.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (counter != null)
            {
                //// Refresh counter and print current value on the screen
                int? counterValue = (Root.CountersEngine as ActionCountersEngine).Counters.GetCounterValue(counter.Id);
                // When the engine has no value for this id, GetValueOrDefault shows 0.
                nUD_CountValue.Value = counterValue.GetValueOrDefault();              
            }
        }
        #endregion

        /// <summary>
        /// Disposes of the resources used by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is built in code. Both buttons and the value box start disabled, and the
        /// maximum-value label and box are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ngbCounterDetails = new NGroupBox();
            btnSet = new CtrlNPicture();
            btnRefresh = new CtrlNPicture();
            nUD_CountValue = new System.Windows.Forms.NumericUpDown();
            l_CountValue = new System.Windows.Forms.Label();
            nUD_MaxCountValue = new System.Windows.Forms.NumericUpDown();
            l_MaxCountValue = new System.Windows.Forms.Label();
            ngbCounterDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nUD_CountValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nUD_MaxCountValue).BeginInit();
            SuspendLayout();
            // 
            // ngbCounterDetails
            // 
            ngbCounterDetails.Controls.Add(btnSet);
            ngbCounterDetails.Controls.Add(btnRefresh);
            ngbCounterDetails.Controls.Add(nUD_CountValue);
            ngbCounterDetails.Controls.Add(l_CountValue);
            ngbCounterDetails.Controls.Add(nUD_MaxCountValue);
            ngbCounterDetails.Controls.Add(l_MaxCountValue);
            ngbCounterDetails.ForeColor = System.Drawing.Color.Gainsboro;
            ngbCounterDetails.Location = new System.Drawing.Point(3, 3);
            ngbCounterDetails.Name = "ngbCounterDetails";
            ngbCounterDetails.Size = new System.Drawing.Size(340, 247);
            ngbCounterDetails.TabIndex = 134;
            ngbCounterDetails.TabStop = false;
            ngbCounterDetails.Text = "Counter details";
            // 
            // btnSet
            // 
            btnSet.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            btnSet.Enabled = false;
            btnSet.HideText = false;
            btnSet.Location = new System.Drawing.Point(270, 23);
            btnSet.Name = "btnSet";
            btnSet.Size = new System.Drawing.Size(60, 22);
            btnSet.Status = CtrlNPicture.ctrlState.Normal;
            btnSet.TabIndex = 144;
            btnSet.Text = "Set";
            btnSet.ToolTipString = "";
            btnSet.Click += btnSet_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            btnRefresh.Enabled = false;
            btnRefresh.HideText = false;
            btnRefresh.Location = new System.Drawing.Point(204, 23);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(60, 22);
            btnRefresh.Status = CtrlNPicture.ctrlState.Normal;
            btnRefresh.TabIndex = 143;
            btnRefresh.Text = "Refresh";
            btnRefresh.ToolTipString = "";
            btnRefresh.Click += btnRefresh_Click;
            // 
            // nUD_CountValue
            // 
            nUD_CountValue.Enabled = false;
            nUD_CountValue.Location = new System.Drawing.Point(103, 23);
            nUD_CountValue.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nUD_CountValue.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            nUD_CountValue.Name = "nUD_CountValue";
            nUD_CountValue.Size = new System.Drawing.Size(95, 21);
            nUD_CountValue.TabIndex = 142;
            nUD_CountValue.TextAlign = HorizontalAlignment.Right;
            nUD_CountValue.ThousandsSeparator = true;
            nUD_CountValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // l_CountValue
            // 
            l_CountValue.AutoSize = true;
            l_CountValue.Location = new System.Drawing.Point(11, 25);
            l_CountValue.Name = "l_CountValue";
            l_CountValue.Size = new System.Drawing.Size(62, 13);
            l_CountValue.TabIndex = 141;
            l_CountValue.Text = "CountValue";
            // 
            // nUD_MaxCountValue
            // 
            nUD_MaxCountValue.Location = new System.Drawing.Point(104, 55);
            nUD_MaxCountValue.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nUD_MaxCountValue.Name = "nUD_MaxCountValue";
            nUD_MaxCountValue.Size = new System.Drawing.Size(94, 21);
            nUD_MaxCountValue.TabIndex = 140;
            nUD_MaxCountValue.TextAlign = HorizontalAlignment.Right;
            nUD_MaxCountValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nUD_MaxCountValue.Visible = false;
            // 
            // l_MaxCountValue
            // 
            l_MaxCountValue.AutoSize = true;
            l_MaxCountValue.Location = new System.Drawing.Point(11, 57);
            l_MaxCountValue.Name = "l_MaxCountValue";
            l_MaxCountValue.Size = new System.Drawing.Size(82, 13);
            l_MaxCountValue.TabIndex = 127;
            l_MaxCountValue.Text = "MaxCountValue";
            l_MaxCountValue.Visible = false;
            // 
            // ActionCounterCtrl
            // 
            Controls.Add(ngbCounterDetails);
            Name = "ActionCounterCtrl";
            Size = new System.Drawing.Size(357, 255);
            ngbCounterDetails.ResumeLayout(false);
            ngbCounterDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nUD_CountValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)nUD_MaxCountValue).EndInit();
            ResumeLayout(false);
        }
    }
}
