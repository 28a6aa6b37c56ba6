/*
 * Masks a directory size change input. The typed element is mirrored into the base class, and IsOn
 * returns _active only for an active element on an enabled mask, _unkonwn with no element, and
 * _inactive otherwise.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Quasaren.Common.Interfaces.InputOutput.Recorder;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    /// <summary>
    /// There is no Equals override here, so comparison falls to MaskElementInputBool, whose exact
    /// type check keeps masks of other classes apart; configs apply without an Id match.
    /// </summary>
    [Serializable]
    public class MaskElementInputDirectoryChangeSize : MaskElementInputBool, IMaskInputDirectoryChangeSize
    {
        [NonSerialized]
        private IInput_DirectoryChangeSize refElement;

        #region constructors
        public MaskElementInputDirectoryChangeSize() : base() { }
        public MaskElementInputDirectoryChangeSize(IInput_DirectoryChangeSize _refElement) : base()
        {
            RefElement = _refElement;
        }
        public MaskElementInputDirectoryChangeSize(IInput_DirectoryChangeSize _refElement, int _level) : base()
        {
            RefElement = _refElement;
            level = _level;
        }
        #endregion
        #region Get Set
        [XmlIgnore]
        public IInput_DirectoryChangeSize RefElement
        {
            get { return refElement; }
            set
            {
                refElement = value;
                base.RefElement = value;
            }
        }
        #endregion

        public override InputOutputState IsOn()
        {
            if (refElement == null)
                return InputOutputState._unkonwn;
            else if (refElement.IsOn == InputOutputState._active && enabled)
                return InputOutputState._active;
            else
                return InputOutputState._inactive;
        }
    }
}
