/*
 * Holds the supervisors of the local machine and of remote servers in one list. UpdateList merges
 * a list from one source into it by QuasarenId. The copy constructor and UpdateList add clones,
 * which start without conditions. StreamSupervisorsEngine owns an instance and persists it.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.InputOutputCommon.Stream
{
    [Serializable]
    public class StreamSupervisors
    {
        private List<StreamSupervisor> list;
        public StreamSupervisors()
        {
            List = new List<StreamSupervisor>();
        }

        public StreamSupervisors(StreamSupervisors previous)
            : this()
        {
            // Relies on this() having created list first.
            foreach (var item in previous.List)
                list.Add(item.Clone() as StreamSupervisor);
        }

        public List<StreamSupervisor> List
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

        public bool Exists(string Name)
        {
            // Matches on Name only, across every server.
            return list.Exists(i => i.Name == Name);
        }

        /// <summary>
        /// Syncs with newList by QuasarenId. An empty ip means the local list. Only items whose
        /// ServerIp equals ip are removed, so syncing one server leaves the items of others alone.
        /// </summary>
        public void UpdateList(List<StreamSupervisor> newList, string ip = "")
        {
            bool isRemote = ip != "";

            //zbuduj liste do usuniecia
            List<int> itemsToDelete = new List<int>();
            foreach (StreamSupervisor item in List)
            {
                if (!newList.Exists(re => re.QuasarenId == item.QuasarenId) && item.ServerIp == ip)
                    itemsToDelete.Add(item.QuasarenId);
            }

            //usun elementy
            foreach (int itemToRemove in itemsToDelete)
                List.RemoveAll(re => re.QuasarenId == itemToRemove);

            //dodaj nowe / uaktualnij
            foreach (StreamSupervisor item in newList)
            {
                // Matching is by QuasarenId alone, so on a remote sync an item known from another
                // server can be taken over and its ServerIp rewritten.
                StreamSupervisor existItem = List.FirstOrDefault(i => i.QuasarenId == item.QuasarenId);
                if (existItem != null)
                {
                    existItem.Name = item.Name;
                    // Shares the newList item's list object rather than copying it.
                    existItem.CameraIdList = item.CameraIdList;

                    if (isRemote)
                        existItem.ServerIp = ip;
                }
                else
                {
                    // New items are cloned, so they get their own camera list but none of the
                    // incoming item's conditions.
                    var tmpItem = item.Clone() as StreamSupervisor;
                    if (isRemote)
                        tmpItem.ServerIp = ip;
                    List.Add(tmpItem);
                }
            }
        }
    }
}
