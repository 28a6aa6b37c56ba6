/*
 * A named, ordered list of stream ids that raises ItemsChanged with the property name Items when
 * Add or Remove changes it. Only Name and StreamIdList take part in XML serialization, and the
 * IQuasarenObject members do no work.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Enums;
using System.ComponentModel;
using static Quasaren.Common.Root;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Vss.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices.Groups
{
    [Serializable]
    public class StreamsGroup : IQuasarenObject, IStreamsGroup
    {
        [XmlIgnore]
        public String Description { get; set; }

        [XmlIgnore]
        public String TextState { get; set; }

        [XmlIgnore]
        public bool Enabled { get; set; }

        [XmlIgnore]
        public bool AllowControl { get; set; }

        #region item collection
        public string Name { get; set; } = "Group";

        public List<int> StreamIdList { get; private set; } = new List<int>();

        public event PropertyChangedEventHandler ItemsChanged;

        /// <summary>
        /// Returns index of specified item.
        /// </summary>
        /// <param name="item">Item to look for.</param>
        /// <returns>Index of item in collection.</returns>
        public int IndexOf(int item)
        {
            return StreamIdList.IndexOf(item);
        }
        /// <summary>
        /// Add method, adds specified item to collection.
        /// </summary>
        /// <param name="id">Item to add.</param>
        public void Add(int id)
        {

            // Appends even if the id is already present, unlike the list overloads.
            StreamIdList.Add(id);

            OnItemsChanged();
        }
        /// <summary>
        /// Skips ids already present and raises ItemsChanged once, even if nothing was added.
        /// </summary>
        public void Add(List<int> items)
        {
            // Add new ones.
            foreach (int item in items)
            {
                if (!StreamIdList.Contains(item))
                    StreamIdList.Add(item);
            }

            OnItemsChanged();
        }
        /// <summary>
        /// Places the items one after another, right after the element at index, moving any that
        /// are already present, and raises ItemsChanged once per item. For [1,2,3,4] with items [4]
        /// and index 1, the 4 is removed from position 3 and inserted at 2, giving [1,2,4,3]. An
        /// index of -1 inserts at the front.
        /// </summary>
        public void Add(List<int> items, int index)
        {
            int position = index;
            foreach (int item in items)
            {
                if (StreamIdList.Contains(item))
                {
                    int previousIndex = StreamIdList.IndexOf(item);
                    StreamIdList.RemoveAt(previousIndex);
                    // Removing an earlier element shifts the target left by one, so position
                    // follows it.
                    if (previousIndex <= position)
                        position--;
                }

                if (!StreamIdList.Contains(item))
                    StreamIdList.Insert(++position, item);


                OnItemsChanged();
            }
        }

        /// <summary>
        /// Raises ItemsChanged only when the id was present, and removes only its first occurrence.
        /// </summary>
        public void Remove(int item)
        {
            if (StreamIdList.Contains(item))
            {
                StreamIdList.Remove(item);
                OnItemsChanged();
            }
        }
        protected void OnItemsChanged()
        {
            if (ItemsChanged != null)
                ItemsChanged(this, new PropertyChangedEventArgs("Items"));
        }

        /// <summary>
        /// Removes the first occurrence of each id without raising ItemsChanged.
        /// </summary>
        public void removeDeletedStreams(int[] streamId)
        {
            foreach (var id in streamId)
            {
                StreamIdList.Remove(id);
            }
        }

        #endregion
        #region IQuasarenObject Members

        [XmlIgnore]
        public int QuasarenId { get; set; } = -10;
        [XmlIgnore]
        public int QuasarenDBId { get; set; } = -10;
        [XmlIgnore]
        public bool Visible { get; set; } = true;
        [XmlIgnore]
        public bool IsDisposedQuasarenObject { get; set; }


        /// <summary>
        /// These IQuasarenObject members are placeholders: the init methods do nothing, and the
        /// lookup below always returns null.
        /// </summary>
        public string CloseInit(Quasaren.Common.Interfaces.ICmd cmd)
        {
            return "";
        }
        public IQuasarenObject GetQuasarenObject(int _quasarenId)
        {
            return null;
        }
        public string OpenInit(Quasaren.Common.Interfaces.ICmd cmd)
        {
            return "";
        }

        #endregion
    }

    
}
