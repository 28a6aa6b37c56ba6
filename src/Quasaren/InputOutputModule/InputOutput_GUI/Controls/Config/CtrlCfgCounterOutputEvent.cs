/*
 * Edits the counter part of an output action's configuration: which counter the action targets,
 * the operation applied to it, and that operation's extra inputs. Init binds to the action's
 * ActionCounterConfig, creating and attaching one if absent. It collects parameters from the
 * scenario's analytics inputs, fills the combos, then selects the stored values. Selecting the
 * operation runs NCbOperationType_SelectedIndexChanged, which shows a parameter combo for Sum, a
 * checklist for SumCounters, or a subtract-from combo plus checklist for SubCounters. The
 * user-driven handlers write straight into the shared acConfig, whose Parameter field holds either
 * the chosen ParamInfo or a List<int> of counter ids.
 */
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Quasaren.Common;
    using Quasaren.Common.Base.Translates;
    using Quasaren.Common.Enums.InputOutput;
    using Quasaren.Common.Static;
    using Quasaren.Forms.NBase_GUI.Controls;
    using Quasaren.InputOutputCommon.Counters;
    using Quasaren.InputOutputModule.InputOutputEngine;
    using static Quasaren.InputOutputModule.InputOutputEngine.ActionConfig;
    using Quasaren.InputOutputModule.InputOutputEngine.Elements;
    using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
    using Quasaren.VssCommon.VideoEvents.Data;

    /// <summary>
    /// Control for configure the action output counter.
    /// </summary>
    public class CtrlCfgCounterOutputEvent : UserControl
    {
        /// <summary>
        /// Counter configuration of the action.
        /// </summary>
        private ActionCounterConfig acConfig;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Main counter; its selected ActionCounter is also left out of the checklist in both
        /// multi-counter modes.
        /// </summary>
        private NComboBox nCbCounters;
        private NComboBox nCbOperationType;
        private NumericUpDown nUD_SetValue;
        private Label lblOperationType;
        private Label lblSelectCounters;
        private NComboBox cbParams;
        private CheckedListBox cblSelectCounters;
        /// <summary>
        /// panel1, panelParameters, panelSet, panelCountersSub and panelCountersSum are docked in
        /// that order from the top, so hiding a panel lets the ones below it move up.
        /// </summary>
        private Panel panel1;
        private Panel panelParameters;
        private Panel panelCountersSum;
        /// <summary>
        /// Holds cbCounterSub and is shown only for SubCounters; CbCounterSub_SelectedIndexChanged
        /// checks its visibility to tell user changes from setup.
        /// </summary>
        private Panel panelCountersSub;
        private Label labelSubCounters;
        private Label labelSubCounter;
        private NComboBox cbCounterSub;
        /// <summary>
        /// Holds nUD_SetValue; only UpdateOptionalParam shows it, when the first parameter entry is
        /// chosen under Sum.
        /// </summary>
        private Panel panelSet;

        /// <summary>
        /// Operation type for counters management.
        /// </summary>
        private EnumTranslation<ActionCounterOutputOperationType> operationTypeItems = new EnumTranslation<ActionCounterOutputOperationType>();

        /// <summary>
        /// List of available params for counters by input mask elements.
        /// </summary>
        private List<ParamInfo> inputParameters = new List<ParamInfo>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlCfgCounterOutputEvent"/> class.
        /// </summary>
        public CtrlCfgCounterOutputEvent()
        {
            this.InitializeComponent();
            // Labels get their texts here because InitializeComponent only gives them placeholder
            // text.
            this.InitializeTexts();
        }

        /// <summary>
        /// Gets the engine of counters.
        /// </summary>
        private ActionCountersEngine CountersEngine => Quasaren.Common.Root.CountersEngine as ActionCountersEngine;

        /// <summary>
        /// Initialization of control texts.
        /// </summary>
        private void InitializeTexts()
        {
            this.lblOperationType.Text = StaticTexts.text_counter_selectOperationType;
            this.lblSelectCounters.Text = StaticTexts.text_counter_selectCounter;
            this.labelSubCounter.Text = StaticTexts.text_counter_SubstractFrom;
            this.labelSubCounters.Text = StaticTexts.text_counter_CountersToSubstract;
        }

        /// <summary>
        /// Method for init the control.
        /// </summary>
        /// <param name="action">The action of this output action.</param>
        public void Init(IOutputAction action)
        {
            // An existing counter config is edited in place, so every handler below writes
            // straight into the action's configuration.
            if (action != null && action.Config != null && action.Config.CounterConfig != null)
            {
                this.acConfig = action.Config.CounterConfig;
            }
            else
            {
                this.acConfig = new ActionCounterConfig();
                // A fresh config is attached only when the action has a Config to hold it;
                // otherwise edits stay in this control.
                if (action?.Config != null)
                {
                    action.Config.CounterConfig = this.acConfig;
                }
            }

            // Order matters: parameters must be loaded before the operation is selected, data
            // sources must be bound before SetValue can select items, and both panels start
            // hidden.
            this.LoadAvailableParams(action);
            this.SubCountersConfig(false);
            this.SumCountersConfig(false);
            this.InitData();
            this.SetValue();
        }

        /// <summary>
        /// Method for loaded the available params for counters.
        /// </summary>
        /// <param name="action">The action of this output action.</param>
        private void LoadAvailableParams(IOutputAction action)
        {
            // Only works when the action is an OutputAction with an owner scenario; keeps the
            // enabled inputs that are MaskElementInputAnalytics.
            List<MaskElementInputAnalytics> list = (action as OutputAction)?.OwnerScenario?.GetEnabledInputs()?.Where((x) => x is MaskElementInputAnalytics)?.Cast<MaskElementInputAnalytics>()?.ToList();

            // Flattens, across all those inputs, the properties ParamInput reports for the data
            // type of each input's referenced element.
            List<PropertyInfo> params_property = list?.SelectMany((x) => ParamInput.GetParamsProperties(x?.RefElement?.GetTypeOfData()))?.ToList();
            // Cleared before the null check, so an action without a scenario leaves the list empty
            // instead of keeping old entries.
            this.inputParameters.Clear();

            if (params_property == null)
            {
                return;
            }

            params_property.ForEach((x) => this.inputParameters.Add(new ParamInfo { PropertyDetail = x }));
        }

        /// <summary>
        /// Set the value of control.
        /// </summary>
        private void SetValue()
        {
            try
            {
                if (this.acConfig != null)
                {
                    // Setting SelectedItem in code raises SelectedIndexChanged but not
                    // SelectionChangeCommitted, so restoring the stored values does not rewrite
                    // acConfig through the commit handlers.
                    this.nCbCounters.SelectedItem = this.CountersEngine?.Counters.ReturnIfCounterExist(this.acConfig.CounterId);
                }
                else
                {
                    this.nCbCounters.SelectedIndex = -1;
                }

                // This selection runs NCbOperationType_SelectedIndexChanged, which builds the
                // panels for the stored operation.
                this.nCbOperationType.SelectedItem = this.operationTypeItems.GetEnumBoxItem(this.acConfig.OperationType);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method for init data for combos.
        /// </summary>
        private void InitData()
        {
            ActionCountersEngine countersEngine = Quasaren.Common.Root.CountersEngine as ActionCountersEngine;

            // Each combo gets its own copy of the list, so the two selections stay independent of
            // each other.
            this.nCbCounters.DataSource = countersEngine.Counters.List.ToList();
            this.cbCounterSub.DataSource = countersEngine.Counters.List.ToList();
            // With no counters defined, both the counter combo and the operation combo are
            // disabled.
            bool hasCounters = countersEngine.Counters.List.Count > 0;
            this.nCbCounters.Enabled = hasCounters;
            this.nCbOperationType.Enabled = hasCounters;
            this.nCbOperationType.DataSource = this.operationTypeItems;
            this.SumCountersConfig(false);
            this.SubCountersConfig(false);
        }

        private void NCbCounters_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.nCbCounters.SelectedItem != null)
            {
                // The counter is looked up by display name, so when two counters share a name, the
                // first one in the list wins.
                ActionCounter selectedCounter = (Quasaren.Common.Root.CountersEngine as ActionCountersEngine).Counters.List.FirstOrDefault((ActionCounter a) => a.Name == this.nCbCounters.SelectedItem.ToString());

                if (selectedCounter is not null)
                {
                    this.acConfig.CounterId = selectedCounter.Id;
                }
            }
        }

        private void NCbOperationType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.nCbOperationType.SelectedItem != null)
            {
                // Runs only on user selection; programmatic selections in SetValue do not reach
                // acConfig here.
                ActionCounterOutputOperationType selectedOperation = this.operationTypeItems.GetEnumItem(this.nCbOperationType.SelectedItem);
                this.acConfig.OperationType = selectedOperation;
            }
        }

        private void NUD_SetValue_Leave(object sender, EventArgs e)
        {
            // nUD_SetValue's range spans Int32, so the cast keeps the value; it is saved only when
            // focus leaves the box.
            this.acConfig.OptionalParameter = (int)this.nUD_SetValue.Value;
        }

        private void NCbOperationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActionCounterOutputOperationType selectedOperation = this.operationTypeItems.GetEnumItem(this.nCbOperationType.SelectedItem);

            // Sum takes a single source: the fixed entry from text_NumberCounters at index 0,
            // followed by the int-typed input parameters.
            if (selectedOperation == ActionCounterOutputOperationType.Sum)
            {
                this.SumCountersConfig(false);
                this.SubCountersConfig(false);

                List<ParamInfo> allowedParams = new List<ParamInfo>()
                {
                    new ParamInfo(StaticTexts.text_NumberCounters),
                };

                var moreParams = this.inputParameters?.Where((x) => x.PropertyDetail.PropertyType == typeof(int))?.ToList();
                allowedParams.AddRange(moreParams);

                // Hiding cbParams while its DataSource is bound makes UpdateOptionalParam skip the
                // selection events binding raises, so the stored Parameter is not overwritten by
                // the first item before it is restored below.
                this.cbParams.Visible = false;
                this.cbParams.DataSource = allowedParams;
                this.cbParams.Visible = true;

                if (this.acConfig.Parameter is ParamInfo)
                {
                    // The saved choice is matched by DisplayName, since the stored ParamInfo is a
                    // different instance from the ones just built.
                    this.cbParams.SelectedItem = allowedParams.FirstOrDefault(x => x.DisplayName == (this.acConfig.Parameter as ParamInfo).DisplayName);
                }

                this.UpdateOptionalParam();
            }
            else if (selectedOperation == ActionCounterOutputOperationType.SumCounters)
            {
                this.SubCountersConfig(false);
                this.SumCountersConfig(true);

                this.cbParams.Visible = false;
                this.panelSet.Visible = false;
            }
            else if (selectedOperation == ActionCounterOutputOperationType.SubCounters)
            {
                // The subtract-from counter is selected first so that SubCountersConfig can leave
                // it out of the checklist.
                this.cbCounterSub.SelectedItem = this.CountersEngine?.Counters.ReturnIfCounterExist(this.acConfig.CounterIdSubstract);
                this.SumCountersConfig(false);
                this.SubCountersConfig(true);

                this.cbParams.Visible = false;
                this.panelSet.Visible = false;
            }
            else
            {
                this.SumCountersConfig(false);
                this.SubCountersConfig(false);

                this.cbParams.Visible = false;
                this.panelSet.Visible = false;
            }
        }

        private void CbParams_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateOptionalParam();
        }

        /// <summary>
        /// Only acts while cbParams is shown, that is, only under Sum after binding. Index 0 shows
        /// nUD_SetValue with the stored OptionalParameter; any other index hides it. Either way the
        /// selection becomes the Parameter.
        /// </summary>
        private void UpdateOptionalParam()
        {
            if (this.cbParams.Visible)
            {
                if (this.cbParams.SelectedIndex == 0)
                {
                    this.panelSet.Visible = true;
                    this.nUD_SetValue.Value = this.acConfig.OptionalParameter;
                }
                else
                {
                    panelSet.Visible = false;
                }

                this.acConfig.Parameter = this.cbParams.SelectedValue;
            }
        }

        /// <summary>
        /// The panel is hidden first and shown only after the checks are restored. While it is
        /// hidden, cblSelectCounters.Visible is false, so CblSelectCounters_ItemCheck ignores the
        /// SetItemChecked calls below.
        /// </summary>
        private void SumCountersConfig(bool show)
        {
            this.panelCountersSum.Visible = false;

            if (show)
            {
                var datasource = (Quasaren.Common.Root.CountersEngine as ActionCountersEngine)?.Counters?.List?.ToList();

                datasource.Remove(this.nCbCounters.SelectedItem as ActionCounter);
                this.cblSelectCounters.DataSource = datasource;

                List<int> param_list = this.acConfig.Parameter as List<int>;

                if (param_list is not null)
                {
                    // Removes the main counter's id from the stored list itself, so a counter is
                    // never summed into itself even if it was checked under an earlier main
                    // counter.
                    param_list.Remove(this.acConfig.CounterId);
                    for (int index = 0; index < cblSelectCounters.Items.Count; index++)
                    {
                        bool state = param_list.Contains((cblSelectCounters.Items[index] as ActionCounter).Id);
                        cblSelectCounters.SetItemChecked(index, state);
                    }
                }

                this.panelCountersSum.Visible = true;
            }
        }

        /// <summary>
        /// Same as SumCountersConfig, but it also hides and shows the subtract-from panel, and
        /// leaves out both the main counter and the subtract-from counter.
        /// </summary>
        private void SubCountersConfig(bool show)
        {
            this.panelCountersSub.Visible = false;
            this.panelCountersSum.Visible = false;

            if (show)
            {
                List<ActionCounter> datasource = (Quasaren.Common.Root.CountersEngine as ActionCountersEngine)?.Counters?.List?.ToList();

                datasource.Remove(this.nCbCounters.SelectedItem as ActionCounter);
                datasource.Remove(this.cbCounterSub.SelectedItem as ActionCounter);

                this.cblSelectCounters.DataSource = datasource;

                List<int> param_list = this.acConfig.Parameter as List<int>;

                if (param_list is not null)
                {
                    param_list.Remove(this.acConfig.CounterId);
                    param_list.Remove(this.acConfig.CounterIdSubstract);

                    for (int index = 0; index < cblSelectCounters.Items.Count; index++)
                    {
                        bool state = param_list.Contains((cblSelectCounters.Items[index] as ActionCounter).Id);
                        cblSelectCounters.SetItemChecked(index, state);
                    }
                }

                this.panelCountersSum.Visible = true;
                this.panelCountersSub.Visible = true;
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedItems still shows the old
        /// state and the changed item is applied by hand. Example: with A and B checked, checking C
        /// gives [A, B] plus C = [A, B, C]; unchecking B gives [A, B] minus B = [A].
        /// </summary>
        private void CblSelectCounters_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.cblSelectCounters.Visible)
            {
                List<int> list_ids = cblSelectCounters.CheckedItems.Cast<ActionCounter>().Select((x) => x.Id).ToList();

                if (e.NewValue == CheckState.Checked)
                {
                    ActionCounter counter = this.cblSelectCounters.Items[e.Index] as ActionCounter;
                    list_ids.Add(counter.Id);
                }
                else if (this.cblSelectCounters.Items[e.Index] is ActionCounter uncheckedCounter)
                {
                    list_ids.Remove(uncheckedCounter.Id);
                }

                // Replaces Parameter with a new list instead of changing the old one.
                this.acConfig.Parameter = list_ids;
            }
        }

        /// <summary>
        /// Follows the stored operation, not the combo, and passes the checklist's current
        /// visibility, so a hidden panel stays hidden while the list is rebuilt without the new
        /// main counter.
        /// </summary>
        private void NCbCounters_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.acConfig.OperationType == ActionCounterOutputOperationType.SubCounters)
            {
                this.SubCountersConfig(this.cblSelectCounters.Visible);
            }
            else if (this.acConfig.OperationType == ActionCounterOutputOperationType.SumCounters)
            {
                this.SumCountersConfig(this.cblSelectCounters.Visible);
            }
        }

        private void CbCounterSub_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made while the panel is hidden, such as the selection set in
            // NCbOperationType_SelectedIndexChanged before the panel is shown.
            if (this.panelCountersSub.Visible)
            {
                if (this.cbCounterSub.SelectedItem is ActionCounter)
                {
                    this.acConfig.CounterIdSubstract = (cbCounterSub.SelectedItem as ActionCounter).Id;
                }

                // Rebuilds the checklist so the new subtract-from counter is left out of it and
                // dropped from the stored ids.
                this.SubCountersConfig(true);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components before the base class disposes the control
            // itself.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.nUD_SetValue = new NumericUpDown();
            this.nCbOperationType = new NComboBox();
            this.nCbCounters = new NComboBox();
            this.lblOperationType = new Label();
            this.lblSelectCounters = new Label();
            this.cbParams = new NComboBox();
            this.cblSelectCounters = new CheckedListBox();
            this.panel1 = new Panel();
            this.panelParameters = new Panel();
            this.panelCountersSum = new Panel();
            this.panelCountersSub = new Panel();
            this.cbCounterSub = new NComboBox();
            this.labelSubCounters = new Label();
            this.labelSubCounter = new Label();
            this.panelSet = new Panel();
            ((ISupportInitialize)this.nUD_SetValue).BeginInit();
            this.panel1.SuspendLayout();
            this.panelParameters.SuspendLayout();
            this.panelCountersSum.SuspendLayout();
            this.panelCountersSub.SuspendLayout();
            this.panelSet.SuspendLayout();
            this.SuspendLayout();

            // nUD_SetValue
            this.nUD_SetValue.Location = new System.Drawing.Point(121, 6);
            this.nUD_SetValue.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nUD_SetValue.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.nUD_SetValue.Name = "nUD_SetValue";
            this.nUD_SetValue.Size = new System.Drawing.Size(60, 20);
            this.nUD_SetValue.TabIndex = 143;
            this.nUD_SetValue.TextAlign = HorizontalAlignment.Right;
            this.nUD_SetValue.ThousandsSeparator = true;
            this.nUD_SetValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_SetValue.Leave += new EventHandler(this.NUD_SetValue_Leave);

            // nCbOperationType
            this.nCbOperationType.FormattingEnabled = true;
            this.nCbOperationType.Location = new System.Drawing.Point(6, 67);
            this.nCbOperationType.Name = "nCbOperationType";
            this.nCbOperationType.Size = new System.Drawing.Size(175, 21);
            this.nCbOperationType.TabIndex = 3;
            this.nCbOperationType.SelectedIndexChanged += new EventHandler(this.NCbOperationType_SelectedIndexChanged);
            this.nCbOperationType.SelectionChangeCommitted += new EventHandler(this.NCbOperationType_SelectionChangeCommitted);

            // nCbCounters
            this.nCbCounters.FormattingEnabled = true;
            this.nCbCounters.Location = new System.Drawing.Point(6, 21);
            this.nCbCounters.Name = "nCbCounters";
            this.nCbCounters.Size = new System.Drawing.Size(175, 21);
            this.nCbCounters.TabIndex = 0;
            this.nCbCounters.SelectedIndexChanged += new EventHandler(this.NCbCounters_SelectedIndexChanged);
            this.nCbCounters.SelectionChangeCommitted += new EventHandler(this.NCbCounters_SelectionChangeCommitted);

            // lblOperationType
            this.lblOperationType.AutoSize = true;
            this.lblOperationType.Location = new System.Drawing.Point(3, 48);
            this.lblOperationType.Margin = new Padding(3);
            this.lblOperationType.Name = "lblOperationType";
            this.lblOperationType.Size = new System.Drawing.Size(35, 13);
            this.lblOperationType.TabIndex = 144;
            this.lblOperationType.Text = "label1";

            // lblSelectCounters
            this.lblSelectCounters.AutoSize = true;
            this.lblSelectCounters.Location = new System.Drawing.Point(2, 2);
            this.lblSelectCounters.Margin = new Padding(3);
            this.lblSelectCounters.Name = "lblSelectCounters";
            this.lblSelectCounters.Size = new System.Drawing.Size(35, 13);
            this.lblSelectCounters.TabIndex = 145;
            this.lblSelectCounters.Text = "label1";

            // cbParams
            this.cbParams.FormattingEnabled = true;
            this.cbParams.Location = new System.Drawing.Point(6, 3);
            this.cbParams.Name = "cbParams";
            this.cbParams.Size = new System.Drawing.Size(175, 21);
            this.cbParams.TabIndex = 146;
            this.cbParams.SelectedIndexChanged += new EventHandler(this.CbParams_SelectedIndexChanged);

            // cblSelectCounters
            this.cblSelectCounters.FormattingEnabled = true;
            this.cblSelectCounters.Location = new System.Drawing.Point(6, 3);
            this.cblSelectCounters.Name = "cblSelectCounters";
            this.cblSelectCounters.Size = new System.Drawing.Size(175, 139);
            this.cblSelectCounters.TabIndex = 147;
            this.cblSelectCounters.ItemCheck += new ItemCheckEventHandler(this.CblSelectCounters_ItemCheck);

            // panel1
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.lblSelectCounters);
            this.panel1.Controls.Add(this.nCbCounters);
            this.panel1.Controls.Add(this.nCbOperationType);
            this.panel1.Controls.Add(this.lblOperationType);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 91);
            this.panel1.TabIndex = 148;

            // panelParameters
            this.panelParameters.AutoSize = true;
            this.panelParameters.Controls.Add(this.cbParams);
            this.panelParameters.Dock = DockStyle.Top;
            this.panelParameters.Location = new System.Drawing.Point(0, 91);
            this.panelParameters.Name = "panelParameters";
            this.panelParameters.Size = new System.Drawing.Size(415, 27);
            this.panelParameters.TabIndex = 149;

            // panelCountersSum
            this.panelCountersSum.Controls.Add(this.cblSelectCounters);
            this.panelCountersSum.Dock = DockStyle.Fill;
            this.panelCountersSum.Location = new System.Drawing.Point(0, 220);
            this.panelCountersSum.Name = "panelCountersSum";
            this.panelCountersSum.Size = new System.Drawing.Size(415, 161);
            this.panelCountersSum.TabIndex = 150;
            this.panelCountersSum.Visible = false;

            // panelCountersSub
            this.panelCountersSub.Controls.Add(this.cbCounterSub);
            this.panelCountersSub.Controls.Add(this.labelSubCounters);
            this.panelCountersSub.Controls.Add(this.labelSubCounter);
            this.panelCountersSub.Dock = DockStyle.Top;
            this.panelCountersSub.Location = new System.Drawing.Point(0, 150);
            this.panelCountersSub.Name = "panelCountersSub";
            this.panelCountersSub.Size = new System.Drawing.Size(415, 70);
            this.panelCountersSub.TabIndex = 151;
            this.panelCountersSub.Visible = false;

            // cbCounterSub
            this.cbCounterSub.FormattingEnabled = true;
            this.cbCounterSub.Location = new System.Drawing.Point(6, 22);
            this.cbCounterSub.Name = "cbCounterSub";
            this.cbCounterSub.Size = new System.Drawing.Size(175, 21);
            this.cbCounterSub.TabIndex = 147;
            this.cbCounterSub.SelectedIndexChanged += new EventHandler(this.CbCounterSub_SelectedIndexChanged);

            // labelSubCounters
            this.labelSubCounters.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelSubCounters.AutoSize = true;
            this.labelSubCounters.Location = new System.Drawing.Point(3, 54);
            this.labelSubCounters.Margin = new Padding(3);
            this.labelSubCounters.Name = "labelSubCounters";
            this.labelSubCounters.Size = new System.Drawing.Size(139, 13);
            this.labelSubCounters.TabIndex = 149;
            this.labelSubCounters.Text = "Select counters to substract";

            // labelSubCounter
            this.labelSubCounter.AutoSize = true;
            this.labelSubCounter.Location = new System.Drawing.Point(3, 3);
            this.labelSubCounter.Margin = new Padding(3);
            this.labelSubCounter.Name = "labelSubCounter";
            this.labelSubCounter.Size = new System.Drawing.Size(101, 13);
            this.labelSubCounter.TabIndex = 148;
            this.labelSubCounter.Text = "Select main counter";

            // panelSet
            this.panelSet.Controls.Add(this.nUD_SetValue);
            this.panelSet.Dock = DockStyle.Top;
            this.panelSet.Location = new System.Drawing.Point(0, 118);
            this.panelSet.Name = "panelSet";
            this.panelSet.Size = new System.Drawing.Size(415, 32);
            this.panelSet.TabIndex = 152;

            // CtrlCfgCounterOutputEvent
            this.Controls.Add(this.panelCountersSum);
            this.Controls.Add(this.panelCountersSub);
            this.Controls.Add(this.panelSet);
            this.Controls.Add(this.panelParameters);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Name = "CtrlCfgCounterOutputEvent";
            this.Size = new System.Drawing.Size(415, 381);
            ((ISupportInitialize)this.nUD_SetValue).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelParameters.ResumeLayout(false);
            this.panelCountersSum.ResumeLayout(false);
            this.panelCountersSub.ResumeLayout(false);
            this.panelCountersSub.PerformLayout();
            this.panelSet.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
