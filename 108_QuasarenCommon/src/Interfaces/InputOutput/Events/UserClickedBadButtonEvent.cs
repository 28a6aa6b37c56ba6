using System;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.Common
{
    /// <summary>
    /// Scenario input of the sleep check: The operator clicked the wrong button of the sleep check.
    /// The sleep check raises it with SetOnChangesState; a scenario reads it once.
    /// </summary>
    [Serializable]
    public class UserClickedBadButtonEvent : Input_BoolClass, IInput_UserClickedBadButton
    {
        protected override bool CheckCondition()
        {
            return false;
        }

        protected override bool externalConditionMode
        {
            get { return true; }
        }

        public override string NameElement
        {
            get { return StaticTexts.text_userClickedBadButton; }
        }
    }
}
