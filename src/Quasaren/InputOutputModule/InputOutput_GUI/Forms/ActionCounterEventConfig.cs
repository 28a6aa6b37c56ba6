using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.InputOutputCommon.Counters;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    /// <summary>
    /// Dialog that sets, for one action counter and one scenario, the counter value that raises
    /// the event, and saves it into that scenario's condition.
    /// </summary>
    public class ActionCounterEventConfig : Quasaren.Forms.FenvaZa.NBaseDialog
    {
        public ActionCounter ActionCounterTemp;
        private bool conditionIsNotInitialize;
        public int CurrentScenario = -1;

        public ActionCounterEventConfig(ActionCounter actionCounterObject, int currentScenario)
        {
            InitializeComponent();
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            CurrentScenario = currentScenario;
            ActionCounterTemp = actionCounterObject;
            this.Text = StaticTexts.text_counters + string.Format(": [{0}]", ActionCounterTemp.Name);
            labelValue.Text = StaticTexts.text_value;
            numericUpDownValue.Maximum = Math.Max(ActionCounterTemp.MaxCountValue, 0);
            // No condition yet for this scenario: Cancel then answers Abort.
            ActionCounterCondition condition = ActionCounterTemp.Condition.GetCondition(CurrentScenario);
            conditionIsNotInitialize = condition == null;
            if (condition != null)
                numericUpDownValue.Value = Math.Max(numericUpDownValue.Minimum, Math.Min(numericUpDownValue.Maximum, condition.ConditionValue));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = conditionIsNotInitialize ? DialogResult.Abort : DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Every condition of the scenario takes the value; one is added when there is none. In
        /// client mode the engine's counter of the same Id gets the same conditions.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool found = false;
            foreach (ActionCounterCondition condition in ActionCounterTemp.Condition.List)
            {
                if (condition.ScenarioId == CurrentScenario)
                {
                    found = true;
                    condition.ConditionValue = (int)numericUpDownValue.Value;
                }
            }
            if (!found)
                ActionCounterTemp.Condition.List.Add(new ActionCounterCondition(CurrentScenario) { ConditionValue = (int)numericUpDownValue.Value });
            if (Quasaren.Common.Root.IsClientMode)
            {
                foreach (ActionCounter counter in ActionCountersEngine.Instance.Counters.List)
                {
                    if (counter.Id == ActionCounterTemp.Id)
                        counter.Condition = ActionCounterTemp.Condition;
                }
            }
            Quasaren.Common.Root.CountersEngine.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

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
            this.labelValue = new System.Windows.Forms.Label();
            this.numericUpDownValue = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelValue.Location = new System.Drawing.Point(12, 15);
            this.labelValue.Name = "labelValue";
            this.labelValue.TabIndex = 1;
            // 
            // numericUpDownValue
            // 
            this.numericUpDownValue.Location = new System.Drawing.Point(12, 36);
            this.numericUpDownValue.Name = "numericUpDownValue";
            this.numericUpDownValue.Size = new System.Drawing.Size(121, 21);
            this.numericUpDownValue.TabIndex = 2;
            // 
            // ActionCounterEventConfig
            // 
            this.ClientSize = new System.Drawing.Size(283, 108);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.numericUpDownValue);
            this.Name = "ActionCounterEventConfig";
            this.Text = "ActionCounterEventConfig";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.NumericUpDown numericUpDownValue;
    }
}
