/*
 * Presents recorded-data export as an input element with fixed values. The name and description
 * all come from one static text, the open and close hooks return fixed strings without using the
 * command, and the input collection is always empty. The constructor fills the get-only recording
 * window once, from now until three hours later, with IsOpen false and UsagePercent 20. IsMyId
 * returns this object when the id matches QuasarenId and null otherwise.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Static;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable]
    public class ActionRecordInfo : QuasarenObject, IRecorderInfo, IInputElementList, IInputBaseElement, IInputOutputBaseElement
    {
        public object IsMyId(int id)
        {
            if (QuasarenId == id)
                return this;
            else
                return null;
        }
        public ActionRecordInfo()
        {
            IsOpen = false;
            RecordFrom = new DateTime(DateTime.Now.Ticks);
            DateTime now = DateTime.Now;
            now = now.AddHours(3.0);
            RecordTo = new DateTime(now.Ticks);
            UsagePercent = 20.0;
        }

        public bool IsOpen { get; }

        public DateTime RecordFrom { get; }

        public DateTime RecordTo { get; }

        public double UsagePercent { get; }

        public override string CloseInit(ICmd cmd)
        {
            return "close init";
        }

        public override string OpenInit(ICmd cmd)
        {
            return "open init";
        }

        public override string Name
        {
            get { return StaticTexts.text_RecordDataExport; }
        }

        /// <summary>
        /// The getter always reports true. The setter still forwards to the base, whose value this
        /// getter never reads.
        /// </summary>
        public override bool Visible
        {
            get => true;
            set
            {
                base.Visible = value;
            }
        }
        public string NameElement
        {
            get => StaticTexts.text_RecordDataExport;
            set
            {
            }
        }

        public string DescriptionElement
        {
            get => StaticTexts.text_RecordDataExport;
            set
            {
            }
        }

        public override string ToString()
        {
            return " ";
        }

        /// <summary>
        /// Each call returns a new empty dictionary, so callers can add to it without affecting
        /// later calls.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            System.Collections.Generic.Dictionary<int, IInputBaseElement> inputBaseElements = new System.Collections.Generic.Dictionary<int, IInputBaseElement>();
            return inputBaseElements;
        }
    }
}
