/*
 * Tree-grid row for stream-supervisor events, built only from an InputsSignal: fixed label in cell
 * 1, check box in cell 2 starting from the signal's Enabled flag. Changes of Check are written
 * back to the signal and recomputed into the parent's check from all of its children. Its fields
 * are protected, so derived classes share the device, signal and check state directly.
 */
using System;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Interfaces;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class StreamSupervisorEventNode : TreeGridNodeStreamSupervisors, INodeCheck, IGetQuasarenObject
    {
        protected IStreamSupervisorsNodeEngine device;
        protected TreeGridView owner;

        protected bool check;

        protected InputsSignal signal;

        public StreamSupervisorEventNode(InputsSignal _signal, TreeGridView _owner) :
            base(_signal.RefElement as IStreamSupervisorsNodeEngine, _owner, true)
        {
            // A mismatched element type gives a null device, and QuasarenId then throws.
            device = _signal.RefElement as IStreamSupervisorsNodeEngine;
            owner = _owner;
            signal = _signal;
            // Setting the field bypasses the setter, so construction neither writes to the signal
            // nor reads Parent.
            check = _signal.Enabled;
            // name column
            Cells[1].Value = StaticTexts.text_streamSupervisors;
            // check box, checked or not
            Cells[2].Value = check;
        }

        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                // Rows whose signal has a null RefElement still show the change but do not store
                // it.
                if (signal != null && signal.RefElement != null)
                    signal.Enabled = value;
                Cells[2].Value = check;
                if (Parent.Index != -1)
                {
                    // isMax is true as soon as any child of Parent reports Check, otherwise this
                    // node's value.
                    bool isMax = check;
                    foreach (TreeGridNode obj in Parent.Nodes)
                    {
                        INodeCheck node = obj as INodeCheck;
                        if (node != null && node.Check)
                        {
                            isMax = node.Check;
                            break;
                        }
                    }

                    INodeCheck nodeParent = Parent as INodeCheck;
                    if (nodeParent != null)
                        nodeParent.Check = isMax;
                }
            }
        }
        
        public int QuasarenId { get { return QuasarenObject.QuasarenId; } set { } }
        public IQuasarenObject QuasarenObject
        {
            get { return (IQuasarenObject)device; }
        }

    }
}
