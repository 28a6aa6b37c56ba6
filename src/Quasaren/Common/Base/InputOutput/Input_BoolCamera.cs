/*
 * Turns a camera-bound boolean condition into one-shot change events. In polling mode, each read
 * of IsOn calls CheckCondition and stores the level in an InputState. In external mode,
 * SetOnChangesState marks a change directly. Either way, a raised flag is timestamped, and the
 * next IsOn read returns Changes and clears it.
 */
using System;


namespace Quasaren.Common.Base.InputOutput;

using global::Quasaren.Common.Enums.InputOutput;
using global::Quasaren.Common.Interfaces.InputOutput;
using global::Quasaren.Devices;


/// <summary>
/// Base for a camera-bound on/off input: it either polls CheckCondition or waits for
/// SetOnChangesState, and IsOn reports Changes once per event, otherwise Off (its mask fires on
/// any state but Off).
/// </summary>
[Serializable]
public abstract class Input_BoolCamera : IInputBoolElement
{
    protected abstract bool externalConditionMode { get; }

    protected abstract bool CheckCondition();

    /// <summary>
    /// к какой камере относится
    /// </summary>
    protected CameraChannel camera;

    public abstract string NameElement { get; }

    [NonSerialized]
    protected InputState condition = new InputState();




    public Input_BoolCamera(CameraChannel _camera)
    {
        camera = _camera;
    }



    /// <summary>
    /// Rebuilds the state on demand because the field is NonSerialized and comes back null after
    /// deserialization.
    /// </summary>
    protected InputState Condition
    {
        get
        {
            if (condition == null)
                condition = new InputState();

            return condition;
        }
        set
        {
            condition = value;
        }
    }

    //установить сигнал (независимый триггер)     
    public void SetOnChangesState()
    {
        // In polling mode this call is ignored, since CheckCondition inside IsOn drives the flag.
        if (externalConditionMode) Condition.ChangesStateFlag = true;
    }

    public InputOutputState IsOn
    {
        get
        {
            // Reading IsOn is what polls. For example, CheckCondition returning false, true, true
            // yields Off, Changes, Off.
            if (!externalConditionMode) Condition.ConditionState = CheckCondition();

            if (Condition.ChangesStateFlag)
            {
                //если было изменение, то сообщить 1 раз о произошедших изменениях
                Condition.ChangesStateFlag = false;
                return InputOutputState.Changes;
            }
            else
            {
                return InputOutputState.Off;
            }
        }
    }

    public DateTime LastOnStamp => Condition.Stamp;


   
    public virtual string DescriptionElement { get; }= null;
    

    protected class InputState
    {
        private bool? lastConditionState = false;
        public bool ConditionState
        {
            get
            {
                return lastConditionState ?? false;
            }
            set
            {
                // Only a false-to-true transition raises the flag. Falling back to false just
                // records the level.
                if (lastConditionState != value)
                {

                    lastConditionState = value;
                    if (lastConditionState.Value)
                        ChangesStateFlag = true;
                }
            }
        }

        private bool changesStateFlag = false;
        public bool ChangesStateFlag
        {
            get
            {
                return changesStateFlag;
            }
            set
            {
                // Clearing the flag leaves the stamp untouched, so LastOnStamp keeps the time of
                // the last rise or external signal.
                if (value == true)
                    stamp = DateTime.Now;

                changesStateFlag = value;
            }
        }


        private DateTime stamp;
        public DateTime Stamp
        {
            get
            {
                return stamp;
            }

        }

    }
}
