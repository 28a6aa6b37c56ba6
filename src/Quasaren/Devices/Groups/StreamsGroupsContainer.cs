using System;
using System.Collections.Generic;
using System.IO;
using Quasaren.Common.Base;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.Groups
{
    /// <summary>
    /// Class stores all streams groups.
    /// </summary>
    [Serializable]
    public sealed class StreamsGroupsContainer
    {
        #region Last modification.

        /// <summary>
        /// Updated by Add, Remove and Move, and by ItemsChanged from any group that Add or OnLoad
        /// has subscribed to.
        /// </summary>
        public DateTime TimeLastModification { get { return lastModification; } }

        #endregion

        #region Add and move groups.
        /// <summary>
        /// Adding new group to collection.
        /// </summary>
        /// <param name="group">Group for adding.</param>
        public void Add(StreamsGroup group)
        {
            Groups.Add(group);
            // The subscription lets edits made inside a group update lastModification.
            group.ItemsChanged += new System.ComponentModel.PropertyChangedEventHandler(ItemsChanged);
            lastModification = DateTime.Now;
        }
        /// <summary>
        /// Remove selected group.
        /// </summary>
        /// <param name="group">Group to remove.</param>
        public void Remove(StreamsGroup group)
        {
            Groups.Remove(group);
            group.ItemsChanged -= new System.ComponentModel.PropertyChangedEventHandler(ItemsChanged);
            lastModification = DateTime.Now;
        }
        /// <summary>
        /// Move group from one place to one place.
        /// </summary>
        /// <param name="groupsToMove">Group to move</param>
        /// <param name="place">Place in collection where group should</param>
        public void Move(List<StreamsGroup> groupsToMove, StreamsGroup place)
        {
            // Each moved group ends up directly after place. For example, [A,B,C,D] with D moved
            // to B gives [A,B,D,C], and with A moved to C gives [B,C,A,D].
            int _index_after = Groups.IndexOf(place);
            foreach (StreamsGroup group in groupsToMove)
            {
                int _index_before = Groups.IndexOf(group);
                Groups.RemoveAt(_index_before);
                if (_index_before > _index_after)
                    _index_after++;
                Groups.Insert(_index_after, group);
            }
            lastModification = DateTime.Now;
        }

        #endregion
        /// <summary>
        /// Add assigns for every group.Important manipulations when device is deserializing.
        /// </summary>
        public void OnLoad()
        {
            foreach (StreamsGroup group in Groups)
            {
                // The handler is detached before it is attached, so calling OnLoad more than once
                // leaves one handler per group.
                group.ItemsChanged -= new System.ComponentModel.PropertyChangedEventHandler(ItemsChanged);
                group.ItemsChanged += new System.ComponentModel.PropertyChangedEventHandler(ItemsChanged);
            }
        }
        private void ItemsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            lastModification = DateTime.Now;
        }
        #region Storage.

        private static string DeviceGroupConfigurationPath
        {
            get
            {
                // One folder per user group, named by its QuasarenId. The cast throws if
                // UserManager or CurrentGroup is null, or if CurrentGroup is not a QuasarenObject.
                return Path.Combine(Paths.UsersConfigurationDirectory, ((QuasarenObject)BaseQuasarenRoot.UserManager.CurrentGroup).QuasarenId.ToString());
            }
        }
        /// <summary>
        /// Any exception, including a failure to resolve the folder, is reported as false.
        /// </summary>
        public static bool SaveGroups(StreamsGroupsContainer groups)
        {
            try
            {
                if (!Directory.Exists(DeviceGroupConfigurationPath))
                    Directory.CreateDirectory(DeviceGroupConfigurationPath);

                string file = Path.Combine(DeviceGroupConfigurationPath, "StreamsGroups.nconfig");

                Storage.Save(file, groups, Seldelor.Utilities.Serializers.SerializationMethod.Soap, false, false);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true only when the stored container was read. In every other case groups is a
        /// new empty container and the result is false. Exceptions from Storage.Load are not caught
        /// here, because the try has only an empty finally.
        /// </summary>
        public static bool LoadChannelGroupFromUserGroup(out StreamsGroupsContainer groups)
        {
            try
            {
                if (BaseQuasarenRoot.UserManager != null)
                {
                    string file = Path.Combine(DeviceGroupConfigurationPath, "StreamsGroups.nconfig");
                    Storage.Load<StreamsGroupsContainer>(file, out groups);
                    // A null result means the groups could not be restored, so the caller gets an
                    // empty set.
                    if (groups == null)
                    {
                        groups = new StreamsGroupsContainer();
                        return false; // Return that all groups are losted.
                    }
                    else
                        groups.OnLoad();


                    return true;
                }
            }
            finally
            {
            }

            groups = new StreamsGroupsContainer();
            return false;
        }
        #endregion

        #region Properties.
        public List<StreamsGroup> Groups { get; private set; } = new List<StreamsGroup>();
        private DateTime lastModification = DateTime.Now;
        #endregion
    }
}
