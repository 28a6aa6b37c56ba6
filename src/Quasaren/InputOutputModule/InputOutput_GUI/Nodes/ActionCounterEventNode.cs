/*
 * Shows a counter action as a checkable tree-grid row, with a fixed label in column 1 and the
 * check box in column 2. A node built from the engine object alone starts unchecked and keeps its
 * state only in the row. A node built from an InputsSignal starts from the signal's Enabled value
 * and writes each later toggle back to the signal while the signal references an element. Each
 * toggle also recomputes the parent row's check from its children.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class ActionCounterEventNode : TreeGridNodeActionCounter, INodeCheck, IGetQuasarenObject
    {
        protected IActionCounterNodeEngine device;
        protected TreeGridView owner;
        protected bool check = false;

        protected InputsSignal signal;

        /// <param name="_device">Wartość jest wymagana, gdyż lista nie byłaby znana.</param>
        public ActionCounterEventNode(IActionCounterNodeEngine _device, TreeGridView _owner) : base(_device, _owner, true)
        {
            device = _device;
            owner = _owner;

            Cells[1].Value = StaticTexts.text_counters;
            Cells[2].Value = check;
        }

        /// <param name="_signal">Obiekt moim zdaniem nie powinien się zmieniać.</param>
        public ActionCounterEventNode(InputsSignal _signal, TreeGridView _owner) : base(_signal.RefElement as IActionCounterNodeEngine, _owner, true)
        {
            device = _signal.RefElement as IActionCounterNodeEngine;
            owner = _owner;
            signal = _signal;
            check = _signal.Enabled;

            Cells[1].Value = StaticTexts.text_counters;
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

                // Propagation is skipped when the parent's Index is -1. Otherwise the parent ends
                // checked if this node or any sibling is checked. For example, unchecking this
                // node while sibling B is still checked finds B and keeps the parent ticked.
                // Unchecking the last checked child leaves allcheck false and clears the parent.
                if (Parent.Index != -1)
                {
                    var allcheck = check;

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

            // Assignments are ignored; the id always comes from the engine object.
            set 
            {}
        }

        public IQuasarenObject QuasarenObject
        {
            get
            {
                // Throws InvalidCastException if the engine object does not implement
                // IQuasarenObject; QuasarenId depends on this cast.
                return (IQuasarenObject)device;
            }
        }
    }
}
