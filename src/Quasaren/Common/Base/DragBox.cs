/*
 * Wraps the source object of a UI drag-and-drop operation. Each DragBox registers its object in a
 * static, locked dictionary under a fresh Guid, and the finalizer removes that entry again. The
 * object field is not serialized, so a serialized copy keeps only the Guid, and Obj falls back to
 * looking the object up by it. DragBoxElement stores its items as a List, and CameraDragBox and
 * DeviceDragBox fix the item type.
 */
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Base
{
    public class CameraDragBox : DragBoxElement<ICamera>
    {
        public CameraDragBox(ICamera element) : base(element)
        {
        }

        public CameraDragBox(List<ICamera> elements) : base(elements)
        {
        }
    }

    public class DeviceDragBox : DragBoxElement<IDevice>
    {
        public DeviceDragBox(IDevice element) : base(element)
        {
        }

        public DeviceDragBox(List<IDevice> elements) : base(elements)
        {
        }
    }
    /// <summary>
    /// Class to UI Drag & Drop operation
    /// </summary>
    [Serializable]
    public class DragBox
    {
        [NonSerialized]
        protected object obj = null;       // Source object

        protected object Obj
        {
            get
            {
                if (obj == null)
                    return GetObject();
                else
                    return obj;
            }
        }

        public Type TypeOfObject
        {
            get { return obj.GetType(); }
        }
        /// <summary>
        /// True when the object's type is t or derives from t. Interfaces are not matched, because
        /// IsSubclassOf follows only base classes.
        /// </summary>
        public bool IsType(Type t)
        {
            if (TypeOfObject == t)
                return true;
            if (TypeOfObject.IsSubclassOf(t))
                return true;

            return false;
        }

        private static readonly Dictionary<Guid, object> _dictOfDragDropLocalKeyToDragDropSource =
                            new Dictionary<Guid, object>();

        Guid _guid = Guid.NewGuid();

        public DragBox(object obj)
        {
            this.obj = obj;
            // The dictionary entry keeps the object reachable until this DragBox is finalized.
            lock (_dictOfDragDropLocalKeyToDragDropSource)
                _dictOfDragDropLocalKeyToDragDropSource.Add(_guid, obj);
        }

        public object GetObject()
        {
            object obj;
            lock (_dictOfDragDropLocalKeyToDragDropSource)
                _dictOfDragDropLocalKeyToDragDropSource.TryGetValue(_guid, out obj);
            return obj;
        }

        ~DragBox()
        {
            lock (_dictOfDragDropLocalKeyToDragDropSource)
                _dictOfDragDropLocalKeyToDragDropSource.Remove(_guid);
        }
    }

    public class DragBoxElement<T> : DragBox
    {
        public DragBoxElement(List<T> elements) : base(elements)
        {
        }

        /// <summary>
        /// A single element is wrapped in a one-item list, so Items behaves the same for both
        /// constructors.
        /// </summary>
        public DragBoxElement(T element) : base(new List<T>(new[] { element }))
        {
        }

        public List<T> Items
        {
            // Reads the field directly, so this is null when obj is null or holds something other
            // than a List<T>.
            get { return obj as List<T>; }
        }

        public T FirstItems
        {
            get
            {
                if (Items != null && Items.Count > 0)
                    return Items[0];

                return default(T);
            }
        }
        /// <summary>
        /// INDEX of Num Element in Items
        /// </summary>
        int numElement = -1;
        public int NumElement
        {
            get
            {
                // The stored index is reported only for a one-item list; any other count gives -1.
                if (Items.Count == 1)
                {
                    return numElement;
                }

                return -1;
            }
            set
            {
                numElement = value;
            }
        }
    }
}
