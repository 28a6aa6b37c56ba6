/*
 * Builds and evaluates trigger conditions over the inputs of one referenced object. A non-null
 * reference causes AddElements to walk the object's input collection and build a tree of mask
 * entries. Init resolves a persisted id back to a live object, which rebuilds that tree, rebinds
 * each entry to a live input through type-by-type searches (SetRefElements2 and FindRefElement2),
 * and then applies any configuration held in TriggerInputs. GetActiveInputs, GetEnabledInputs and
 * LastOnStamp all read the same keyList, flattening or scanning it on each call. Clone and CopyTo
 * share the mask tree, handing the same entry objects to another signal, and EnableKeyListElements
 * copies Enabled flags into it. Init reads the device tree and engines through Root, so they must
 * exist when it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.Common.Interfaces.InputOutput.Recorder;
using Quasaren.Devices;
using Quasaren.InputOutputModule.InputOutputEngine.Elements;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Quasaren.Vss.Interfaces;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Trigger condition over the inputs of one referenced object (a device, a service or the
    /// system root). It keeps a tree of mask entries in keyList, each wrapping one live input or a
    /// nested list of inputs. It binds those entries to live elements, reports whether the enabled
    /// ones are active, and reports the last activation time. GetActiveInputs keeps the entries
    /// whose IsOn() returns ON (the masks report a firing input as On/Enabled/I/_active); the
    /// unused CheckInput still stops at the first enabled entry that returns OFF.
    /// </summary>
    [System.Serializable]
    public class InputsSignal:Interfaces.IInputsSignal
    {
        /// <summary>
        /// Keys are always 0..Count-1 in insertion order, because entries are only ever added with
        /// keyList.Count as the key. Clone, CopyTo and Equals index the dictionary by position, so
        /// they depend on this. Nested lists keep their own dictionaries, built the same way. It
        /// stays null until RefElement is first set to a non-null value.
        /// </summary>
        private Dictionary<int, IMaskInputBase> keyList;
        /// <summary>
        /// Persisted identifier of the referenced object. Init resolves it back to a live object.
        /// Only values above 1000 lead to a key list being built.
        /// </summary>
        private int refElementId;
        /// <summary>
        /// Entries handed in through TriggerInputs before Init runs. Init copies their
        /// configuration onto matching keyList entries and then clears this field. While it is
        /// null, the getter returns the enabled entries of keyList instead.
        /// </summary>
        private MaskElementInputBase[] _triggerInputs;


        /// <summary>
        /// Passes null, which the RefElement setter ignores. The instance therefore starts with no
        /// reference, a zero id and a null keyList until RefElement is assigned or Init resolves
        /// the id.
        /// </summary>
        public InputsSignal()
            :this(null)
        {
        }

        /// <summary>
        /// Defaults to OR. Clone and CopyTo copy it and Equals compares it, but no evaluation
        /// method in this class reads it.
        /// </summary>
        private LogicalOperation logOperation = LogicalOperation.OR;
        /// <summary>
        /// Defaults to false. Like logOperation, it is carried by Clone and CopyTo and compared by
        /// Equals, and is not applied by any evaluation method in this class.
        /// </summary>
        private bool signalIsNegation = false;
        /// <summary>
        /// Live links are not serialized. After deserialization, Init and RestoreRefElement rebuild
        /// them from RefElementId.
        /// </summary>
        [System.NonSerialized()]
        private IInputBaseElement inputBaseElement =null;
        /// <summary>
        /// The live object whose inputs the mask tree mirrors. It is assigned only through the
        /// RefElement setter and directly by CopyTo. CreateKeyList, SetRefElements2, InitKeyList,
        /// IsRefElementExist and ToString all read it.
        /// </summary>
        [System.NonSerialized()]
        private IQuasarenObject refElement=null;
        /// <summary>
        /// Defaults to false, so a new signal is disabled until a caller sets Enabled. Only Clone,
        /// CopyTo and Equals touch it inside this class.
        /// </summary>
        private bool enabled = false;


        /// <summary>
        /// Setting RefElement also records its id and rebuilds keyList from scratch, so any earlier
        /// mask entries and their Enabled flags are dropped.
        /// </summary>
        public InputsSignal(IQuasarenObject RefElement)
        {
            // The field initializers above have already run, so the setter sees default flags. It
            // changes only refElement, refElementId and keyList, never logOperation,
            // signalIsNegation or enabled.
            this.RefElement = RefElement;
        }

        /// <summary>
        /// Assigning this changes only the stored number. Unlike the RefElement setter, it neither
        /// resolves an object nor rebuilds keyList, so a new id takes effect only at the next
        /// RestoreRefElement or Init.
        /// </summary>
        public int RefElementId
        {
            get { return refElementId; }
            set 
            {
                refElementId = value;
            }
        }

        public LogicalOperation LogOperation
        {
            get { return logOperation; }
            set { logOperation = value; }
        }

        public bool SignalIsNegation
        {
            get { return signalIsNegation; }
            set { signalIsNegation = value; }
        }

        /// <summary>
        /// Not written to XML; only RefElementId is persisted.
        /// </summary>
        [XmlIgnore]
        public IQuasarenObject RefElement
        {
            // Returns null until the first non-null assignment, or until CopyTo writes the field
            // directly.
            get { return refElement; }
            // A null assignment is ignored, so the previous reference, id and keyList stay in
            // place. Every non-null assignment, even of the same object, replaces keyList with a
            // new list.
            set 
            {
                if (value != null)
                {
                    this.refElement = value;
                    // The id is read from the new object at once, so RefElementId and refElement
                    // agree after every non-null assignment through this setter.
                    RefElementId = refElement.QuasarenId;

                    // This must come after the id is stored, because CreateKeyList checks
                    // RefElementId against 1000 before walking the object. For example, an object
                    // with QuasarenId 500 gets an empty keyList even if it is an input list.
                    CreateKeyList();
                }
            }
        }

        /// <summary>
        /// Looks the id up among devices only. A zero or negative id does nothing. If either the
        /// root or its device collection is null, the lookup yields null, which the setter then
        /// ignores.
        /// </summary>
        public void RestoreRefElement()
        {
            // A positive id of 1000 or lower is still looked up here, even though CreateKeyList
            // then builds an empty list for it.
            if (RefElementId > 0)
            {
                // GetById searches devices only. When it returns null for an id owned by an engine
                // or the root, the setter ignores the null and Init's own lookup takes over
                // afterwards.
                RefElement = Root.BaseQuasarenRoot?.Devices?.GetById(RefElementId);
            }
        }
        /// <summary>
        /// Recursively mirrors the input tree of one element into mask entries. Leaf inputs become
        /// typed mask entries; nested input lists become MaskElementInputElementList entries, whose
        /// own KeyList is filled by the recursive call. Any exception stops the walk and is
        /// swallowed, so keyList keeps whatever was added before the failure.
        /// </summary>
        private void AddElements(Dictionary<int,IMaskInputBase> keyList, IInputElementList element)
        {
            // Each recursive call has its own try. A failure inside a nested list therefore stops
            // only that list's walk, and the caller goes on with the next sibling at its own
            // level.
            try
            {
                // Entries are read in the collection's enumeration order, and that order fixes the
                // keys given here. The first input gets key 0, the second gets key 1, and so on.
                foreach (KeyValuePair<int, IInputBaseElement> val in element.GetInputsCollection())
                {
                    // Leaf handling is tried first. An object that is both a leaf input and an
                    // input list is wrapped as a leaf, and its children are not walked.
                    IInputElement inputElement = val.Value as IInputElement;
                    if (inputElement != null)
                    {
                        MaskElementInputElement maskInputElement = null;
                        // The type checks run in a fixed order and the first match wins. A type
                        // that implements several of these interfaces gets the wrapper of the
                        // first one listed. Boolean inputs that match none of them fall back to
                        // MaskElementInputOnOff.
                        if (inputElement is IInputBoolElement)
                        {
                            if (inputElement is IInput_DigitalInput)
                                maskInputElement = new MaskElementInputDigitalInput((IInput_DigitalInput)inputElement);
                            else if (inputElement is IInput_MotionDetection)
                            {
                                // FindRefElement2 matches motion-detection wrappers by type alone
                                // and stops at the first one. After Init, this entry can therefore
                                // be rebound to a different motion-detection input than the one
                                // wrapped here.
                                maskInputElement = new MaskElementInputMotionDetection((IInput_MotionDetection)inputElement);
                            }
                            else if (inputElement is IInput_ThermalActionElement)
                            {
                                // On rebinding, FindRefElement2 matches this wrapper by Id and
                                // stops at the first hit.
                                maskInputElement = new MaskElement_Input_ThermalActionElement((IInput_ThermalActionElement)inputElement);
                            }
                            else if (inputElement is IInput_ThermalAreaActionElement)
                            {
                                // On rebinding, the wrapper's ThermalAnalyticIndex and AreaIndex
                                // decide which live input it is attached to. Both must equal the
                                // input's values.
                                maskInputElement = new MaskElement_Input_ThermalAreaActionElement((IInput_ThermalAreaActionElement)inputElement);
                            }
                            else if (inputElement is IInput_ComunicateDetection)
                            {
                                // On rebinding, this wrapper is matched by type alone and takes
                                // the first such input found.
                                maskInputElement = new MaskElementInputComunicateDetection((IInput_ComunicateDetection)inputElement);
                            }
                            else if (inputElement is IInput_MotionDetectionZone)
                            {
                                // On rebinding, this wrapper is matched by Id without stopping, so
                                // a later input with the same Id at the same level replaces an
                                // earlier one.
                                maskInputElement = new MaskElementInputMotionDetectionZone((IInput_MotionDetectionZone)inputElement);
                            }
                            else if (inputElement is IInput_Analytics)
                            {
                                // On rebinding, analytics wrappers are matched by Id, and the
                                // first hit ends the search.
                                maskInputElement = new MaskElementInputAnalytics((IInput_Analytics)inputElement);
                            }
                            else if (inputElement is IInput_MotionDetectionCounter)
                            {
                                // On rebinding, this wrapper is matched by Id without stopping the
                                // scan.
                                maskInputElement = new MaskElementInputMotionDetectionCounter((IInput_MotionDetectionCounter)inputElement);
                            }
                            else if (inputElement is IInput_HDAlmostFull)
                            {
                                // On rebinding, this wrapper is matched by type alone. With two
                                // such inputs at one level, the later one wins.
                                maskInputElement = new MaskElementInputHDAlmostFull((IInput_HDAlmostFull)inputElement);
                            }
                            else if (inputElement is IInput_Pos)
                            {
                                // On rebinding, POS wrappers are matched by Id.
                                maskInputElement = new MaskElementInputPos((IInput_Pos)inputElement);
                            }
                            else if (inputElement is IInput_LoginOk)
                            {
                                // FindRefElement2 matches this wrapper only if it already has a
                                // RefElement. The assignment right after the Add below gives every
                                // freshly built wrapper one, so this holds after a rebuild.
                                maskInputElement = new MaskElementInputLoginOk((IInput_LoginOk)inputElement);
                            }
                            else if (inputElement is IInput_LoginError)
                            {
                                // On rebinding, login-error wrappers match any login-error input
                                // by type.
                                maskInputElement = new MaskElementInputLoginError((IInput_LoginError)inputElement);
                            }
                            else if (inputElement is IInput_RecordingsLengthAlert)
                            {
                                // On rebinding, a missing Configuration is filled from a live
                                // input of this type before the Id is compared.
                                maskInputElement = new MaskElementInputRecordingsLengthAlert((IInput_RecordingsLengthAlert)inputElement);
                            }
                            else if (inputElement is IInput_RecordingsGapAlert)
                            {
                                // This gets the same rebinding treatment as the length alert:
                                // Configuration is filled when missing, then the input is matched
                                // by Id, and only when the wrapper is already bound.
                                maskInputElement = new MaskElementInputRecordingsGapAlert((IInput_RecordingsGapAlert)inputElement);
                            }
                            else if (inputElement is IInput_SmartError)
                            {
                                // On rebinding, wrappers for this type match by type alone.
                                maskInputElement = new MaskElementInputSmartError((IInput_SmartError)inputElement);
                            }
                            else if (inputElement is IInput_EmailError)
                            {
                                // On rebinding, wrappers for this type match by type alone.
                                maskInputElement = new MaskElementInputEmailError((IInput_EmailError)inputElement);
                            }
                            else if (inputElement is IInput_UserIsSleeping)
                            {
                                // On rebinding, this wrapper matches by type alone, and the last
                                // such input at a level wins.
                                maskInputElement = new MaskElementInputUserIsSleeping((IInput_UserIsSleeping)inputElement);
                            }
                            else if (inputElement is IInput_UserIsNotSleeping)
                            {
                                // On rebinding, this wrapper matches by type alone, and the last
                                // such input at a level wins.
                                maskInputElement = new MaskElementInputUserIsNotSleeping((IInput_UserIsNotSleeping)inputElement);
                            }
                            else if (inputElement is IInput_UserClickedBadButton)
                            {
                                // On rebinding, this wrapper matches by type alone, and the last
                                // such input at a level wins.
                                maskInputElement = new MaskElementInputUserClickedBadButton((IInput_UserClickedBadButton)inputElement);
                            }
                            else if (inputElement is IInput_StreamLost)
                            {
                                // On rebinding, this wrapper matches by type alone and takes the
                                // first such input.
                                maskInputElement = new MaskElementInputStreamLost((IInput_StreamLost)inputElement);
                            }
                            else if (inputElement is IInput_StreamRecovered)
                            {
                                // On rebinding, this wrapper matches by type alone and takes the
                                // first such input.
                                maskInputElement = new MaskElementInputStreamRecovered((IInput_StreamRecovered)inputElement);
                            }
                            else if (inputElement is IInput_UserLoggedOut)
                            {
                                // On rebinding, a missing UserName is filled from the live input's
                                // User, provided the wrapper is already bound.
                                maskInputElement = new MaskElement_InputSignal_UserLoggedOut((IInput_UserLoggedOut)inputElement);
                            }
                            else if (inputElement is IInputSignal_QuasarenStartUp)
                            {
                                // On rebinding, this wrapper is matched through the generic
                                // device-signal interface by type alone.
                                maskInputElement = new MaskElement_InputSignal_QuasarenStartUp((IInputSignal_QuasarenStartUp)inputElement);
                            }
                            else if (inputElement is IInput_ConnectionLost)
                            {
                                // On rebinding, FindRefElement2 tests for this concrete class, not
                                // an interface, before matching a connection-lost input.
                                maskInputElement = new MaskElement_InputSignal_ConnectionLost((IInput_ConnectionLost)inputElement);
                            }
                            else if (inputElement is IInput_HddError)
                            {
                                // On rebinding, FindRefElement2 tests for this concrete class
                                // before matching a disk-error input, and it stops at the first
                                // one.
                                maskInputElement = new MaskElement_InputSignal_HddError((IInput_HddError)inputElement);
                            }
                            else if (inputElement is IInput_Sabotage)
                            {
                                // On rebinding, this wrapper matches by type alone, and the last
                                // such input at a level wins.
                                maskInputElement = new MaskElementInputSabotage((IInput_Sabotage)inputElement);
                            }
                            else if (inputElement is IInput_DirectoryNotExist)
                            {
                                // On rebinding, this wrapper matches by type alone, and the last
                                // such input at a level wins.
                                maskInputElement = new MaskElementInputDirectoryNotExist((IInput_DirectoryNotExist)inputElement);
                            }
                            else if (inputElement is IInput_ActionCounter)
                            {
                                // On rebinding, this wrapper is matched by Id.
                                maskInputElement = new MaskElementInputActionCounter((IInput_ActionCounter)inputElement);
                            }
                            else if (inputElement is IInput_RecordInfo)
                            {
                                // Neither FindRefElement2 nor SetRefElements2 has a dedicated case
                                // for this wrapper, so its rebinding depends on their generic
                                // branches.
                                maskInputElement = new MaskElementInputRecordInfo((IInput_RecordInfo)inputElement);
                            }
                            else if (inputElement is IInput_StreamSupervisor)
                            {
                                // On rebinding, this wrapper is matched by Id without stopping the
                                // scan.
                                maskInputElement = new MaskElementInputStreamSupervisor((IInput_StreamSupervisor)inputElement);
                            }
                            else if (inputElement is IInput_AlarmCommand)
                            {
                                // On rebinding, this wrapper matches by type alone and takes the
                                // first such input.
                                maskInputElement = new MaskElementInputAlarmCommand((IInput_AlarmCommand)inputElement);
                            }
                            else
                                maskInputElement = new MaskElementInputOnOff((IInputBoolElement)inputElement);
                        }
                        else if (inputElement is IInputDoubleElement)
                        {
                            // On rebinding, any double input matches any double wrapper. With
                            // several double inputs on one object, this entry can be rebound to a
                            // different one.
                            maskInputElement = new MaskElementInputDouble((IInputDoubleElement)inputElement);
                        }
                        // The key is the current count, so keys stay contiguous from zero. If the
                        // input is neither boolean nor double, maskInputElement is still null
                        // here, and the RefElement assignment on the next line throws. The catch
                        // below swallows that and ends the walk.
                        keyList.Add(keyList.Count, maskInputElement);
                        // Binds the entry just added, found as Count - 1, to the live input it was
                        // built from.
                        keyList[keyList.Count - 1].RefElement = inputElement;
                    }
                    else
                    {
                        IInputElementList IInputElementList = val.Value as IInputElementList;
                        if (IInputElementList != null)
                        {
                            // The wrapper is built around the live list. The recursive call below
                            // adds straight into its KeyList, so that dictionary must be non-null
                            // at this point.
                            MaskElementInputElementList maskElementInputElementList = new MaskElementInputElementList(IInputElementList);
                            // The list entry is added before its children are filled. Its key
                            // therefore comes before the keys of any later siblings, and its
                            // children get keys in its own KeyList.
                            keyList.Add(keyList.Count, maskElementInputElementList);
                            // Children are numbered from 0 in the nested dictionary, independently
                            // of the parent. For example, a parent holding entries 0 and 1, where
                            // 1 is a list, gives that list's children their own keys 0, 1 and so
                            // on.
                            AddElements(maskElementInputElementList.KeyList, IInputElementList);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Always starts from an empty dictionary, so the caller sees an empty, non-null keyList
        /// when the id is 1000 or lower or the reference is not an input list.
        /// </summary>
        private void CreateKeyList()
        {
            keyList = new Dictionary<int, IMaskInputBase>();
            // For example, id 1000 yields an empty list, while id 1001 walks the object if it is
            // an input list.
            if (RefElementId > 1000)
            {
                IInputElementList element = refElement as IInputElementList;
                if (element != null)
                        AddElements(keyList, element);
            }
        }

        /// <summary>
        /// Searches the live input tree for the input that matches the mask entry find. Most types
        /// also compare Id; some match on type alone. Matches followed by break return the first
        /// hit. Matches without break keep scanning, so a later match at the same level replaces an
        /// earlier one. When a nested input list is reached, a non-null recursive result is
        /// assigned to retVal and ends the search. find is passed by ref only so the same
        /// reference flows into the recursion; it is never reassigned.
        /// </summary>
        private IInputElement FindRefElement2(IInputElementList element, ref IMaskInputElement find)
        {
            // Stays null when nothing matches. Callers store the result straight into the mask's
            // RefElement, so a failed search unbinds the entry.
            IInputElement retVal = null;
            // A reference that is not an input list arrives here as null, because callers pass
            // refElement through an as-cast. Null returns null at once.
            if (element != null)
                foreach (KeyValuePair<int, IInputBaseElement> val in element.GetInputsCollection())
                {
                    IInputElement inputElement = val.Value as IInputElement;
                    if (inputElement != null)
                    {
                        // Only boolean inputs go through this chain. The double test below runs
                        // afterwards for every leaf, boolean or not.
                        if (inputElement is IInputBoolElement)
                        {
                            // Each interface test on find is followed by a cast to the concrete
                            // mask class, so find must be that class or the cast throws. With no
                            // break here, a later digital input with the same Id replaces this
                            // hit, and so does a later nested-list hit.
                            if (inputElement is IInput_DigitalInput)
                                if (find is IMaskInputDigitalInput)
                                    if (((MaskElementInputDigitalInput)find).Id == ((IInput_DigitalInput)inputElement).Id)
                                        retVal = inputElement;

                            // Matches on type alone, so the first motion detection input in the
                            // tree is used whatever its Id.
                            if (inputElement is IInput_MotionDetection)
                                if (find is IMaskInputMotionDetection)
                                {
                                    retVal = inputElement;
                                    // break leaves the foreach itself. It skips the nested-list
                                    // search for this entry and every later sibling at this level.
                                    break;
                                }

                            if (inputElement is IInput_ComunicateDetection)
                                if (find is IMaskInputComunicateDetection)
                                {
                                    retVal = inputElement;
                                    break;
                                }

                            // Matched by Id with no break, so a later zone with the same Id at
                            // this level takes over.
                            if (inputElement is IInput_MotionDetectionZone)
                                if (find is IMaskInputMotionDetectionZone)
                                    if (((MaskElementInputMotionDetectionZone)find).Id ==  ((IInput_MotionDetectionZone)inputElement).Id)
                                        retVal = inputElement;

                            // Analytics entries need an equal Id, and the first equal one ends the
                            // scan.
                            if (inputElement is IInput_Analytics)
                                if (find is IMaskInputAnalytics)
                                    if (((MaskElementInputAnalytics)find).Id == ((IInput_Analytics)inputElement).Id)
                                    {
                                        retVal = inputElement;
                                        break;
                                    }

                            // Thermal entries need an equal Id, and the first equal one ends the
                            // scan.
                            if (inputElement is IInput_ThermalActionElement)
                                if (find is IMaskElement_Input_ThermalActionElement)
                                    if (((MaskElement_Input_ThermalActionElement)find).Id == ((IInput_ThermalActionElement)inputElement).Id)
                                    {
                                        retVal = inputElement;
                                        break;
                                    }

                            // Thermal area entries match on both the analytic index and the area
                            // index.
                            if (inputElement is IInput_ThermalAreaActionElement)
                                if (find is IMaskElement_Input_ThermalAreaActionElement)
                                    if (((MaskElement_Input_ThermalAreaActionElement)find).ThermalAnalyticIndex == ((IInput_ThermalAreaActionElement)inputElement).ThermalAnalyticIndex)
                                        if (((MaskElement_Input_ThermalAreaActionElement)find).AreaIndex == ((IInput_ThermalAreaActionElement)inputElement).AreaIndex)
                                        {
                                            retVal = inputElement;
                                            break;
                                        }
                            // Counters need an equal Id. With no break, the last equal one at this
                            // level wins.
                            if (inputElement is IInput_MotionDetectionCounter)
                                if (find is IMaskInputMotionDetectionCounter)
                                    if (((MaskElementInputMotionDetectionCounter)find).Id == ((IInput_MotionDetectionCounter)inputElement).Id)
                                        retVal = inputElement;

                            // No Id comparison and no break, so the last such input at this level
                            // wins.
                            if (inputElement is IInput_HDAlmostFull)
                                if (find is IMaskInputHDAlmostFull)
                                    retVal = inputElement;

                            // POS entries need an equal Id. With no break, the last equal one at
                            // this level wins.
                            if (inputElement is IInput_Pos)
                                if (find is IMaskInputPos)
                                    if (((MaskElementInputPos)find).Id == ((IInput_Pos)inputElement).Id)
                                        retVal = inputElement;

                            // Action counters need an equal Id. With no break, the last equal one
                            // at this level wins.
                            if (inputElement is IInput_ActionCounter)
                                if (find is IMaskInputActionCounter)
                                    if (((MaskElementInputActionCounter)find).Id == ((IInput_ActionCounter)inputElement).Id)
                                        retVal = inputElement;
                            //----- StreamSupervisor
                            if (inputElement is IInput_StreamSupervisor)
                                if (find is IMaskInputStreamSupervisor)
                                    if (((MaskElementInputStreamSupervisor)find).Id == ((IInput_StreamSupervisor)inputElement).Id)
                                        retVal = inputElement;

                            // This tests find against the concrete class rather than an interface.
                            // Another class implementing the same mask contract does not match
                            // here, and the first matching input ends the scan.
                            if (inputElement is IInput_ConnectionLost)
                                if (find is MaskElement_InputSignal_ConnectionLost)
                                {
                                    retVal = inputElement;
                                    break;
                                }

                            // This is the same concrete-class test as for connection loss, applied
                            // to disk errors. The first hit ends the scan.
                            if (inputElement is IInput_HddError)
                                if (find is MaskElement_InputSignal_HddError)
                                {
                                    retVal = inputElement;
                                    break;
                                }

                            // Matched through the generic device-signal interface by type alone,
                            // with no break.
                            if (inputElement is IInputSignal_QuasarenStartUp)
                                if (find is IMaskElement_InputSignal_Device<IInputSignal_QuasarenStartUp>)
                                    retVal = inputElement;


                            // Fills UserName from the live input only when the mask has none, so a
                            // configured name is kept. The mask's existing RefElement must be
                            // non-null; otherwise the attempt is only logged and nothing is
                            // matched.
                            if (inputElement is IInput_UserLoggedOut)
                                if (find is IMaskElement_InputSignal_SystemEvents<IInput_UserLoggedOut>)
                                    if (((MaskElement_InputSignal_UserLoggedOut)find).RefElement != null)
                                    {
                                        if (((MaskElement_InputSignal_UserLoggedOut)find).UserName == null)
                                            ((MaskElement_InputSignal_UserLoggedOut)find).UserName = ((IInput_UserLoggedOut)inputElement).User;

                                        // There is no user comparison and no break. With inputs A
                                        // then B at one level, UserName is filled from A when A's
                                        // User is non-null, while retVal ends as B.
                                        retVal = inputElement;
                                    }
                                    else
                                        Root.LogSystemObject.AddLogException("FindRefElement2 - InputsSignal - UserLoggedOut");

                            // This follows the same pattern as UserLoggedOut. An unbound mask is
                            // only logged, and for a bound mask a missing UserName comes from the
                            // first such input while retVal keeps the last.
                            if (inputElement is IInput_LoginOk)
                                if (find is IMaskInputLoginOk)
                                    if (((MaskElementInputLoginOk)find).RefElement != null)
                                    {
                                        if (((MaskElementInputLoginOk)find).UserName == null)
                                            ((MaskElementInputLoginOk)find).UserName = (((IInput_LoginOk)inputElement).User);


                                        retVal = inputElement;
                                    }
                                    else
                                        Root.LogSystemObject.AddLogException("FindRefElement2 - InputsSignal - LoginOk)");

                            // Copies the live Configuration only when the mask has none. It does
                            // this before the Id check, so a non-matching input of this type can
                            // still supply the configuration.
                            if (inputElement is IInput_RecordingsLengthAlert)
                                if (find is IMaskInputRecordingsLengthAlert)
                                    if (((MaskElementInputRecordingsLengthAlert)find).RefElement != null)
                                    {
                                        if (((MaskElementInputRecordingsLengthAlert)find).Configuration == null)
                                            ((MaskElementInputRecordingsLengthAlert)find).Configuration = (((IInput_RecordingsLengthAlert)inputElement).Configuration);

                                        if (((MaskElementInputRecordingsLengthAlert)find).Id == (((IInput_RecordingsLengthAlert)inputElement).Id))
                                            retVal = inputElement;
                                    }
                                    else
                                        Root.LogSystemObject.AddLogException("FindRefElement2 - InputsSignal - rec watcher)");

                            // This is the same sequence as the length alert: for a bound mask,
                            // fill Configuration when missing, then match by Id. An unbound mask
                            // is only logged.
                            if (inputElement is IInput_RecordingsGapAlert)
                                if (find is IMaskInputRecordingsGapAlert)
                                    if (((MaskElementInputRecordingsGapAlert)find).RefElement != null)
                                    {
                                        if (((MaskElementInputRecordingsGapAlert)find).Configuration == null)
                                            ((MaskElementInputRecordingsGapAlert)find).Configuration = (((IInput_RecordingsGapAlert)inputElement).Configuration);

                                        if (((MaskElementInputRecordingsGapAlert)find).Id == (((IInput_RecordingsGapAlert)inputElement).Id))
                                            retVal = inputElement;
                                    }
                                    else
                                        Root.LogSystemObject.AddLogException("FindRefElement2 - InputsSignal - rec watcher)");


                            // From here on the remaining boolean tests match on type alone. Those
                            // without break let the last matching input at this level win. Stream
                            // lost, stream recovered and alarm command break and take the first.
                            if (inputElement is IInput_LoginError)
                                if (find is IMaskInputLoginError)
                                    retVal = inputElement;

                            if (inputElement is IInput_SmartError)
                                if (find is IMaskInputSmartError)
                                    retVal = inputElement;

                            if (inputElement is IInput_EmailError)
                                if (find is IMaskInputEmailError)
                                    retVal = inputElement;

                            if (inputElement is IInput_UserIsSleeping)
                                if (find is IMaskInputUserIsSleeping)
                                    retVal = inputElement;

                            if (inputElement is IInput_UserIsNotSleeping)
                                if (find is IMaskInputUserIsNotSleeping)
                                    retVal = inputElement;

                            if (inputElement is IInput_UserClickedBadButton)
                                if (find is IMaskInputUserClickedBadButton)
                                    retVal = inputElement;

                            // Takes the first stream-lost input found and stops scanning this
                            // level.
                            if (inputElement is IInput_StreamLost)
                                if (find is IMaskInputStreamLost)
                                {
                                    retVal = inputElement;
                                    break;
                                }

                            if (inputElement is IInput_StreamRecovered)
                                if (find is IMaskInputStreamRecovered)
                                {
                                    retVal = inputElement;
                                    break;
                                }

                            // Takes the first alarm-command input found and stops scanning this
                            // level.
                            if (inputElement is IInput_AlarmCommand)
                                if (find is IMaskInputAlarmCommand)
                                {
                                    retVal = inputElement;
                                    break;
                                }

                            // Type alone with no break, so the last sabotage input at this level
                            // wins.
                            if (inputElement is IInput_Sabotage)
                                if (find is IMaskInputSabotage)
                                    retVal = inputElement;

                            if (inputElement is IInput_DirectoryNotExist)
                                if (find is IMaskInputDirectoryNotExist)
                                    retVal = inputElement;

                        }
                        // Any double input matches any double mask entry, so the last one scanned
                        // at this level wins.
                        if (inputElement is IInputDoubleElement)
                        {
                            if (find is IMaskInputDouble)
                                retVal = inputElement;
                        }

                    }


                    // This runs for every entry, including leaves already handled above. A nested
                    // list's result replaces retVal only when it is non-null, and then the search
                    // stops.
                    IInputElementList IInputElementList = val.Value as IInputElementList;
                    if (IInputElementList != null)
                    {
                        // The search is depth first, so the whole nested list is searched before
                        // the next sibling. The same find travels down, so the matching rules
                        // inside nested lists are the ones above.
                        IInputElement nestedFound = FindRefElement2(IInputElementList, ref find);
                        if (nestedFound != null)
                        {
                            retVal = nestedFound;
                            break;
                        }
                    }
                }

            return retVal;
        }
        /// <summary>
        /// Binds the two device-level signal types that share the DeviceMain marker. It returns
        /// false for any other type so the caller can go on with its own checks.
        /// </summary>
        private bool SetRefElements_InputSignal_Device(ref IMaskInputElement iMaskInputElement)
        {
            // Only these two generic forms are recognised. A null search result casts without
            // error and clears the entry's binding.
            if (iMaskInputElement is IMaskElement_InputSignal_Device<IInput_ConnectionLost>)
            {
                ((IMaskElement_InputSignal_Device<IInput_ConnectionLost>)iMaskInputElement).RefElement = (IInput_ConnectionLost)FindRefElement2(refElement as IInputElementList, ref iMaskInputElement);
                // Returning true tells SetRefElements2 that the entry is handled and no later
                // branch should touch it.
                return true;
            }
            else if (iMaskInputElement is IMaskElement_InputSignal_Device<IInput_HddError>)
            {
                ((IMaskElement_InputSignal_Device<IInput_HddError>)iMaskInputElement).RefElement = (IInput_HddError)FindRefElement2(refElement as IInputElementList, ref iMaskInputElement);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Walks the mask tree and binds each entry to its live input through FindRefElement2. The
        /// specific interfaces are tested before the IMaskInputBool fallback, and each one ends
        /// with continue, so an entry is bound only once. Type entries not listed here and not
        /// boolean keep their current RefElement. Nested lists are handled by recursion below.
        /// Every search starts from the top-level refElement, not from the nested list.
        /// </summary>
        private void SetRefElements2(Dictionary<int, IMaskInputBase> keyList)
        {
            // Only properties of the values are changed, never the dictionary itself, so assigning
            // bindings while enumerating it is allowed.
            foreach (KeyValuePair<int, IMaskInputBase> val in keyList)
            {
                // An entry that is not an IMaskInputElement skips every binding branch and goes
                // straight to the nested-list check below.
                IMaskInputElement inputElement = val.Value as IMaskInputElement;
                if (inputElement != null)
                {
                    // Each branch casts the search result to the live interface it expects. A null
                    // result is stored as null, so an entry whose input has disappeared loses its
                    // binding rather than keeping a stale one.
                    if (inputElement is IMaskInputDigitalInput)
                    {
                        ((IMaskInputDigitalInput)inputElement).RefElement = (IInput_DigitalInput)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        // continue also skips the nested-list check at the end of the loop body.
                        // That suits leaf entries, because a leaf here is not also a list.
                        continue;
                    }
                    // The search takes the first motion-detection input by type. Every
                    // motion-detection entry in the tree is therefore bound to the same input.
                    if (inputElement is IMaskInputMotionDetection)
                    {
                        ((IMaskInputMotionDetection)inputElement).RefElement = (IInput_MotionDetection)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputMotionDetectionZone)
                    {
                        ((IMaskInputMotionDetectionZone)inputElement).RefElement = (IInput_MotionDetectionZone)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // Bound by Id, so each analytics entry finds its own input when Ids differ.
                    if (inputElement is IMaskInputAnalytics)
                    {
                        ((IMaskInputAnalytics)inputElement).RefElement = (IInput_Analytics)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskElement_Input_ThermalActionElement)
                    {
                        ((IMaskElement_Input_ThermalActionElement)inputElement).RefElement = (IInput_ThermalActionElement)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // Bound by analytic index and area index together.
                    if (inputElement is IMaskElement_Input_ThermalAreaActionElement)
                    {
                        ((IMaskElement_Input_ThermalAreaActionElement)inputElement).RefElement = (IInput_ThermalAreaActionElement)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputMotionDetectionCounter)
                    {
                        ((IMaskInputMotionDetectionCounter)inputElement).RefElement = (IInput_MotionDetectionCounter)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputStreamLost)
                    {
                        ((IMaskInputStreamLost)inputElement).RefElement = (IInput_StreamLost)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputStreamRecovered)
                    {
                        ((IMaskInputStreamRecovered)inputElement).RefElement = (IInput_StreamRecovered)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputAlarmCommand)
                    {
                        ((IMaskInputAlarmCommand)inputElement).RefElement = (IInput_AlarmCommand)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputSabotage)
                    {
                        ((IMaskInputSabotage)inputElement).RefElement = (IInput_Sabotage)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // The search matches by type and keeps the last one at a level. With two such
                    // inputs at one level, this entry binds to the later one.
                    if (inputElement is IMaskInputHDAlmostFull)
                    {
                        ((IMaskInputHDAlmostFull)inputElement).RefElement = (IInput_HDAlmostFull)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputPos)
                    {
                        ((IMaskInputPos)inputElement).RefElement = (IInput_Pos)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputActionCounter)
                    {
                        ((IMaskInputActionCounter)inputElement).RefElement = (IInput_ActionCounter)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputStreamSupervisor)
                    {
                        ((IMaskInputStreamSupervisor)inputElement).RefElement = (IInput_StreamSupervisor)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputLoginError)
                    {
                        ((IMaskInputLoginError)inputElement).RefElement = (IInput_LoginError)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // The search can match only when this entry already has a RefElement, as
                    // AddElements gives it. For an unbound entry the LoginOk test never matches,
                    // the attempt is logged, and the entry stays unbound.
                    if (inputElement is IMaskInputLoginOk)
                    {
                        ((IMaskInputLoginOk)inputElement).RefElement = (IInput_LoginOk)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // As with LoginOk, the search matches only an already bound entry. It may also
                    // fill the entry's Configuration before the Id comparison.
                    if (inputElement is IMaskInputRecordingsLengthAlert)
                    {
                        ((IMaskInputRecordingsLengthAlert)inputElement).RefElement = (IInput_RecordingsLengthAlert)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputRecordingsGapAlert)
                    {
                        ((IMaskInputRecordingsGapAlert)inputElement).RefElement = (IInput_RecordingsGapAlert)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // The search matches only an already bound entry, and it may fill UserName on
                    // the way.
                    if (inputElement is IMaskElement_InputSignal_SystemEvents<IInput_UserLoggedOut>)
                    {
                        ((IMaskElement_InputSignal_SystemEvents<IInput_UserLoggedOut>)inputElement).RefElement = (IInput_UserLoggedOut)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskElement_InputSignal_Device<IInputSignal_QuasarenStartUp>)
                    {
                        ((IMaskElement_InputSignal_Device<IInputSignal_QuasarenStartUp>)inputElement).RefElement = (IInputSignal_QuasarenStartUp)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputEmailError)
                    {
                        ((IMaskInputEmailError)inputElement).RefElement = (IInput_EmailError)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // Matched by type alone, so this takes the first communication-detection input
                    // found.
                    if (inputElement is IMaskInputComunicateDetection)
                    {
                        ((IMaskInputComunicateDetection)inputElement).RefElement = (IInput_ComunicateDetection)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputUserIsSleeping)
                    {
                        ((IMaskInputUserIsSleeping)inputElement).RefElement = (IInput_UserIsSleeping)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputUserIsNotSleeping)
                    {
                        ((IMaskInputUserIsNotSleeping)inputElement).RefElement = (IInput_UserIsNotSleeping)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputUserClickedBadButton)
                    {
                        ((IMaskInputUserClickedBadButton)inputElement).RefElement = (IInput_UserClickedBadButton)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputSmartError)
                    {
                        ((IMaskInputSmartError)inputElement).RefElement = (IInput_SmartError)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDirectoryNotExist)
                    {
                        ((IMaskInputDirectoryNotExist)inputElement).RefElement = (IInput_DirectoryNotExist)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // The DSC entries use the same search. FindRefElement2 has no DSC-specific
                    // test, so the outcome depends on which of its other tests the entry and the
                    // live inputs satisfy.
                    if (inputElement is IMaskInputDSCPartitionAlarm)
                    {
                        ((IMaskInputDSCPartitionAlarm)inputElement).RefElement = (IInput_DSCPartitionAlarm)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDSCPartitionArmed)
                    {
                        ((IMaskInputDSCPartitionArmed)inputElement).RefElement = (IInput_DSCPartitionArmed)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDSCPartitionDisarmed)
                    {
                        ((IMaskInputDSCPartitionDisarmed)inputElement).RefElement = (IInput_DSCPartitionDisarmed)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDSCPartitionTamper)
                    {
                        ((IMaskInputDSCPartitionTamper)inputElement).RefElement = (IInput_DSCPartitionTamper)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDSCPartitionFault)
                    {
                        ((IMaskInputDSCPartitionFault)inputElement).RefElement = (IInput_DSCPartitionFault)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDSCZoneAlarm)
                    {
                        ((IMaskInputDSCZoneAlarm)inputElement).RefElement = (IInput_DSCZoneAlarm)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDSCZoneTamper)
                    {
                        ((IMaskInputDSCZoneTamper)inputElement).RefElement = (IInput_DSCZoneTamper)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskInputDSCZoneOpen)
                    {
                        ((IMaskInputDSCZoneOpen)inputElement).RefElement = (IInput_DSCZoneOpen)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // DeviceMain entries are routed through the helper first. The two explicit
                    // checks that follow are reached only when the helper returns false.
                    if (inputElement is IMaskElement_InputSignal_DeviceMain)
                        if (SetRefElements_InputSignal_Device(ref inputElement))
                        {
                            continue;
                        }
                    // For these generic forms, this branch can only match entries that lack the
                    // DeviceMain marker, because marked ones were already handled by the helper.
                    if (inputElement is IMaskElement_InputSignal_Device<IInput_ConnectionLost>)
                    {
                        ((IMaskElement_InputSignal_Device<IInput_ConnectionLost>)inputElement).RefElement = (IInput_ConnectionLost)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    if (inputElement is IMaskElement_InputSignal_Device<IInput_HddError>)
                    {
                        ((IMaskElement_InputSignal_Device<IInput_HddError>)inputElement).RefElement = (IInput_HddError)FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                    // Generic fallback for boolean entries without a dedicated branch. It assigns
                    // through the base interface, so no specific cast is needed.
                    if (inputElement is IMaskInputBool)
                    {
                        inputElement.RefElement = FindRefElement2(refElement as IInputElementList, ref inputElement);
                        continue;
                    }
                }
                // Reached by list entries and by any leaf that took no branch above. A leaf is not
                // a list, so nothing happens for it.
                IMaskInputElementList element = val.Value as IMaskInputElementList;
                if (element != null)
                {
                    // Each nested entry still searches from the top-level object. A nested entry
                    // can therefore be bound to an input found outside its own list, for example
                    // in an earlier sibling list.
                    SetRefElements2(element.KeyList);
                }
            }
        }
        /// <summary>
        /// Rebinds existing entries without rebuilding the list. It does nothing when keyList was
        /// never created or when the reference is not an input list.
        /// </summary>
        private void InitKeyList()
        {
            if (keyList != null)
            {
                IInputElementList ie = refElement as IInputElementList;
                if (ie != null)
                    SetRefElements2(keyList);
            }
        }

        /// <summary>
        /// A read-only alias of RefElementId, used by Init for all its lookups.
        /// </summary>
        public int QUASARENId
        {
            get { return RefElementId; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. A caller that adds or removes entries changes
        /// this signal's tree and must keep keys at 0..Count-1, which Clone, CopyTo and Equals rely
        /// on.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<int, IMaskInputBase> KeyList
        {
            get { return keyList; }
        }


        /// <summary>
        /// Restores live links after load. The device lookup runs first. Then, for ids above 1000,
        /// the object is resolved from the device tree; if that fails, the engines are tried in a
        /// fixed order: recordings events, POS, counters, stream supervisors, record info, the
        /// sleeper, and finally the system root as a catch-all. The first hit ends the search.
        /// Setting RefElement rebuilds keyList, and InitKeyList then binds it. The finally block
        /// runs even on the early returns, so pending TriggerInputs are always applied once and
        /// then discarded.
        /// </summary>
        public void Init()
        {
            // This runs before the try. An exception from the device lookup therefore skips the
            // finally block and leaves pending TriggerInputs in place.
            RestoreRefElement();

            try
            {
                // Ids of 1000 or lower skip every lookup. The finally block still applies stored
                // TriggerInputs to whatever keyList RestoreRefElement or earlier assignments
                // produced.
                if (QUASARENId > 1000)
                {
                    //----- === reference to IQuasarenObject ===
                    IQuasarenObject objRef = ((IQuasarenObject)Root.BaseQuasarenRoot.Devices).GetQuasarenObject(QUASARENId);
                    if (objRef != null)
                    {
                        // Assigning rebuilds keyList before InitKeyList binds it, so this order is
                        // required.
                        RefElement = objRef;

                        InitKeyList();


                        // inputBaseElement is set only in this branch and in the root fallback.
                        // The engine branches leave it as it was.
                        IInputBaseElement iIbe = objRef as IInputBaseElement;
                        if (iIbe != null)
                        {
                            inputBaseElement = iIbe;
                        }
                    }
                    else
                    {
                        // Each engine's IsMyId is expected to return the owned object or null.
                        IQuasarenObject recordingsEvent = (IQuasarenObject)Root.RecordingsEventsEngine.RecordingsEvents.IsMyId(QUASARENId);
                        // Each engine branch returns right after binding, so the engines after it
                        // are not consulted for the same id.
                        if (recordingsEvent != null)
                        {
                            RefElement = recordingsEvent;
                            InitKeyList();
                            return;
                        }

                        // The engine is read without a null check. A null engine throws, ends the
                        // lookups and goes to the finally block.
                        IQuasarenObject pos = (IQuasarenObject)Root.PosssEngine.IsMyId(QUASARENId);
                        if (pos != null)
                        {
                            RefElement = pos;
                            InitKeyList();
                            return;
                        }

                        // The cast assumes the concrete engine type. If it does not match,
                        // ioEngine is null and the next line throws inside the try, skipping the
                        // remaining lookups.
                        InputOutputEngine ioEngine = Root.InputOutputEngine as InputOutputEngine;

                        // Ior and its engines are read without null checks. Any null along the
                        // chain throws and skips the remaining lookups, including the root
                        // fallback.
                        IQuasarenObject counter = (IQuasarenObject)ioEngine.Ior.CountersNodeEngine.IsMyId(QUASARENId);
                        if (counter != null)
                        {
                            RefElement = counter;
                            InitKeyList();
                            return;
                        }

                        IQuasarenObject streamSupervisor = (IQuasarenObject)ioEngine.Ior.StreamSupervisorsNEngine.IsMyId(QUASARENId);
                        if (streamSupervisor != null)
                        {
                            RefElement = streamSupervisor;
                            InitKeyList();
                            return;
                        }

                        IQuasarenObject recordInfo = (IQuasarenObject)ioEngine.Ior.RecordInfo.IsMyId(QUASARENId);
                        if (recordInfo != null)
                        {
                            RefElement = recordInfo;
                            InitKeyList();
                            return;
                        }

                        // Sleeper is reached through a static Instance. When it claims the id, the
                        // root fallback below is not used.
                        IQuasarenObject sleeper = (IQuasarenObject)Sleeper.Instance.IsMyId(QUASARENId);
                        if (sleeper != null)
                        {
                            RefElement = sleeper;
                            InitKeyList();
                            return;
                        }

                        // Used when no engine claims the id, so an unknown id above 1000 ends up
                        // bound to the system root.
                        IQuasarenObject quasarenRoot = (IQuasarenObject)Root.BaseQuasarenRoot;
                        // When the root is null, refElement and keyList stay as RestoreRefElement
                        // or earlier assignments left them.
                        if (quasarenRoot != null)
                        {
                            RefElement = quasarenRoot;
                            InitKeyList();

                            IInputBaseElement rootBaseElement = quasarenRoot as IInputBaseElement;
                            if (rootBaseElement != null)
                            {
                                inputBaseElement = rootBaseElement;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Copies the settings from the stored entries onto the live ones. A list entry is
                // matched to every list with the same TriggerType; any other entry is matched by
                // exact runtime type. One stored entry can therefore configure several live
                // entries. keyList is assumed to be non-null here, and every value must be a
                // MaskElementInputBase, or the Cast throws.
                if (_triggerInputs != null)
                {
                    // Stored entries are matched only against top-level values. Entries inside
                    // nested lists are not searched by either branch.
                    foreach (var input in _triggerInputs)
                    {
                        if (input is MaskElementInputElementList list)
                        {
                            // For example, with top-level lists of TriggerType A, B and A and one
                            // stored list of type A, both A lists receive ApplyConfig and the B
                            // list is untouched.
                            var _list = keyList.Values.Where(x => x is MaskElementInputElementList).Cast<MaskElementInputElementList>().Where(t => t.TriggerType == list.TriggerType).ToList();
                            // A stored entry with no match configures nothing and is not added to
                            // keyList.
                            _list?.ForEach(i => i.ApplyConfig(input));
                        }
                        else
                        {
                            // GetType equality is exact. A stored entry of a base class does not
                            // configure a live entry of a subclass, and the reverse is also true.
                            var _list = keyList.Values.Cast<MaskElementInputBase>().Where(x => x.GetType() == input.GetType()).ToList();
                            _list?.ForEach(i => i.ApplyConfig(input));
                        }
                    }

                    // Cleared so the getter falls back to the live enabled entries, and so a
                    // second Init does not apply stale configuration again.
                    _triggerInputs = null;
                }
            }

        }

        /// <summary>
        /// True only for a live, non-disposed reference that is itself an input element. Input
        /// lists that are not IInputBaseElement return false.
        /// </summary>
        public bool IsRefElementExist()
        {
            if (refElement == null)
                return false;
            // A disposed object counts as missing even though the reference is still held.
            if (refElement.IsDisposedQuasarenObject)
                return false;

            // Device-level and service objects that are only input lists fail this test, even when
            // keyList is populated from them.
            if (!(refElement is IInputBaseElement))
                return false;

            return true;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// While no stored array is pending, this returns a fresh snapshot of the enabled top-level
        /// entries. It returns null when keyList is null. Nested list entries are not expanded.
        /// </summary>
        public MaskElementInputBase[] TriggerInputs
        {
            get
            {
                if (_triggerInputs == null)
                {
                    // The array is new on each read, but its elements are the live entries, so
                    // changing one changes this signal. The Cast throws if an enabled value is not
                    // a MaskElementInputBase.
                    return keyList?.Values.Where(x => x.Enabled)
                            .Cast<MaskElementInputBase>()
                            .ToArray();
                }
                else
                    return _triggerInputs;
            }
            set
            {
                // The array is stored as given, without copying. Later changes to the caller's
                // array are seen by the getter and by Init.
                _triggerInputs = value;
            }
        }

        /// <summary>
        /// Flattens nested lists and yields only enabled leaves. A list entry's own Enabled flag is
        /// not checked, so the leaves of a disabled list are still yielded if they are enabled. A
        /// null list yields nothing.
        /// </summary>
        IEnumerable<IMaskInputBase> GetEnabledInputs(List<IMaskInputBase> list)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (item is IMaskInputElementList)
                    {
                        // KeyList?.Values turns a null nested KeyList into a null list, which the
                        // recursive call treats as empty.
                        foreach (var _item in GetEnabledInputs((item as IMaskInputElementList).KeyList?.Values.ToList()))
                        {
                            if (_item.Enabled)
                                yield return _item;
                        }
                    }
                    else
                    {
                        if (item.Enabled)
                            yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// Returns OFF as soon as any enabled, bound leaf reports OFF; otherwise it returns ON. An
        /// empty or null list gives ON. Entries with a null RefElement fall through every branch
        /// and are skipped. A nested list's OFF result is remembered, but scanning continues until
        /// a direct leaf returns OFF or the loop ends.
        /// </summary>
        private InputOutputState CheckInput(Dictionary<int, IMaskInputBase> keyList)
        {
            // For example, leaves [enabled ON, enabled OFF] return OFF at the second one, while a
            // single disabled leaf that reports OFF still gives ON.
            InputOutputState retVal = InputOutputState.ON;
            if (keyList != null)
            {
                foreach (KeyValuePair<int, IMaskInputBase> val in keyList)
                {
                    IMaskInputElement inputElement = val.Value as IMaskInputElement;
                    if (inputElement != null)
                    {
                        // The branches below are tested in order. A bound entry that matches one
                        // ends its iteration with continue, while an unbound one falls through to
                        // the next test and finally to the nested-list check.
                        if (inputElement is IMaskInputBool)
                        {
                            //--- HDAlmostFull
                            if (inputElement is IMaskInputHDAlmostFull)
                            {
                                IMaskInputHDAlmostFull maskInputHDAlmostFull = (IMaskInputHDAlmostFull)inputElement;
                                // continue skips the nested-list check at the bottom of the loop.
                                // That is correct, because a leaf mask entry is not also a list.
                                if (maskInputHDAlmostFull.RefElement != null)
                                {
                                    if (maskInputHDAlmostFull.Enabled)
                                        if (maskInputHDAlmostFull.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- Pos
                            if (inputElement is IMaskInputPos)
                            {
                                // Every branch below repeats the same shape: cast, require a bound
                                // RefElement, test Enabled, then call IsOn.
                                IMaskInputPos maskInputPos = (IMaskInputPos)inputElement;
                                if (maskInputPos.RefElement != null)
                                {
                                    if (maskInputPos.Enabled)
                                        if (maskInputPos.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputActionCounter
                            if (inputElement is IMaskInputActionCounter)
                            {
                                IMaskInputActionCounter maskInputActionCounter = (IMaskInputActionCounter)inputElement;
                                if (maskInputActionCounter.RefElement != null)
                                {
                                    if (maskInputActionCounter.Enabled)
                                        if (maskInputActionCounter.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputStreamSupervisor
                            if (inputElement is IMaskInputStreamSupervisor)
                            {
                                IMaskInputStreamSupervisor maskInputStreamSupervisor = (IMaskInputStreamSupervisor)inputElement;
                                if (maskInputStreamSupervisor.RefElement != null)
                                {
                                    if (maskInputStreamSupervisor.Enabled)
                                        if (maskInputStreamSupervisor.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- LoginError
                            if (inputElement is IMaskInputLoginError)
                            {
                                IMaskInputLoginError maskInputLoginError = (IMaskInputLoginError)inputElement;
                                if (maskInputLoginError.RefElement != null)
                                {
                                    if (maskInputLoginError.Enabled)
                                        if (maskInputLoginError.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputLoginOk
                            if (inputElement is IMaskInputLoginOk)
                            {
                                IMaskInputLoginOk maskInputLoginOk = (IMaskInputLoginOk)inputElement;
                                if (maskInputLoginOk.RefElement != null)
                                {
                                    if (maskInputLoginOk.Enabled)
                                        if (maskInputLoginOk.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //---IMaskInputRecordingsLengthAlert
                            if (inputElement is IMaskInputRecordingsLengthAlert)
                            {
                                IMaskInputRecordingsLengthAlert maskInputRecordingsLengthAlert = (IMaskInputRecordingsLengthAlert)inputElement;
                                if (maskInputRecordingsLengthAlert.RefElement != null)
                                {
                                    if (maskInputRecordingsLengthAlert.Enabled)
                                        if (maskInputRecordingsLengthAlert.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //---IMaskInputRecordingsGapAlert
                            if (inputElement is IMaskInputRecordingsGapAlert)
                            {
                                IMaskInputRecordingsGapAlert maskInputRecordingsGapAlert = (IMaskInputRecordingsGapAlert)inputElement;
                                if (maskInputRecordingsGapAlert.RefElement != null)
                                {
                                    if (maskInputRecordingsGapAlert.Enabled)
                                        if (maskInputRecordingsGapAlert.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInput_UserLoggedOut
                            if (inputElement is IMaskElement_InputSignal_SystemEvents<IInput_UserLoggedOut>)
                            {
                                IMaskElement_InputSignal_SystemEvents<IInput_UserLoggedOut> maskInput_UserLoggedOut = (IMaskElement_InputSignal_SystemEvents<IInput_UserLoggedOut>)inputElement;
                                if (maskInput_UserLoggedOut.RefElement != null)
                                {
                                    if (maskInput_UserLoggedOut.Enabled)
                                        if (maskInput_UserLoggedOut.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInput_QuasarenStartUp
                            if (inputElement is IMaskElement_InputSignal_Device<IInputSignal_QuasarenStartUp>)
                            {
                                IMaskElement_InputSignal_Device<IInputSignal_QuasarenStartUp> maskInput_QuasarenStartUp = (IMaskElement_InputSignal_Device<IInputSignal_QuasarenStartUp>)inputElement;
                                if (maskInput_QuasarenStartUp.RefElement != null)
                                {
                                    if (maskInput_QuasarenStartUp.Enabled)
                                        if (maskInput_QuasarenStartUp.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- Email error
                            if (inputElement is IMaskInputEmailError)
                            {
                                IMaskInputEmailError maskInputEmailError = (IMaskInputEmailError)inputElement;
                                if (maskInputEmailError.RefElement != null)
                                {
                                    if (maskInputEmailError.Enabled)
                                        if (maskInputEmailError.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- Smart error
                            if (inputElement is IMaskInputSmartError)
                            {
                                IMaskInputSmartError maskInputSmartError = (IMaskInputSmartError)inputElement;
                                if (maskInputSmartError.RefElement != null)
                                {
                                    if (maskInputSmartError.Enabled)
                                        if (maskInputSmartError.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputUserIsSleeping
                            if (inputElement is IMaskInputUserIsSleeping)
                            {
                                IMaskInputUserIsSleeping maskInputUserIsSleeping = (IMaskInputUserIsSleeping)inputElement;
                                if (maskInputUserIsSleeping.RefElement != null)
                                {
                                    if (maskInputUserIsSleeping.Enabled)
                                        if (maskInputUserIsSleeping.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputUserIsNotSleeping
                            if (inputElement is IMaskInputUserIsNotSleeping)
                            {
                                IMaskInputUserIsNotSleeping maskInputUserIsNotSleeping = (IMaskInputUserIsNotSleeping)inputElement;
                                if (maskInputUserIsNotSleeping.RefElement != null)
                                {
                                    if (maskInputUserIsNotSleeping.Enabled)
                                        if (maskInputUserIsNotSleeping.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputUserClickedBadButton
                            if (inputElement is IMaskInputUserClickedBadButton)
                            {
                                IMaskInputUserClickedBadButton maskInputUserClickedBadButton = (IMaskInputUserClickedBadButton)inputElement;
                                if (maskInputUserClickedBadButton.RefElement != null)
                                {
                                    if (maskInputUserClickedBadButton.Enabled)
                                        if (maskInputUserClickedBadButton.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputDigitalInput
                            if (inputElement is IMaskInputDigitalInput)
                            {
                                IMaskInputDigitalInput maskInputDigitalInput = (IMaskInputDigitalInput)inputElement;
                                if (maskInputDigitalInput.RefElement != null)
                                {
                                    if (maskInputDigitalInput.Enabled)
                                        if (maskInputDigitalInput.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //---IMaskInputDirectoryNotExist
                            if (inputElement is IMaskInputDirectoryNotExist)
                            {
                                IMaskInputDirectoryNotExist maskInputDirectoryNotExist = (IMaskInputDirectoryNotExist)inputElement;
                                if (maskInputDirectoryNotExist.RefElement != null)
                                {
                                    if (maskInputDirectoryNotExist.Enabled)
                                        if (maskInputDirectoryNotExist.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputMotionDetection
                            if (inputElement is IMaskInputMotionDetection)
                            {
                                IMaskInputMotionDetection maskInputMotionDetection = (IMaskInputMotionDetection)inputElement;
                                if (maskInputMotionDetection.RefElement != null)
                                {
                                    // A disabled entry still ends its iteration with continue. It
                                    // neither turns the result OFF nor is tested again by later
                                    // branches.
                                    if (maskInputMotionDetection.Enabled)
                                        if (maskInputMotionDetection.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            //--- IMaskInput_ThermalActionElement
                            if (inputElement is IMaskElement_Input_ThermalActionElement)
                            {
                                IMaskElement_Input_ThermalActionElement maskInput_ThermalActionElement = (IMaskElement_Input_ThermalActionElement)inputElement;
                                if (maskInput_ThermalActionElement.RefElement != null)
                                {
                                    if (maskInput_ThermalActionElement.Enabled)
                                        if (maskInput_ThermalActionElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            //--- IMaskInput_ThermalAreaActionElement
                            if (inputElement is IMaskElement_Input_ThermalAreaActionElement)
                            {
                                IMaskElement_Input_ThermalAreaActionElement maskInput_ThermalAreaActionElement = (IMaskElement_Input_ThermalAreaActionElement)inputElement;
                                if (maskInput_ThermalAreaActionElement.RefElement != null)
                                {
                                    if (maskInput_ThermalAreaActionElement.Enabled)
                                        if (maskInput_ThermalAreaActionElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            //--- IMaskInputComunicateDetection
                            if (inputElement is IMaskInputComunicateDetection)
                            {
                                IMaskInputComunicateDetection maskInputComunicateDetection = (IMaskInputComunicateDetection)inputElement;
                                if (maskInputComunicateDetection.RefElement != null)
                                {
                                    if (maskInputComunicateDetection.Enabled)
                                        if (maskInputComunicateDetection.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            //--- IMaskInputMotionDetectionZone
                            if (inputElement is IMaskInputMotionDetectionZone)
                            {
                                IMaskInputMotionDetectionZone maskInputMotionDetectionZone = (IMaskInputMotionDetectionZone)inputElement;
                                if (maskInputMotionDetectionZone.RefElement != null)
                                {
                                    if (maskInputMotionDetectionZone.Enabled)
                                        if (maskInputMotionDetectionZone.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;
                                    continue;
                                }
                            }
                            //--- IMaskInputAnalytics
                            if (inputElement is IMaskInputAnalytics)
                            {
                                IMaskInputAnalytics maskInputAnalytics = (IMaskInputAnalytics)inputElement;
                                if (maskInputAnalytics.RefElement != null)
                                {
                                    if (maskInputAnalytics.Enabled)
                                        if (maskInputAnalytics.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            //--- IMaskInputMotionDetectionCounter
                            if (inputElement is IMaskInputMotionDetectionCounter)
                            {
                                IMaskInputMotionDetectionCounter maskInputMotionDetectionCounter = (IMaskInputMotionDetectionCounter)inputElement;
                                if (maskInputMotionDetectionCounter.RefElement != null)
                                {
                                    if (maskInputMotionDetectionCounter.Enabled)
                                        if (maskInputMotionDetectionCounter.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputStreamLost)
                            {
                                IMaskInputStreamLost maskInputStreamLost = (IMaskInputStreamLost)inputElement;
                                if (maskInputStreamLost.RefElement != null)
                                {
                                    if (maskInputStreamLost.Enabled)
                                        if (maskInputStreamLost.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputStreamRecovered)
                            {
                                IMaskInputStreamRecovered maskInputStreamRecovered = (IMaskInputStreamRecovered)inputElement;
                                if (maskInputStreamRecovered.RefElement != null)
                                {
                                    if (maskInputStreamRecovered.Enabled)
                                        if (maskInputStreamRecovered.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputSabotage)
                            {
                                IMaskInputSabotage maskInputSabotage = (IMaskInputSabotage)inputElement;
                                if (maskInputSabotage.RefElement != null)
                                {
                                    if (maskInputSabotage.Enabled)
                                        if (maskInputSabotage.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            // The DSC partition and zone branches follow the same shape as the
                            // ones above.
                            if (inputElement is IMaskInputDSCPartitionAlarm)
                            {
                                IMaskInputDSCPartitionAlarm _inputElement = (IMaskInputDSCPartitionAlarm)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputDSCPartitionArmed)
                            {
                                IMaskInputDSCPartitionArmed _inputElement = (IMaskInputDSCPartitionArmed)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputDSCPartitionDisarmed)
                            {
                                IMaskInputDSCPartitionDisarmed _inputElement = (IMaskInputDSCPartitionDisarmed)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputDSCPartitionTamper)
                            {
                                IMaskInputDSCPartitionTamper _inputElement = (IMaskInputDSCPartitionTamper)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputDSCPartitionFault)
                            {
                                IMaskInputDSCPartitionFault _inputElement = (IMaskInputDSCPartitionFault)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputDSCZoneAlarm)
                            {
                                IMaskInputDSCZoneAlarm _inputElement = (IMaskInputDSCZoneAlarm)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputDSCZoneTamper)
                            {
                                IMaskInputDSCZoneTamper _inputElement = (IMaskInputDSCZoneTamper)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }
                            if (inputElement is IMaskInputDSCZoneOpen)
                            {
                                IMaskInputDSCZoneOpen _inputElement = (IMaskInputDSCZoneOpen)inputElement;
                                if (_inputElement.RefElement != null)
                                {
                                    if (_inputElement.Enabled)
                                        if (_inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            }

                            // Fallback for device-level entries without a dedicated mask
                            // interface. They are identified by the live element's type rather
                            // than by the mask's type.
                            if (inputElement.RefElement != null)
                                if (inputElement.RefElement is IInput_ConnectionLost)
                                {
                                    if (inputElement.Enabled)
                                        if (inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                            if (inputElement.RefElement != null)
                                if (inputElement.RefElement is IInput_HddError)
                                {
                                    if (inputElement.Enabled)
                                        if (inputElement.IsOn() == InputOutputState.OFF)
                                            return InputOutputState.OFF;

                                    continue;
                                }
                        }
                        //------- double
                        if (inputElement is IMaskInputDouble)
                        {
                            // Double entries are checked after the boolean chain. A bound double
                            // entry that is enabled returns OFF as soon as its IsOn reports OFF.
                            IMaskInputDouble maskInputDouble = (IMaskInputDouble)inputElement;
                            if (maskInputDouble.RefElement != null)
                            {
                                if (maskInputDouble.Enabled)
                                    if (maskInputDouble.IsOn() == InputOutputState.OFF)
                                        return InputOutputState.OFF;

                                continue;
                            }
                        }
                    }

                    // An unbound leaf also reaches this check, but since it is not a list nothing
                    // happens.
                    IMaskInputElementList element = val.Value as IMaskInputElementList;
                    if (element != null)
                    {
                        InputOutputState state = CheckInput(element.KeyList);
                        // Once any nested list has reported OFF, retVal stays OFF for the rest of
                        // the loop.
                        if ((retVal == InputOutputState.OFF) || (state == InputOutputState.OFF))
                            retVal = InputOutputState.OFF;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Enabled leaves whose IsOn() returns ON, that is, that fire now. It returns an empty list
        /// when keyList is null.
        /// </summary>
        public List<IMaskInputBase> GetActiveInputs() 
        {
            // IsOn is called on every enabled leaf whether or not it is bound, so each entry
            // type's IsOn must handle a null RefElement.
            return GetEnabledInputs(KeyList?.Values.ToList()).Where(x => x.IsOn() == InputOutputState.ON).ToList();
        }

        public List<IMaskInputBase> GetEnabledInputs()
        {
            // Returns a new list on each call. Its elements are the live entries, so changing
            // their flags changes this signal.
            return GetEnabledInputs(KeyList?.Values.ToList()).ToList();
        }

        public DateTime LastOnStamp
        {
            get
            {
                // The stamp is recomputed by a fresh scan on every read, and nothing is cached.
                return CheckLastOnStamp(keyList);
            }
        }

        /// <summary>
        /// Returns the stamp of the first enabled, bound leaf in key order, not the newest one.
        /// Double entries return their last read time and ignore Enabled. Nested lists contribute
        /// the maximum of their results. A fixed baseline value is returned when nothing qualifies,
        /// so callers should compare against it rather than test for a default DateTime.
        /// </summary>
        DateTime CheckLastOnStamp(Dictionary<int, IMaskInputBase> keyList)
        {
            DateTime retVal = new DateTime(2000, 1, 1);
            if (keyList != null)
            {
                foreach (KeyValuePair<int, IMaskInputBase> val in keyList)
                {
                    IMaskInputElement inputElement = val.Value as IMaskInputElement;
                    if (inputElement != null)
                    {
                        // For boolean entries, each type test returns when the entry is bound and
                        // enabled. An entry that is disabled or unbound falls through the
                        // remaining tests, and the loop moves on.
                        if (inputElement is IMaskInputBool)
                        {
                            //--- IMaskInputDigitalInput
                            if (inputElement is IMaskInputDigitalInput)
                            {
                                IMaskInputDigitalInput maskInputDigitalInput = (IMaskInputDigitalInput)inputElement;
                                // The cast to IInputBoolElement relies on each live element of
                                // these mask types being boolean, which AddElements ensures for
                                // entries it built.
                                if (maskInputDigitalInput.RefElement != null)
                                        if (maskInputDigitalInput.Enabled)
                                            return ((IInputBoolElement)maskInputDigitalInput.RefElement).LastOnStamp;
                            }
                            //---IMaskInputDirectoryNotExist
                            if (inputElement is IMaskInputDirectoryNotExist)
                            {
                                IMaskInputDirectoryNotExist maskInputDirectoryNotExist = (IMaskInputDirectoryNotExist)inputElement;
                                if (maskInputDirectoryNotExist.RefElement != null)
                                    if (maskInputDirectoryNotExist.Enabled)
                                        return ((IInputBoolElement)maskInputDirectoryNotExist.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputHDAlmostFull
                            if (inputElement is IMaskInputHDAlmostFull)
                            {
                                IMaskInputHDAlmostFull maskInputHDAlmostFull = (IMaskInputHDAlmostFull)inputElement;
                                if (maskInputHDAlmostFull.RefElement != null)
                                        if (maskInputHDAlmostFull.Enabled)
                                            return ((IInputBoolElement)maskInputHDAlmostFull.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputPos
                            if (inputElement is IMaskInputPos)
                            {
                                IMaskInputPos maskInputPos = (IMaskInputPos)inputElement;
                                if (maskInputPos.RefElement != null)
                                        if (maskInputPos.Enabled)
                                            return ((IInputBoolElement)maskInputPos.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputActionCounter
                            if (inputElement is IMaskInputActionCounter)
                            {
                                IMaskInputActionCounter maskInputActionCounter = (IMaskInputActionCounter)inputElement;
                                if (maskInputActionCounter.RefElement != null)
                                        if (maskInputActionCounter.Enabled)
                                            return ((IInputBoolElement)maskInputActionCounter.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputStreamSupervisor
                            if (inputElement is IMaskInputStreamSupervisor)
                            {
                                IMaskInputStreamSupervisor maskInputStreamSupervisor = (IMaskInputStreamSupervisor)inputElement;
                                if (maskInputStreamSupervisor.RefElement != null)
                                        if (maskInputStreamSupervisor.Enabled)
                                            return ((IInputBoolElement)maskInputStreamSupervisor.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputLoginError
                            if (inputElement is IMaskInputLoginError)
                            {
                                IMaskInputLoginError maskInputLoginError = (IMaskInputLoginError)inputElement;
                                if (maskInputLoginError.RefElement != null)
                                        if (maskInputLoginError.Enabled)
                                            return ((IInputBoolElement)maskInputLoginError.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputLoginOk
                            if (inputElement is IMaskInputLoginOk)
                            {
                                IMaskInputLoginOk maskInputLoginOk = (IMaskInputLoginOk)inputElement;
                                if (maskInputLoginOk.RefElement != null)
                                        if (maskInputLoginOk.Enabled)
                                            return ((IInputBoolElement)maskInputLoginOk.RefElement).LastOnStamp;
                            }
                            //---IMaskInputRecordingsLengthAlert
                            if (inputElement is IMaskInputRecordingsLengthAlert)
                            {
                                IMaskInputRecordingsLengthAlert maskInputRecordingsLengthAlert = (IMaskInputRecordingsLengthAlert)inputElement;
                                if (maskInputRecordingsLengthAlert.RefElement != null)
                                        if (maskInputRecordingsLengthAlert.Enabled)
                                            return ((IInputBoolElement)maskInputRecordingsLengthAlert.RefElement).LastOnStamp;
                            }
                            //---IMaskInputRecordingsGapAlert
                            if (inputElement is IMaskInputRecordingsGapAlert)
                            {
                                IMaskInputRecordingsGapAlert maskInputRecordingsGapAlert = (IMaskInputRecordingsGapAlert)inputElement;
                                if (maskInputRecordingsGapAlert.RefElement != null)
                                        if (maskInputRecordingsGapAlert.Enabled)
                                            return ((IInputBoolElement)maskInputRecordingsGapAlert.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputEmailError
                            if (inputElement is IMaskInputEmailError)
                            {
                                IMaskInputEmailError maskInputEmailError = (IMaskInputEmailError)inputElement;
                                if (maskInputEmailError.RefElement != null)
                                        if (maskInputEmailError.Enabled)
                                            return ((IInputBoolElement)maskInputEmailError.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputSmartError
                            if (inputElement is IMaskInputSmartError)
                            {
                                IMaskInputSmartError maskInputSmartError = (IMaskInputSmartError)inputElement;
                                if (maskInputSmartError.RefElement != null)
                                        if (maskInputSmartError.Enabled)
                                            return ((IInputBoolElement)maskInputSmartError.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputUserIsSleeping
                            if (inputElement is IMaskInputUserIsSleeping)
                            {
                                IMaskInputUserIsSleeping maskInputUserIsSleeping = (IMaskInputUserIsSleeping)inputElement;
                                if (maskInputUserIsSleeping.RefElement != null)
                                        if (maskInputUserIsSleeping.Enabled)
                                            return ((IInputBoolElement)maskInputUserIsSleeping.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputUserIsNotSleeping
                            if (inputElement is IMaskInputUserIsNotSleeping)
                            {
                                IMaskInputUserIsNotSleeping maskInputUserIsNotSleeping = (IMaskInputUserIsNotSleeping)inputElement;
                                if (maskInputUserIsNotSleeping.RefElement != null)
                                        if (maskInputUserIsNotSleeping.Enabled)
                                            return ((IInputBoolElement)maskInputUserIsNotSleeping.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputUserClickedBadButton
                            if (inputElement is IMaskInputUserClickedBadButton)
                            {
                                IMaskInputUserClickedBadButton maskInputUserClickedBadButton = (IMaskInputUserClickedBadButton)inputElement;
                                if (maskInputUserClickedBadButton.RefElement != null)
                                        if (maskInputUserClickedBadButton.Enabled)
                                            return ((IInputBoolElement)maskInputUserClickedBadButton.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputMotionDetection
                            if (inputElement is IMaskInputMotionDetection)
                            {
                                IMaskInputMotionDetection maskInputMotionDetection = (IMaskInputMotionDetection)inputElement;
                                if (maskInputMotionDetection.RefElement != null)
                                        if (maskInputMotionDetection.Enabled)
                                            return ((IInputBoolElement)maskInputMotionDetection.RefElement).LastOnStamp;
                            }
                            //--- IMaskInput_ThermalActionElement
                            if (inputElement is IMaskElement_Input_ThermalActionElement)
                            {
                                IMaskElement_Input_ThermalActionElement maskInput_ThermalActionElement = (IMaskElement_Input_ThermalActionElement)inputElement;
                                if (maskInput_ThermalActionElement.RefElement != null)
                                        if (maskInput_ThermalActionElement.Enabled)
                                            return ((IInputBoolElement)maskInput_ThermalActionElement.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputComunicateDetection
                            if (inputElement is IMaskInputComunicateDetection)
                            {
                                IMaskInputComunicateDetection maskInputComunicateDetection = (IMaskInputComunicateDetection)inputElement;
                                if (maskInputComunicateDetection.RefElement != null)
                                        if (maskInputComunicateDetection.Enabled)
                                            return ((IInputBoolElement)maskInputComunicateDetection.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputMotionDetectionZone
                            if (inputElement is IMaskInputMotionDetectionZone)
                            {
                                IMaskInputMotionDetectionZone maskInputMotionDetectionZone = (IMaskInputMotionDetectionZone)inputElement;
                                if (maskInputMotionDetectionZone.RefElement != null)
                                        if (maskInputMotionDetectionZone.Enabled)
                                            return ((IInputBoolElement)maskInputMotionDetectionZone.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputAnalytics
                            if (inputElement is IMaskInputAnalytics)
                            {
                                IMaskInputAnalytics maskInputAnalytics = (IMaskInputAnalytics)inputElement;
                                if (maskInputAnalytics.RefElement != null)
                                        if (maskInputAnalytics.Enabled)
                                            return ((IInputBoolElement)maskInputAnalytics.RefElement).LastOnStamp;
                            }
                            //--- IMaskInputMotionDetectionCounter
                            if (inputElement is IMaskInputMotionDetectionCounter)
                            {
                                IMaskInputMotionDetectionCounter maskInputMotionDetectionCounter = (IMaskInputMotionDetectionCounter)inputElement;
                                if (maskInputMotionDetectionCounter.RefElement != null)
                                        if (maskInputMotionDetectionCounter.Enabled)
                                            return ((IInputBoolElement)maskInputMotionDetectionCounter.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCPartitionAlarm)
                            {
                                IMaskInputDSCPartitionAlarm _inputElement = (IMaskInputDSCPartitionAlarm)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCPartitionArmed)
                            {
                                IMaskInputDSCPartitionArmed _inputElement = (IMaskInputDSCPartitionArmed)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCPartitionDisarmed)
                            {
                                IMaskInputDSCPartitionDisarmed _inputElement = (IMaskInputDSCPartitionDisarmed)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCPartitionTamper)
                            {
                                IMaskInputDSCPartitionTamper _inputElement = (IMaskInputDSCPartitionTamper)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCPartitionFault)
                            {
                                IMaskInputDSCPartitionFault _inputElement = (IMaskInputDSCPartitionFault)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCZoneAlarm)
                            {
                                IMaskInputDSCZoneAlarm _inputElement = (IMaskInputDSCZoneAlarm)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCZoneTamper)
                            {
                                IMaskInputDSCZoneTamper _inputElement = (IMaskInputDSCZoneTamper)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                            if (inputElement is IMaskInputDSCZoneOpen)
                            {
                                IMaskInputDSCZoneOpen _inputElement = (IMaskInputDSCZoneOpen)inputElement;
                                if (_inputElement.RefElement != null)
                                    if (_inputElement.Enabled)
                                        return ((IInputBoolElement)_inputElement.RefElement).LastOnStamp;
                            }
                        }
                        //------- double
                        if (inputElement is IMaskInputDouble)
                        {
                            // A bound double entry returns at once. A disabled double entry placed
                            // before an enabled boolean one therefore decides the result.
                            IMaskInputDouble maskInputDouble = (IMaskInputDouble)inputElement;
                            if (maskInputDouble.RefElement != null)
                                return maskInputDouble.LastReadStamp;
                        }
                    }

                    // Reached only by entries that did not return above.
                    IMaskInputElementList element = val.Value as IMaskInputElementList;
                    if (element != null)
                    {
                        DateTime ret = CheckLastOnStamp(element.KeyList);
                        // Only nested results are maximised. A direct leaf found later still
                        // returns immediately with its own stamp.
                        if (ret > retVal)
                            retVal = ret;
                    }
                }
            }
            // For example, if two nested lists yield stamps t1 and t2 and no direct leaf
            // qualifies, the later of the two is returned. If neither is after the baseline, the
            // baseline is returned.
            return retVal;
        }




        /// <summary>
        /// Throws if refElement is null or does not implement IIdentity.
        /// </summary>
        public override string ToString()
        {
            // Name is read through IIdentity and then converted with ToString, so a null Name also
            // throws.
            return ((IIdentity)refElement).Name.ToString();
        }

        /// <summary>
        /// The new instance is built with the same reference, so its constructor builds a fresh
        /// keyList first. That list is then replaced by the same entry objects from this one; the
        /// entries are shared, not copied. Setting Enabled on an entry in one signal therefore
        /// changes it in the other. Pending TriggerInputs are not carried over.
        /// </summary>
        public InputsSignal Clone()
        {
            InputsSignal retVal = new InputsSignal(refElement);
            // Fields are set directly, bypassing any property logic.
            retVal.enabled = enabled;
            retVal.inputBaseElement = inputBaseElement;
            retVal.logOperation = logOperation;
            // Copying the id again keeps it even when refElement is null and the constructor left
            // the id at zero.
            retVal.RefElementId = RefElementId;
            retVal.signalIsNegation = signalIsNegation;
            // This discards the list the constructor built. The source's keyList must be non-null,
            // or the loop below throws.
            retVal.keyList = new Dictionary<int, IMaskInputBase>();
            // Reads by position, which works because keys are always 0..Count-1.
            for (int i = 0; i < keyList.Count; i++)
                retVal.keyList.Add(i, keyList[i]);
            return retVal;
        }

        /// <summary>
        /// Copies the fields directly, bypassing the RefElement setter, so the target's keyList is
        /// not rebuilt. Its existing dictionary is cleared and filled with the shared entries, so
        /// the target's keyList must already be non-null.
        /// </summary>
        public void CopyTo(InputsSignal signal)
        {
            signal.enabled = this.enabled;
            signal.inputBaseElement = this.inputBaseElement;
            signal.logOperation = this.logOperation;
            signal.RefElementId = this.RefElementId;
            // Assigning the field directly skips CreateKeyList, so the target keeps its existing
            // dictionary object.
            signal.refElement = this.refElement;
            signal.signalIsNegation = this.signalIsNegation;
            // Clearing first is required, because Dictionary.Add throws on a key that already
            // exists.
            signal.keyList.Clear();
            for (int i = 0; i < keyList.Count; i++)
                signal.keyList.Add(i, keyList[i]);
        }

        /// <summary>
        /// Compares the settings, the references and each entry by position. Entry equality is
        /// delegated to the entry types. Both keyLists must be non-null.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The type comparison is exact, so a subclass instance never equals a base instance,
            // or the reverse.
            if (obj == null || !obj.GetType().Equals(this.GetType()))
            {
                return false;
            }
            else
            {
                InputsSignal db = (InputsSignal)obj;
                if (db == null)
                    return false;
                if (!db.enabled.Equals(this.enabled))
                    return false;
                // object.Equals treats two nulls as equal and otherwise calls the first argument's
                // Equals.
                if (!object.Equals(db.inputBaseElement, this.inputBaseElement))
                    return false;
                if (!db.logOperation.Equals(this.logOperation))
                    return false;
                if (!db.RefElementId.Equals(this.RefElementId))
                    return false;
                if (!object.Equals(db.refElement, this.refElement))
                    return false;
                if (!db.signalIsNegation.Equals(this.signalIsNegation))
                    return false;
                //---
                if (!db.keyList.Count.Equals(this.keyList.Count))
                    return false;

                for (int i = 0; i < keyList.Count; i++)
                {
                    // Each entry in this signal must be non-null, or this call throws.
                    if (!keyList[i].Equals(db.keyList[i]))
                        return false; ;
                }

                return true;
            }
        }

        /// <summary>
        /// Falls back to reference identity, so two instances that are Equal may still hash
        /// differently.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copies only the Enabled flags from another key list. It applies a flag only where the
        /// key exists here and both entries point at the same live input by reference, so entries
        /// bound to other inputs after a rebuild are left alone. Nested lists are not descended
        /// into.
        /// </summary>
        public void EnableKeyListElements(Dictionary<int, IMaskInputBase> _keyList)
        {
            // Only top-level keys are visited. Entries are paired by key position, so the pairing
            // is meaningful only when both trees were built in the same order.
            foreach (var item in _keyList)
            {
                // Keys found only in the argument are ignored. Keys found only here keep their
                // current flags.
                if (keyList.ContainsKey(item.Key))
                {
                    // == on the interface compares references. An entry rebound to a new live
                    // object after Init does not take the flag, while two unbound entries, both
                    // null, do.
                    if (keyList[item.Key].RefElement == item.Value.RefElement)
                        keyList[item.Key].Enabled = item.Value.Enabled;
                }
            }
        }
    }
}
