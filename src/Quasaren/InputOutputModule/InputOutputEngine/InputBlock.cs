/*
 * Models one scenario: a list of input signals, a block of output actions, and the names of the
 * schedule and timer that gate it. InputOutputRelation.ProcessInputs reads Enabled and
 * IsInSchedule, collects active inputs with GetTriggeredInputs and, when there are any or
 * IsEventCanRun is true, passes them to OutputTrigger, which starts each output action on its own
 * task. IsInSchedule and IsEventCanRun look up the selected names in the schedule and timer lists
 * of the engine held by Root. Init must run after loading so that every output action points back
 * to its owning block. AddDescription rebuilds the summary text after the signals change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.Base.Time;
using Quasaren.Vss;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Interfaces;
using Seldelor.Utilities.Serializers;
using System.Xml.Serialization;
using Quasaren.Vss.Enums;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.OutputManagement.AlvoLor;

using Quasaren.Common.Devices;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    using Root = global::Quasaren.Common.Root;
    [Serializable]
    public class InputBlock : IInputBlock, IDescription
    {
        private LogicalOperation logOperation = LogicalOperation.OR;
        private bool signalIsNegation;
        private bool enabled = true;
        /// <summary>
        /// The name starts as a localized text, and the constructor appends a numeric suffix.
        /// </summary>
        private string blockName = StaticTexts.text_inputBlockName;
        private List<InputsSignal> signalList = new List<InputsSignal>();
        private OutputBlock outputActions = new OutputBlock();
        private string description = "";
        private string selectedSchedule = "";
        private string selectedTimer = "";
        private bool isLostReferSignal = false;
        private int blockId = 0;

        /// <summary>
        /// The parameterless constructor gives the block id -1, so its name gets the suffix "_0".
        /// </summary>
        public InputBlock() : this(-1) { }
        public InputBlock(int _id)
        {
            blockId = _id;
            
            // The suffix is one more than the id: id 0 gives "<name>_1", and id 4 gives
            // "<name>_5".
            blockName = blockName + "_" + (blockId + 1).ToString();
            // These defaults are the same texts that the WithExtraField lists in
            // InputOutputRelation put at the top. Always makes IsInSchedule true without a lookup,
            // and never makes IsEventCanRun false, so a new block fires only on triggered inputs.
            SelectedSchedule = StaticTexts.text_Always;
            SelectedTimer = StaticTexts.text_never;
        }

        /// <summary>
        /// Builds a text of the form "{SignalA; SignalB; -&gt; Action1; }". Signals without a
        /// RefElement are skipped, and output actions are translated through EnumsTranslator.
        /// </summary>
        public void AddDescription()
        {
            if (InputActionList.Count == 0 && OutputActions?.OutputActionList.Count == 0)
            {
                description = "";
            }
            else
            {
                description = "{";
                foreach (InputsSignal alias in InputActionList)
                    if (alias.RefElement != null)
                        description = description + ((IIdentity)alias.RefElement).Name + "; ";
                // The text already begins with "{", so this check passes and the arrow is added
                // even when no signal contributed a name.
                if (!string.IsNullOrWhiteSpace(description)) description += "-> ";
                foreach (OutputAction outputAction in OutputActions?.OutputActionList)
                    description = description + EnumsTranslator.Translate_QUASARENEventOutput(outputAction.OutAction) + "; ";
                description += "}";
            }
        }

        public LogicalOperation LogOperation
        {
            get => logOperation;
            set => logOperation = value;
        }

        public bool SignalIsNegation
        {
            get => signalIsNegation;
            set => signalIsNegation = value;
        }

        public string BlockName
        {
            get => blockName;
            set => blockName = value;
        }

        public void Init()
        {
            if(InputActionList != null)
            {
                foreach (var item in InputActionList) item.Init();
            }

            // Each action is cast to OutputAction and gets this block as its OwnerScenario.
            OutputActions?.OutputActionList.ForEach(x => ((OutputAction)x).OwnerScenario = this);
        }

        [Obsolete]
        public bool IsOn
        {
            get
            {
                bool isActive = false;
                bool isBlocked = false;

                bool result;
                if (LogOperation == LogicalOperation.OR)
                    result = isActive && !isBlocked;
                else
                    result = isActive;
                return result;
            }
        }

        /// <summary>
        /// This concrete property is the one serialized. OutputActions below is an XmlIgnore
        /// interface view over the same field.
        /// </summary>
        public OutputBlock OutputBlock { get => outputActions; set => outputActions = value; }

        [XmlIgnore]
        public IOutputBlock OutputActions
        {
            get => outputActions;
            // The value is stored through "as", so an IOutputBlock that is not an OutputBlock is
            // stored as null.
            set => outputActions = value as OutputBlock;
        }

        public bool IsLostReferSignal { get => isLostReferSignal; }

        /// <summary>
        /// Starts the actions and does not wait for them. The method returns once every task is
        /// started, and exceptions thrown inside those tasks are not observed here.
        /// </summary>
        public void OutputTrigger(System.Collections.Generic.ICollection<IMaskInputBase> triggerInputs)
        {
            if (OutputActions?.OutputActionList.Count > 0)
            {
                foreach (OutputAction outputAction in OutputActions.OutputActionList)
                {
                    Task.Run(() => outputAction.Action(triggerInputs));
                }
            }
        }

        /// <summary>
        /// Concatenates the active inputs of all signals in list order. Duplicates are kept.
        /// </summary>
        public System.Collections.Generic.ICollection<IMaskInputBase> GetTriggeredInputs()
        {
            var inputs = new List<IMaskInputBase>();
            foreach (IInputsSignal iIInputsSignal in InputActionList)
            {
                inputs.AddRange(iIInputsSignal.GetActiveInputs());
            }
            return inputs;
        }

        public System.Collections.Generic.ICollection<IMaskInputBase> GetEnabledInputs()
        {
            var inputs = new List<IMaskInputBase>();
            foreach (IInputsSignal iIInputsSignal in InputActionList)
            {
                inputs.AddRange(iIInputsSignal.GetEnabledInputs());
            }
            return inputs;
        }

        public bool Enabled { get => enabled; set => enabled = value; }
        public string SelectedSchedule { get => selectedSchedule; set => selectedSchedule = value; }
        public string SelectedTimer { get => selectedTimer; set => selectedTimer = value; }

        public bool IsInSchedule
        {
            get
            {
                // Returns false when Root's engine is not an InputOutputEngine or when any part of
                // its schedule list is null.
                if(Root.InputOutputEngine is InputOutputEngine ioe)
                {
                    if (ioe.Ior != null && ioe.Ior.ScheduleList != null && ioe.Ior.ScheduleList.ScheduleList != null)
                    {
                        if (ioe.Ior.ScheduleList.ScheduleList.Count < 0)
                        {
                            return false;
                        }
                        // A null or Always selection counts as active without searching the
                        // schedules.
                        if (SelectedSchedule == StaticTexts.text_Always || SelectedSchedule == null)
                        {
                            return true;
                        }
                        else if (ioe.Ior.ScheduleList.ScheduleList.Count > 0 && SelectedSchedule != null)
                        {
                            // Schedules are matched by Name and evaluated at local time. Any
                            // schedule with that name that is active is enough.
                            foreach (var item in ioe.Ior.ScheduleList.ScheduleList)
                            {
                                if (item.Name == SelectedSchedule)
                                {
                                    if (item.GetScheduleState(DateTime.Now) == Common.Enums.DefaultStates.Active)
                                    { return true; }

                                }
                            }
                        }
                    }
                }
                return false;
            }
        }
        public bool IsEventCanRun
        {
            get
            {
                if(Root.InputOutputEngine is InputOutputEngine ioe)
                {
                    if (ioe.Ior != null && ioe.Ior.TimersList != null && ioe.Ior.TimersList.TimerList != null)
                    {
                        if (ioe.Ior.TimersList.TimerList.Count < 0)
                        {
                            return false;
                        }
                        // A null or never selection means the timer never lets the event run.
                        if (SelectedTimer == StaticTexts.text_never || SelectedTimer == null)
                        {
                            return false;
                        }
                        else if (ioe.Ior.TimersList.TimerList.Count > 0 && SelectedTimer != null)
                        {
                            // Timers are matched by TimerName, and the first matching timer that
                            // reports IsInsideTimer gives true.
                            foreach (var item in ioe.Ior.TimersList.TimerList)
                            {
                                if (item.TimerName == SelectedTimer)
                                {
                                    if (item.IsInsideTimer()) return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }
        }

        public int BlockId { get => blockId; set => blockId = value; }

        public override string ToString()
        {
            return blockName;
        }
        public string Desciption
        {
            get => description;
            set => description = value;
        }

        public List<InputsSignal> InputActionList => signalList;
        [XmlIgnore]
        List<IInputsSignal> IInputBlock.InputActionList => InputActionList.Cast<IInputsSignal>().ToList();

        /// <summary>
        /// Signals are matched by QUASARENId, so the same signal is never added twice. The
        /// inputBlock argument is not used.
        /// </summary>
        public void AddSignalIfNotExist(InputBlock inputBlock, InputsSignal signal)
        {
            if (!InputActionList.Exists(IInputsSignal => IInputsSignal.QUASARENId == signal.QUASARENId))
                InputActionList.Add(signal);
        }

        /// <summary>
        /// Ids that are not present are ignored. Each id removes only its first match, and the
        /// description is rebuilt once at the end.
        /// </summary>
        public void RemoveInputSignals(List<int> quasarenIdToRemove)
        {
            for (int index = 0; index < quasarenIdToRemove.Count; ++index)
                this.RemoveInputSignal(quasarenIdToRemove[index]);
            this.AddDescription();
        }

        private void RemoveInputSignal(int quasarenIdToRemove)
        {
            if (InputActionList.Exists(IInputsSignal => IInputsSignal.QUASARENId == quasarenIdToRemove))
                InputActionList.RemoveAt(InputActionList.FindIndex(IInputsSignal => IInputsSignal.QUASARENId == quasarenIdToRemove));
        }
    }
}
