using System;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.Common
{
    /// <summary>
    /// Input raised when the operator does not answer the sleep check. The sleeper raises it
    /// through SetOnChangesState; the root keeps one instance (UserIsSleepingEvt).
    /// </summary>
    [Serializable]
    public sealed class UserIsSleepingEvent : Input_BoolClass, IInput_UserIsSleeping
    {
        protected override bool externalConditionMode => true;

        protected override bool CheckCondition() => false;

        public override string NameElement => StaticTexts.text_userIsSleeping;
    }

    /// <summary>
    /// Input raised when the operator answers the sleep check.
    /// </summary>
    [Serializable]
    public sealed class UserIsNotSleepingEvent : Input_BoolClass, IInput_UserIsNotSleeping
    {
        protected override bool externalConditionMode => true;

        protected override bool CheckCondition() => false;

        public override string NameElement => StaticTexts.text_userIsNotSleeping;
    }

    /// <summary>
    /// Input raised when the operator clicks the wrong button of the sleep check.
    /// </summary>
    [Serializable]
    public sealed class UserClickedBadButtonEvent : Input_BoolClass, IInput_UserClickedBadButton
    {
        protected override bool externalConditionMode => true;

        protected override bool CheckCondition() => false;

        public override string NameElement => StaticTexts.text_userClickedBadButton;
    }
}
