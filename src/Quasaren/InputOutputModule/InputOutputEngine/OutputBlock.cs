/*
 * Groups output actions into a named, numbered block that can be switched on or off, compared
 * field by field and cloned. OutputBlock keeps its actions in one list, reached through Add,
 * Remove and OutputActions, and OutputEngine holds a list of blocks whose Init passes through each
 * block to the Init of each action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable()]
    public class OutputBlock : IOutputBlock
    {
        #region variables

        private LogicalOperation logOperation;

        #region public


        #endregion

        #region private

        private string blockName = "Output block";
        private int blockId = 0;
        /// <summary>
        /// The only store of actions: OutputActions hands out this list itself, while
        /// OutputActionList hands out a copy.
        /// </summary>
        private List<OutputAction> outputActionList = new List<OutputAction>();
        /// <summary>
        /// Backs both IsOn and Enabled, so the two always agree.
        /// </summary>
        private bool enabled = false;

        #endregion

        #endregion

        #region ctors

        public OutputBlock()
            : this(-1)
        {

        }

        /// <summary>
        /// The id is appended directly after the name, so id 3 gives "Output block3" and the
        /// parameterless constructor gives "Output block-1".
        /// </summary>
        public OutputBlock(int _id)
        {
            blockId = _id;
            blockName += blockId.ToString();
        }

        #endregion

        #region properties

        /// <summary>
        /// Builds a new list on every read, so adding to or removing from the result leaves the
        /// block unchanged; use Add, Remove or OutputActions to change the actions.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<IOutputAction> OutputActionList
        {
            get
            {
                return outputActionList.Cast<IOutputAction>().ToList();
            }
        }

        public List<OutputAction> OutputActions => outputActionList;

        public LogicalOperation LogOperation
        {
            get { return logOperation; }
            set
            {
                logOperation = value;
            }
        }

        public int BlockId
        {
            get { return blockId; }
            set { blockId = value; }
        }

        public string BlockName
        {
            get { return blockName; }
            set { blockName = value; }
        }
        #endregion

        #region methods

        public void Init()
        {
            foreach (var action in outputActionList)
            {
                action.Init();
            }
        }


        public bool IsOn
        {
            get
            {
                return enabled;
            }

        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
        #endregion

        public override string ToString()
        {
            return blockName;
        }

        /// <summary>
        /// Two blocks are equal when their id, name, enabled flag, logical operation and action
        /// count match and their actions are equal pair by pair in list order. OutputAction does
        /// not override Equals, so the actions are compared by reference.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType()))
                return false;
            else
            {
                OutputBlock block = (OutputBlock)obj;

                if (block == null)
                    return false;
                else if (!(block.blockId == this.blockId))
                    return false;
                else if (block.blockName != this.blockName)
                    return false;
                else if (!(block.enabled == this.enabled))
                    return false;
                else if (!(block.logOperation == this.logOperation))
                    return false;
                else if (!(block.outputActionList.Count == this.outputActionList.Count))
                    return false;
                else
                {
                    for (int i = 0; i < this.outputActionList.Count; i++)
                        if (!block.outputActionList[i].Equals(this.outputActionList[i]))
                            return false;
                    return true;
                }
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The copy gets the same id and name and a clone of each action in the same order; enabled
        /// and logOperation are not copied, so the copy starts disabled with the default
        /// LogicalOperation.
        /// </summary>
        public OutputBlock Clone()
        {
            OutputBlock new_block = new OutputBlock(blockId);
            new_block.blockName = blockName;
            foreach (IOutputAction action in outputActionList)
            {
                OutputAction new_action = ((OutputAction)action).Clone();
                new_block.outputActionList.Add(new_action);
            }
            return new_block;
        }

        /// <summary>
        /// Returns true once the action is appended; the same action can be added more than once.
        /// </summary>
        public bool Add(IOutputAction action)
        {
            // An action that is not an OutputAction is not added, and the method reports failure.
            OutputAction outputAction = action as OutputAction;
            if (outputAction == null)
                return false;
            OutputActions.Add(outputAction);
            return true;
        }
        /// <summary>
        /// An action that is not an OutputAction becomes null, so Remove returns false for it, and
        /// only the first matching entry is removed.
        /// </summary>
        public bool Remove(IOutputAction action)
        {
            return OutputActions.Remove(action as OutputAction);
        }
    }

    /// <summary>
    /// Marked obsolete, so any use produces a compiler warning.
    /// </summary>
    [Serializable()]
    [Obsolete("Do usunięcia")]
    public class OutputEngine
    {
        public List<OutputBlock> BlockList
        {
            get { return blockList; }
            set { blockList = value; }
        }

        public int ActionId = 0;

        private List<OutputBlock> blockList = new List<OutputBlock>();

        public OutputEngine()
        {
        }

        /// <summary>
        /// Calls Init on every block in list order; each block then calls Init on its actions.
        /// </summary>
        public void Init()
        {
            foreach (OutputBlock block in blockList)
            {
                block.Init();
            }
        }
    }
}
