/*
 * Tree-grid row for a single output action: cell 1 shows the given name followed by the action's
 * Desciption, and cell 2 mirrors the check state only when the row was built as a check-box row.
 * As INodeCheck it stores a check flag but reports no Quasaren id.
 */
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOOutputActionNode : TreeGridNode, INodeCheck
    {
        private string name;
        private IOutputAction outputAction;
        public string Name { get { return name; } set { name = value; } }
        public IOutputAction OutputAction { get { return outputAction; } set { outputAction = value; } }

        public IOOutputActionNode(IOutputAction _outputAction, string _name,TreeGridView _owner, bool _isCheckBox)
            : base(_owner)
        {
            outputAction = _outputAction;
            name = _name;
            // Cell 1 is set only here, so later writes to Name or OutputAction leave the text
            // unchanged; name "A" with Desciption "B" shows "A B".
            Cells[1].Value = name + " " + outputAction.Desciption;
            isCheckBox = _isCheckBox;
            if (isCheckBox)
                Cells[2].Value = check;

        }

        private bool check;
        private bool isCheckBox;
        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                if (isCheckBox)
                    Cells[2].Value = check;
            }
        }
        /// <summary>
        /// Output actions carry no Quasaren object, so the id is always -1 and writes are ignored.
        /// </summary>
        public int QuasarenId { get { return -1; } set { } }
    }
}
