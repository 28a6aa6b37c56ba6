/*
 * Masks a video analytics input as an edge trigger. IsOn reports _active once for each new
 * LastOnStamp from the referenced element, and only when the mask is enabled and the event data
 * passes the object-type and move-direction filters. The last seen stamp is kept per instance and
 * is not serialized, so after deserialization it holds the default DateTime and the next stamp
 * read counts as new.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputAnalytics : MaskElementInputBoolWithId, IMaskInputAnalytics
    {
        [NonSerialized]
        private IInput_Analytics refElement;
        [NonSerialized]
        private DateTime timeLastTrigger;

        #region constructor
        public MaskElementInputAnalytics() : base() {}
        public MaskElementInputAnalytics(IInput_Analytics _refElement) : base()
        {
            RefElement = _refElement;
            if (refElement != null) 
                Id = refElement.Id;
        }
        public MaskElementInputAnalytics(IInput_Analytics _refElement, int _level) : base()
        {
            RefElement = _refElement;
            level = _level;

            if (refElement != null) 
                Id = refElement.Id;
        }
        #endregion

        #region get set
        [XmlIgnore]
        public IInput_Analytics RefElement
        {
            get { return refElement; }
            set
            {
                refElement = value;
                base.RefElement = value;
            }
        }

        /// <summary>
        /// The value all turns off this filter; any other value must equal the Type of the event's
        /// AreaObjectCounters data, and VcaMoveDirection works the same way against Direction.
        /// </summary>
        public ObjectType VcaObjectType { get; set; }
        public MoveDirection VcaMoveDirection { get; set; }
        #endregion

        public override InputOutputState IsOn()
        {
            if (RefElement == null)
                return InputOutputState._unkonwn;
            else
            {
                DateTime ldt = ((RefElement.LastOnStamp));
                // The stamp is recorded before enabled is checked, so an event that arrives while
                // the mask is disabled is used up and does not fire once the mask is enabled.
                // Repeated calls with the same stamp return _inactive.
                if (ldt != timeLastTrigger)
                {
                    timeLastTrigger = ldt;
                    if (enabled)
                    {
                        if (VcaObjectType == ObjectType.all &&
                            VcaMoveDirection == MoveDirection.all)
                            return InputOutputState._active;
                        else
                        {
                            bool objOk = VcaObjectType == ObjectType.all;
                            // When Data is not an AreaObjectCounters, the null-conditional yields
                            // null, the comparison is false, and a specific filter rejects the
                            // event. Example: a specific VcaObjectType with direction all makes
                            // moveOk true, so the result rests on the Data's Type alone.
                            if (!objOk && (RefElement.Data as Quasaren.Common.VssCommon.VideoEvents.Data.AreaObjectCounters)?.Type == VcaObjectType)
                                objOk = true;

                            bool moveOk = VcaMoveDirection == MoveDirection.all;
                            if (!moveOk && (RefElement.Data as Quasaren.Common.VssCommon.VideoEvents.Data.AreaObjectCounters)?.Direction == VcaMoveDirection)
                                moveOk = true;
            
                            if (moveOk && objOk)
                                return InputOutputState._active;
                        }
                    }
                }
                return InputOutputState._inactive;
            }
        }

        /// <summary>
        /// Id and the two Vca filters are not compared here, so masks that differ only in those
        /// count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputAnalytics m = (MaskElementInputAnalytics)obj;
            if (m == null)
                return false;

            if (m.enabled != this.enabled)
                return false;
            if (m.lastReadStamp != this.lastReadStamp)
                return false;
            if (m.level != this.level)
                return false;

            if (!object.Equals(m.refElement, this.refElement))
                return false;

            return true;
        }

        public override int GetHashCode() => base.GetHashCode();
    }
}
