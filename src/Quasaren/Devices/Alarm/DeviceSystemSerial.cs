/*
 * Represents a serially connected alarm system as a list of central units that it creates, removes
 * and looks up. It can also hide the partitions and zones of the first central whose numbers
 * exceed a limit. New centrals are built with this object and its alarm-system source; because the
 * source is not serialized, it is null after loading and new centrals receive null until it is
 * reassigned. A Check string with change tracking marks when the value stored last differs from
 * the one before it. Adding a central and removing one by its data both refresh ConfigStamp.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common;
using Quasaren.Common.Enums.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Enums;
using Quasaren.Common.Structs.Devices.Alarm;

namespace Quasaren.Devices.Alarm
{
    /// <summary>
    /// class representing a serially connected alarm system device
    /// </summary>
    [Serializable]
    public class DeviceSystemSerial : DeviceIP, IDeviceSystemSerial, IDeviceSystem
    {
        #region Manage parent (SourceAlarmSystem)

        [NonSerialized]
        private ISourceAlarmSystem sourceAlarmSystem;
        [XmlIgnore]        public ISourceAlarmSystem SourceAlarmSystem
        {
            get { return sourceAlarmSystem; }
            set { sourceAlarmSystem = value; }
        }

        #endregion

        #region Check
        // umożliwia wymuszenie wczytania grup z device (gdy zmieniona została ilość wejść)
        public string Check
        { 
            get
            {
                return check;
            }
            set
            {
                // Keeping the prior value lets IsCheckChanged report whether the latest assignment
                // differed, e.g. "A" then "B" is a change.
                checkOld = check;
                check = value;
            }
        }
        public void ClearCheck()
        { 
            check = "";
            checkOld = "";
        }
        public bool IsCheckChanged
        { 
            get
            {
                return ((check == checkOld) ? false : true);
            }
        } 
        #endregion

        /// <summary>
        /// identyczna struktura jak wykryta w device
        /// </summary>
        [XmlIgnore]
        public List<IDeviceCentral> centralList = new List<IDeviceCentral>();

        private string check = "";
        private string checkOld = "";

        /// <summary>
        /// konstruktor
        /// </summary>
        public DeviceSystemSerial()
        {
            Name = "DSC";
        }

        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }

        public bool AddCentral(StructCentralAll daneCentralki)
        {
            // If building the central throws, nothing is added and the method returns false;
            // ConfigStamp is refreshed only after a successful add.
            try 
            {
                DeviceCentral central = new DeviceCentral(this, this.SourceAlarmSystem, daneCentralki);
                CentralList.Add(central);
                ConfigStamp = DateTime.Now;

                return true;
            }
            catch (System.Exception) 
            {
                return false;
            }
        }

        public bool AddCentral(string type, string version, string name, int numZones, int numPartitions, int numOutput, int numUsers) 
        {
            try 
            {
                // Same path as the struct overload, but the central is built from separate type,
                // version, name and counts.
                DeviceCentral central = new DeviceCentral(this, this.SourceAlarmSystem, type, version, name, numZones, numPartitions, numOutput, numUsers);
                CentralList.Add(central);
                ConfigStamp = DateTime.Now;

                return true;
            }
            catch (System.Exception) 
            {
                return false;
            }
        }
        public bool DeleteCentral(int index)
        {
            
            DeviceCentral central = null;
            // If indices repeat, the last match wins; every element must be a DeviceCentral for
            // the foreach cast to succeed.
            foreach (DeviceCentral aDevCentral in this.CentralList)
            {
                if (aDevCentral.Data.INDEX_OBIEKTU == index)
                {
                    central = aDevCentral;
                }
            } 
            if (central != null)
            {
                this.CentralList.Remove(central);
                return true;
            }
            return false;
        }
        public bool DeleteCentral(StructCentralAll daneCentralki)
        {
            DeviceCentral central = null;
            foreach (DeviceCentral aDevCentral in this.CentralList)
            {
                // Compared with the data struct's Equals; the last equal entry is the one removed.
                if (aDevCentral.Data.Equals(daneCentralki))
                {
                    central = aDevCentral;
                }
            } 
            if (central != null)
            {
                this.CentralList.Remove(central);
                ConfigStamp = DateTime.Now;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works on the first central only, so the list must not be empty. Partitions numbered
        /// above the limit are hidden and the rest are shown, e.g. limit 4 hides 5 and up and shows
        /// 4 and below.
        /// </summary>
        public void SetVisiblePartitions(int maxPartitions)
        {
            foreach (IDevicePartition partition in CentralList[0].DevicePartitionCollection.DevicePartitionList)
                if (partition.PartitionData.num > maxPartitions)
                    partition.Hidden = true;
                else
                    partition.Hidden=false;
        }

        /// <summary>
        /// Zone counterpart of SetVisiblePartitions, also limited to the first central: with
        /// maxZones 8, zone 9 is hidden and zone 8 is shown again if it had been hidden.
        /// </summary>
        public void SetVisibleZones(int maxZones)
        {
            foreach (IDeviceZone zone in CentralList[0].DeviceZoneCollection.DeviceZoneList)
                if (zone.ZoneData.num > maxZones)
                    zone.Hidden = true;
                else
                    zone.Hidden = false;
        }

        [XmlIgnore]
        public List<IDeviceCentral> CentralList { get { return centralList; } }

        [XmlIgnore]
        public override List< ICameraStream> Channels
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Compares only each direct central's own id and returns the first match, or null when
        /// none matches.
        /// </summary>
        public override IQuasarenObject GetQuasarenObject(int _quasarenId)
        {
            foreach (DeviceCentral device in centralList)
                if (device.QuasarenId == _quasarenId)
                    return device;
            return null;
        }
    }
}
