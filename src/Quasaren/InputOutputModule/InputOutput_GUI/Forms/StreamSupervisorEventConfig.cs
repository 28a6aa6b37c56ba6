/*
 * Dialog that edits the operation type of one stream supervisor's condition for a single scenario.
 * The constructor stores the supervisor and scenario, checks whether a condition already exists
 * for that scenario, fills the combo box with operation type strings and selects the current
 * value. Save writes the chosen type into every condition for the scenario, or appends a new one
 * if none exists. In client mode it also copies the condition collection onto the engine's
 * supervisor with the same Id, and then saves through the supervisors engine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Static;
using Quasaren.InputOutputCommon.Stream;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    public class StreamSupervisorEventConfig : Quasaren.Forms.FenvaZa.NBaseDialog
    {
        public StreamSupervisor StreamSupervisorTemp;
        /// <summary>
        /// Records whether the scenario had no condition when the dialog opened, so that cancelling
        /// can report it.
        /// </summary>
        private bool conditionIsNotInitialize;
        /// <summary>
        /// Stays -1 only until the constructor replaces it with the scenario passed in.
        /// </summary>
        public int CurrentScenario = -1;

        public StreamSupervisorEventConfig(StreamSupervisor actionCounterObject, int currentScenario)
        {
            InitializeComponent();
            InicializeControlsColor();
            SetText();
            try
            {
                CurrentScenario = currentScenario;
                StreamSupervisorTemp = actionCounterObject;
                // SetText has already set the base title, so the supervisor name is appended to
                // it, giving for example "<title>: [Name]".
                this.Text = this.Text + string.Format(": [{0}]", StreamSupervisorTemp.Name);
                StreamSupervisorCondition condition = StreamSupervisorTemp.Condition.GetCondition(CurrentScenario);
                if (condition == null)
                {
                    conditionIsNotInitialize = true;
                }
                else
                {
                    conditionIsNotInitialize = false;
                }
                nCbOperationType.DataSource = OperationTypeTranslator.GetStrings_StreamSupervisor_OperationTypes();
                // When no condition exists, reading ConditionValue throws and the empty catch
                // swallows it, so the list stays filled but no item is chosen.
                nCbOperationType.SelectedItem = OperationTypeTranslator.GetString_StreamSupervisorOperationType(condition.ConditionValue);
            }
            catch (Exception)
            {
            }
        }

        private void InicializeControlsColor()
        {
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
        }

        private void SetText()
        {
            this.Text = StaticTexts.text_streamSupervisors;
            labeltriggerEventsRule.Text = StaticTexts.text_SelectOperatingMode;
        }

        /// <summary>
        /// Turns the selected display string back into an operation type. If nothing is selected,
        /// SelectedItem is null, the exception is swallowed and ConditionValue keeps its old value.
        /// </summary>
        private void RewriteEventsCondition(StreamSupervisorCondition c)
        {
            try
            {
                c.ConditionValue = OperationTypeTranslator.Get_StreamSupervisor_OperationTypell(nCbOperationType.SelectedItem.ToString());
            }
            catch (Exception)
            {
            }
        }

        private void CreateNewEventsCondition(List<StreamSupervisorCondition> lc)
        {
            // The new condition is created for CurrentScenario, filled from the combo box, and
            // then added to the supervisor's list.
            StreamSupervisorCondition condition = new StreamSupervisorCondition(CurrentScenario);
            RewriteEventsCondition(condition);
            lc.Add(condition);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Abort instead of Cancel tells the caller that the scenario had no condition before
            // this dialog.
            if (conditionIsNotInitialize)
            {
                DialogResult = DialogResult.Abort;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool found = false;
            // There is no break, so every condition whose ScenarioId matches is rewritten, not
            // just the first one.
            foreach (StreamSupervisorCondition condition in StreamSupervisorTemp.Condition.List)
            {
                if (condition.ScenarioId == CurrentScenario)
                {
                    found = true;
                    RewriteEventsCondition(condition);
                }
            }
            if (!found)
            {
                CreateNewEventsCondition(StreamSupervisorTemp.Condition.List);
            }
            _ = Quasaren.Common.Root.InputOutputEngine;
            if (Quasaren.Common.Root.IsClientMode)
            {
                foreach (StreamSupervisor supervisor in (Quasaren.Common.Root.SupervisorsEngine as StreamSupervisorsEngine).Supervisors.List)
                {
                    if (supervisor.Id == StreamSupervisorTemp.Id)
                    {
                        // The engine's supervisor receives the same Condition object as the edited
                        // copy, so both share one collection.
                        supervisor.Condition = StreamSupervisorTemp.Condition;
                    }
                }
            }
            // Saving comes after the list update and the client-mode copy, so the stored data
            // includes this edit.
            Quasaren.Common.Root.SupervisorsEngine.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void nCbOperationType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The translated value is not kept here; the selection only takes effect when
            // btnSave_Click calls RewriteEventsCondition.
            OperationTypeTranslator.Get_StreamSupervisor_OperationTypell(nCbOperationType.SelectedItem.ToString());
        }

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowESlowo = new System.Windows.Forms.FlowLayoutPanel();
            this.nCbOperationType = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.labeltriggerEventsRule = new System.Windows.Forms.Label();
            this.flowESlowo.SuspendLayout();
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
            // flowESlowo
            // 
            this.flowESlowo.Controls.Add(this.nCbOperationType);
            this.flowESlowo.Controls.Add(this.labeltriggerEventsRule);
            this.flowESlowo.Location = new System.Drawing.Point(12, 12);
            this.flowESlowo.Name = "flowESlowo";
            this.flowESlowo.Size = new System.Drawing.Size(259, 66);
            this.flowESlowo.TabIndex = 8;
            // 
            // nCbOperationType
            // 
            this.nCbOperationType.FormattingEnabled = true;
            this.nCbOperationType.Location = new System.Drawing.Point(3, 3);
            this.nCbOperationType.Name = "nCbOperationType";
            this.nCbOperationType.Size = new System.Drawing.Size(121, 21);
            this.nCbOperationType.TabIndex = 2;
            this.nCbOperationType.SelectionChangeCommitted += new System.EventHandler(this.nCbOperationType_SelectionChangeCommitted);
            // 
            // labeltriggerEventsRule
            // 
            this.labeltriggerEventsRule.AutoSize = true;
            this.labeltriggerEventsRule.ForeColor = System.Drawing.Color.Gainsboro;
            this.labeltriggerEventsRule.Location = new System.Drawing.Point(3, 27);
            this.labeltriggerEventsRule.Name = "labeltriggerEventsRule";
            this.labeltriggerEventsRule.Size = new System.Drawing.Size(182, 13);
            this.labeltriggerEventsRule.TabIndex = 1;
            this.labeltriggerEventsRule.Text = "Generuj zdarzenie gdy wystąpi słowo";
            // 
            // StreamSupervisorEventConfig
            // 
            this.ClientSize = new System.Drawing.Size(283, 108);
            this.Controls.Add(this.flowESlowo);
            this.Name = "StreamSupervisorEventConfig";
            this.Text = "ActionCounterEventConfig";
            this.Controls.SetChildIndex(this.flowESlowo, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.flowESlowo.ResumeLayout(false);
            this.flowESlowo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowESlowo;
        private System.Windows.Forms.Label labeltriggerEventsRule;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox nCbOperationType;
    }
}
