/*
 * Represents the record data export action as a checkable tree-grid row, labelled in column 1 with
 * its check box in column 2. Built from an IRecorderInfo, it starts unchecked. Built from an
 * InputsSignal, it takes the signal's Enabled value, keeps the signal, and mirrors each toggle
 * into it whenever the signal has a referenced element. Toggling also updates the parent row so
 * that it stays checked while at least one child is.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class ActionRecordStatusInfoNode : TreeGridNodeRecordStatusInfo, INodeCheck, IGetQuasarenObject
    {
        protected IRecorderInfo device;
        protected TreeGridView owner;
        protected bool check = false;

        protected InputsSignal signal;

        /// <param name="_device">Wartość jest wymagana, gdyż lista nie byłaby znana.</param>
        public ActionRecordStatusInfoNode(IRecorderInfo _device, TreeGridView _owner) : base(_device, _owner, true)
        {
            device = _device;
            owner = _owner;

            Cells[1].Value = StaticTexts.text_RecordDataExport;
            Cells[2].Value = check;
        }

        /// <param name="_signal">Obiekt moim zdaniem nie powinien się zmieniać.</param>
        public ActionRecordStatusInfoNode(InputsSignal _signal, TreeGridView _owner) : base(_signal.RefElement as IRecorderInfo, _owner, true)
        {
            // The base constructor receives the same as-cast. A signal whose element is not an
            // IRecorderInfo therefore leaves device null, and reading QuasarenId then throws.
            device = _signal.RefElement as IRecorderInfo;
            owner = _owner;
            signal = _signal;
            check = _signal.Enabled;

            Cells[1].Value = StaticTexts.text_RecordDataExport;
            Cells[2].Value = check;
        }

        public bool Check
        {
            get { return check; }
            set
            {
                check = value;

                if (signal != null && signal.RefElement != null)
                {
                    signal.Enabled = value;
                }

                Cells[2].Value = check;

                if (Parent.Index != -1)
                {
                    var allcheck = check;

                    // The scan stops at the first checked child. Because allcheck already starts
                    // from this node's new value, the parent is cleared only when no child remains
                    // checked.
                    foreach (TreeGridNode n in Parent.Nodes)
                    {
                        var COntrolParent = n as INodeCheck;
                        if (COntrolParent != null && COntrolParent.Check)
                        {
                            allcheck = COntrolParent.Check;
                            break;
                        }
                    }

                    var COntrolH = Parent as INodeCheck;
                    if (COntrolH != null)
                    {
                        COntrolH.Check = allcheck;
                    }
                }

            }
        }

        public int QuasarenId
        {
            get
            {
                return QuasarenObject.QuasarenId;
            }

            // Writes are discarded; the id is read from the recorder info.
            set
            { }
        }

        public IQuasarenObject QuasarenObject
        {
            get
            {
                // Throws if the recorder info does not implement IQuasarenObject.
                return (IQuasarenObject)device;
            }
        }
    }
}
