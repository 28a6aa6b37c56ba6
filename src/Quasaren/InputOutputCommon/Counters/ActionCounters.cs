/*
 * Holds the list of counters and keeps it in step with a list from elsewhere, matching entries by
 * Id. The copy constructor and UpdateList add copies made by CreateWorkingOrClientCopy, so added
 * items own their camera lists. Value lookups and setters use the first counter with a given Id
 * and return null or false when there is none. Two checks count how many counters watch a camera.
 */
using Quasaren.Common.Base;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Quasaren.InputOutputCommon.Counters
{
    [Serializable]
    public class ActionCounters
    {
        private List<ActionCounter> list;
        public ActionCounters()
        {
            List = new List<ActionCounter>();
        }

        public ActionCounters(ActionCounters previous)
            : this()
        {
            // Relies on this() having created list first; previous and its List must not be null.
            foreach (var item in previous.List)
                list.Add(item.CreateWorkingOrClientCopy());
        }

        public List<ActionCounter> List
        {
            get
            {
                return list;
            }
            set
            {
                list = value;
            }
        }

        public bool Exists(string CounterName)
        {
            return list.Exists(i => i.Name == CounterName);
        }

        /// <summary>
        /// isRemote means values and ip come from another server; a local sync keeps the current
        /// values of existing items.
        /// </summary>
        public void UpdateList(List<ActionCounter> newList, string ip = "")
        {
            bool isRemote = ip != "";

            //zbuduj liste do usuniecia
            List<int> itemsToDelete = new List<int>();
            foreach (ActionCounter item in List)
            {
                // Removal looks only at Id, so items of every server that are absent from newList
                // are dropped.
                if (!newList.Exists(re => re.Id == item.Id))
                    itemsToDelete.Add(item.Id);
            }

            //usun elementy
            foreach (int itemToRemove in itemsToDelete)
                List.RemoveAll(re => re.Id == itemToRemove);

            //dodaj nowe / uaktualnij
            foreach (ActionCounter item in newList)
            {
                ActionCounter existItem = List.FirstOrDefault(i => i.Id == item.Id);
                if (existItem != null)
                {
                    existItem.Name = item.Name;
                    // Assigns the same list object, so from here on existItem and the newList item
                    // share one camera list.
                    existItem.CameraIdList = item.CameraIdList;
                    if (isRemote)
                    {
                        // This is a silent set: the reset check and the condition update still
                        // run, but nothing is logged.
                        existItem.SetValueWithoutLog(item.CounterValue);
                        existItem.ServerIp = ip;
                    }
                }
                else
                {
                    var tmpItem = item.CreateWorkingOrClientCopy();
                    // A remote item only takes the ip; a local one re-applies its own value
                    // through SetValueManual, which runs the reset check and writes a log line.
                    if (isRemote)
                        tmpItem.ServerIp = ip;
                    else
                        tmpItem.SetValueManual(tmpItem.CounterValue);
                    List.Add(tmpItem);
                }
            }
        }

        /// <summary>
        /// Matches Id, as the other lookups do.
        /// </summary>
        public ActionCounter ReturnIfCounterExist(int CounterId)
        {
            ActionCounter item = list.FirstOrDefault(i => i.Id == CounterId);
            return item;
        }

        public int? GetCounterValue(int Id)
        {
            ActionCounter ob = List.FirstOrDefault(a => a.Id == Id);
            if (ob != null)
                return ob.CounterValue;
            return null;
        }

        public bool SetCounterValue(int Id, int value)
        {
            ActionCounter ob = List.FirstOrDefault(a => a.Id == Id);
            if (ob != null)
            {
                ob.SetValueWithoutLog(value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false as soon as any counter lists the camera.
        /// </summary>
        public bool CameraIsNotAlreadyAdded(int camID)
        {
            foreach (var item in List)
            {
                if (item.CameraIdList.Contains(camID))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Counts counters, not occurrences: a camera listed in 4 counters gives true, and in 5
        /// counters gives false.
        /// </summary>
        public bool CamerasAddingLimitIsNotReached(int camID)
        {
            int camerasLimit = 5;
            int numberOfItemWithCertainCam = 0;

            foreach (var item in List)
            {
                if (item.CameraIdList.Contains(camID))
                    numberOfItemWithCertainCam++;
            }
            return camerasLimit > numberOfItemWithCertainCam;
        }
    }
}
