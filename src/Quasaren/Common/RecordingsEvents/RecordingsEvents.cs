using System;
using System.Collections.Generic;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;
using Seldelor.Utilities.Serializers;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Common.RecordingsEvents
{
    /// <summary>
    /// Holds the source of the recordings events (Root.RecordingsEventsEngine). It is read from
    /// its file on first use and saved when new, so its QuasarenId, which the scenarios keep,
    /// stays the same between runs.
    /// </summary>
    public class RecordingsEventsEngine
    {
        private const string fileconfig = "RecordingsEvents";

        private RecordingsEvents recordingsEvents;

        public RecordingsEvents RecordingsEvents
        {
            get
            {
                if (recordingsEvents == null)
                {
                    recordingsEvents = Storage.Load<RecordingsEvents>(fileconfig);
                    if (recordingsEvents == null)
                    {
                        recordingsEvents = new RecordingsEvents();
                        Storage.Save(fileconfig, recordingsEvents, SerializationMethod.Xml);
                    }
                }
                return recordingsEvents;
            }
        }
    }

    /// <summary>
    /// The recordings events source of the input/output tree: the recordings-gap alert (Id 0) and
    /// the recordings-length alert (Id 1). The checks themselves are made by the scenario's mask
    /// elements, which keep each alert's configuration.
    /// </summary>
    [Serializable]
    public class RecordingsEvents : QuasarenObject, IRecordingsEvents, IInputElementList
    {
        private readonly RecordingsGapAlert gapAlert = new RecordingsGapAlert();
        private readonly RecordingsLengthAlert lengthAlert = new RecordingsLengthAlert();

        public object IsMyId(int id)
        {
            if (QuasarenId == id)
                return this;
            return null;
        }

        public override string Name
        {
            get { return StaticTexts.text_recorderEvents; }
        }

        public string NameElement => StaticTexts.text_recorderEvents;

        public string DescriptionElement => null;

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            Dictionary<int, IInputBaseElement> inputs = new Dictionary<int, IInputBaseElement>();
            inputs.Add(gapAlert.Id, gapAlert);
            inputs.Add(lengthAlert.Id, lengthAlert);
            return inputs;
        }

        public override string OpenInit(ICmd cmd)
        {
            return "";
        }

        public override string CloseInit(ICmd cmd)
        {
            return "";
        }
    }

    /// <summary>
    /// Input raised when recordings of the selected streams have a gap.
    /// </summary>
    [Serializable]
    public class RecordingsGapAlert : Input_BoolClass, IInput_RecordingsGapAlert
    {
        public int Id => 0;

        public RecordingsGapAlertConfiguration Configuration { get; set; } = new RecordingsGapAlertConfiguration();

        protected override bool externalConditionMode => true;

        protected override bool CheckCondition() => false;

        public override string NameElement => StaticTexts.text_RecordingsGapAlert;
    }

    /// <summary>
    /// Input raised when recordings of the selected streams are shorter than set.
    /// </summary>
    [Serializable]
    public class RecordingsLengthAlert : Input_BoolClass, IInput_RecordingsLengthAlert
    {
        public int Id => 1;

        public RecordingsLengthAlertConfiguration Configuration { get; set; } = new RecordingsLengthAlertConfiguration();

        protected override bool externalConditionMode => true;

        protected override bool CheckCondition() => false;

        public override string NameElement => StaticTexts.text_IncorrectRecordingsLenghtDetected;
    }
}
