/*
 * Represents an IP-connected alarm system as a list of central units that callers can look up or
 * remove. A Check string with change tracking signals when the value stored last differs from the
 * one before it. Here the struct overload of AddCentral returns false, and the parameter overload
 * only refreshes ConfigStamp and returns true. Only removal by data refreshes the stamp on
 * deletion.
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
    /// class representing an alarm system device
    /// </summary>
    [Serializable]
    public class DeviceSystem : DeviceIP, IDeviceSystem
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
                // Each assignment keeps the previous value, so IsCheckChanged compares the last
                // two: "" then "A" counts as changed, and "A" again counts as unchanged.
                checkOld = check;
                check = value;
            }
        }
        public void ClearCheck()
        { 
            // Resetting both values makes IsCheckChanged false until an assignment brings a
            // different value.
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
        public DeviceSystem()
        {
            Name = "DSC";
        }

        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }

        public bool AddCentral(StructCentralAll daneCentralki)
        {
            return false;
        }

        public bool AddCentral(string type, string version, string name, int numZones, int numPartitions, int numOutput, int numUsers) 
        {
            try 
            {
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
            // The scan does not stop at a match, so if several centrals share the index the last
            // one is removed. The foreach cast requires every element to be a DeviceCentral.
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
                // Matches by the Equals of the central's data struct; as above, the last match is
                // the one removed.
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
        /// Read-only access to the same list field; with no setter, callers can change the contents
        /// but cannot swap the list.
        /// </summary>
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
        /// Searches only the direct centrals and returns the first with a matching id, or null when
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
