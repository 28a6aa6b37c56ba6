/*
 * Holds the ordered list of scenario blocks and creates, clones and removes them. A new id is the
 * BlockId of the last block in the list plus one: ids 0, 1, 2 give 3, and after id 2 is removed
 * the next block gets 2 again. Init forwards to each block's Init.
 */
using Quasaren.InputOutputModule.InputOutputEngine;
using System;
using System.Collections.Generic;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable]
    public class InputEngine
    {
        public List<InputBlock> ScenarioList { get => blockList; set => blockList = value; }
        private List<InputBlock> blockList = new List<InputBlock>();

        public InputEngine() { }

        public void Init()
        {
            foreach (InputBlock block in ScenarioList)
            {
                block.Init();
            }
        }

        public InputBlock CreateScenario()
        {
            var ScenarioId = 0;
            if (ScenarioList.Count > 0)
                ScenarioId = ScenarioList[ScenarioList.Count - 1].BlockId + 1;

                    
            InputBlock inputBlock = new InputBlock(ScenarioId);


            // The output block gets the same id and replaces the default one that InputBlock
            // creates in its field initializer.
            OutputBlock outputBlock = new OutputBlock(ScenarioId);
            inputBlock.OutputActions = outputBlock;

            ScenarioList.Add(inputBlock);
            return inputBlock;
        }

        public void RemoveScenario(int id)
        {
            // FindIndex returns -1 when no block has the id, and RemoveAt(-1) then throws
            // ArgumentOutOfRangeException.
            ScenarioList.RemoveAt(ScenarioList.FindIndex(IInputBlock => IInputBlock.BlockId == id));
        }

        public InputBlock AddCloneOfInputBlock(InputBlock inputBlockToClone)
        {
            var ScenarioId = 0;
            if (ScenarioList.Count > 0)
                ScenarioId = ScenarioList[ScenarioList.Count - 1].BlockId + 1;


            // The clone gets a new id and name and the default schedule and timer. It does not
            // copy those from the source.
            InputBlock inputBlock = new InputBlock(ScenarioId);
            //new input signal
            foreach (var iInputsSignal in inputBlockToClone.InputActionList)
            {
                // Each new signal is built from the source signal's RefElement, with the same keys
                // enabled.
                var inputSignal = new InputsSignal(iInputsSignal.RefElement);
                inputSignal.EnableKeyListElements(iInputsSignal.KeyList);
                inputBlock.InputActionList.Add(inputSignal);
            }


            //add output action
            inputBlock.OutputActions = (inputBlockToClone.OutputActions as OutputBlock)?.Clone();
            //add description
            inputBlock.Desciption = inputBlockToClone.Desciption;
            ScenarioList.Add(inputBlock);
            return inputBlock;
        }
    }
}
