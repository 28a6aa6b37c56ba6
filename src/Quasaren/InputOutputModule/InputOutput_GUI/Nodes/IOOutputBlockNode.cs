/*
 * Tree-grid row for one OutputBlock, labelled in cell 1 with the block's name and showing its
 * check state in cell 2. Its Check setter only stores the flag and refreshes the cell; it updates
 * no signal and does not pass the value to a parent, so upward propagation arriving from a child
 * ends here.
 */
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOOutputBlockNode : TreeGridNode, INodeCheck
    {
        private OutputBlock outputBlock;
        private string name;

        public OutputBlock OutputBlock { get { return outputBlock; } set { outputBlock = value; } }
        public string Name { get { return name; } set { name = value; } }

        public IOOutputBlockNode(OutputBlock _outputBlock, TreeGridView _owner)
            : base(_owner)
        {
            outputBlock = _outputBlock;
            // Copied once; renaming the block later changes neither Name nor cell 1.
            name = outputBlock.BlockName;          
            Cells[1].Value = name;

        }

        private bool check;
        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                Cells[2].Value = check;
            }
        }
        public TreeGridNode ParentNode
        {
            get { return Parent; }
        }
        /// <summary>
        /// Blocks have no Quasaren object, so the id is always -1 and writes are ignored.
        /// </summary>
        public int QuasarenId { get { return -1; } set { } }
    }
}
