/*
 * Shows an input block as a tree-grid row with its name, its description, and two combo boxes for
 * choosing a schedule and a timer. Both combo boxes are filled from the running input-output
 * engine's lists. Each is preselected by matching the block's saved name, falling back to the
 * first entry. The check state is read from the block once and is not written back by this node.
 */
using Quasaren.Common.Base.Schedule;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOInputBlockNode : TreeGridNode, INodeCheck
    {
        private string name;
        private TreeGridView owner;
        private InputBlock inputBlock;
        private bool check;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public InputBlock InputBlock
        {
            get { return inputBlock; }
        }

        public IOInputBlockNode(InputBlock _inputBlock, TreeGridView _owner)
            : base(_owner)
        {
            inputBlock = _inputBlock;
            name = inputBlock.BlockName;
            owner = _owner;
            Cells[1].Value = name;

            if (Cells.Count > 2)
                Cells[2].Value = inputBlock.Desciption;
            
            // The engine root must be the concrete InputOutputEngine, otherwise def is null and
            // the next lines throw. Cells 3 and 4 must likewise be DataGridViewComboBoxCell.
            var def = Quasaren.Common.Root.InputOutputEngine as Quasaren.InputOutputModule.InputOutputEngine.InputOutputEngine;

            bool setclearschedule = false;
            (Cells[3] as DataGridViewComboBoxCell).DataSource = def.Ior.ScheduleListWithExtraFieldForEvents.ScheduleList;
            // Each non-matching entry resets the value to item 0, and a match selects itself and
            // stops the loop. The result is therefore the match, or else the first entry. For
            // schedules A, B, C with SelectedSchedule C, the value goes A, A, then C. With no
            // match it ends on A, and with an empty list no value is set.
            foreach (Schedule item in def.Ior.ScheduleListWithExtraFieldForEvents.ScheduleList)
            {
                if(item.Name == InputBlock.SelectedSchedule)
                {
                    (Cells[3] as DataGridViewComboBoxCell).Value = item;
                    setclearschedule = true;

                    break;
                }
                (Cells[3] as DataGridViewComboBoxCell).Value = def.Ior.ScheduleListWithExtraFieldForEvents.ScheduleList[0];
            }
            (Cells[4] as DataGridViewComboBoxCell).DataSource = def.Ior.TimersListWithExtraFieldForEvents.TimerList;
            // Timers are chosen the same way, by comparing TimerName with SelectedTimer.
            foreach (Common.Base.ScenarioTimer item in def.Ior.TimersListWithExtraFieldForEvents.TimerList)
            {
                if(item.TimerName == InputBlock.SelectedTimer)
                {
                    (Cells[4] as DataGridViewComboBoxCell).Value = item;
                    // Leaving the loop on a matching timer keeps that timer selected.
                    break;
                }
                (Cells[4] as DataGridViewComboBoxCell).Value = def.Ior.TimersListWithExtraFieldForEvents.TimerList[0];
            }

            // Enabled is read into check before the early return on a matched schedule.
            check = _inputBlock.Enabled;

            if (setclearschedule)
                return;
        }

        #region INodeCheck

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
        public int QuasarenId
        {
            get { return -1; }
            set { }
        }
        #endregion INodeCheck
    }
}
