/*
 * Shows one input element as a checkable tree-grid row, with the element name in column 1 and the
 * check box in column 2. The check state lives in a mask wrapping the element. It is read from the
 * mask's Enabled flag when the row is built and written back on every toggle, after which the
 * parent row is rechecked from all its children.
 */
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Elements;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOInputElementNode : TreeGridNode, INodeCheck
    {
        private string name;
        private bool check;
        private TreeGridView owner;
        private IMaskInputElement baseRef;
        private int quasarenId;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public IMaskInputBase BaseRef
        {
            get { return baseRef; }
        }

        public IOInputElementNode(IInputElement _inputElement, TreeGridView _owner)
            : base(_owner)
        {
            // A fresh mask is created around the element. Its RefElement must be an
            // IInputOutputBaseElement, or reading NameElement throws.
            baseRef = new MaskElementInputElement(_inputElement);
            name = (baseRef.RefElement as IInputOutputBaseElement).NameElement;
            owner = _owner;
            check = baseRef.Enabled;
            Cells[1].Value = name;
            Cells[2].Value = check;
        }

        public IOInputElementNode(MaskElementInputElement _baseRef, TreeGridView _owner)
            : base(_owner)
        {
            baseRef = _baseRef;

            // With no referenced element the name stays null and the name cell is left empty.
            if (baseRef.RefElement != null)
                name = (baseRef.RefElement as IInputOutputBaseElement).NameElement;

            owner = _owner;
            check = baseRef.Enabled;
            Cells[1].Value = name;
            Cells[2].Value = check;
        }

        #region INodeCheck

        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                Cells[2].Value = check;

                if (baseRef != null)
                    baseRef.Enabled = check;

                // Here allcheck starts false and the loop visits every child without stopping. The
                // parent is therefore checked exactly when at least one child reports Check true,
                // and cleared when none does.
                if (Parent.Index != -1)
                {
                    var allcheck = false;

                    foreach (TreeGridNode n in Parent.Nodes)
                    {
                        var COntrolParent = n as INodeCheck;
                        if (COntrolParent != null && COntrolParent.Check)
                        {
                            allcheck = COntrolParent.Check;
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
            get { return quasarenId; }
            set{ quasarenId = value; }
        }
        #endregion INodeCheck
    }
}
