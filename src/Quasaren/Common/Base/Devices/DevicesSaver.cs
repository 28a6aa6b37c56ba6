/*
 * Keeps a serializable selection of device IDs, each with a list of element IDs, and answers
 * whether a device, or an element of a device, is selected. AddDevice refuses a device ID already
 * present, and AddElement only adds to devices already added. DevicesSaverAdmin overrides both
 * checks so that every device and element counts as selected.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Interfaces;
using System.Linq;

namespace Quasaren.Common.Base.Devices
{
    [Serializable]
    public class DevicesSaver : IConfigurationSave
    {
        List<DeviceSaver> devices = new List<DeviceSaver>();

        public DevicesSaver()
        {        }

        public List<DeviceSaver> Devices
        {
            get
            {
                // Recreates the list when it has been set to null, so readers of the property
                // never get null.
                if (devices == null)
                {
                    devices = new List<DeviceSaver>();
                }      
                return devices;
            }
            set 
            {
                devices = value;
            }
        }
        public bool Clear()
        {
            devices.Clear();
            return true;
        }

        /// <summary>
        /// Appends the element to each entry with this device ID without checking for repeats; an
        /// unknown device ID adds nothing, and the result is false in every case.
        /// </summary>
        public bool AddElement(int devID, int elementID)
        {
            foreach (DeviceSaver d in devices)
            {
                if (d.DeviceID == devID)
                {
                    d.ElementIDList.Add(elementID);
                }
            }
            return false;
        }

        public bool AddDevice(int devID)
        {
            foreach (DeviceSaver d in devices)
            { 
                if (d.DeviceID == devID)
                {
                    // Device IDs stay unique through this method: a repeat is refused and the
                    // result is false.
                    return false;
                }
            }
            devices.Add(new DeviceSaver(devID));
            return true;
        }


        public void ElementsClear(int deviceID)
        {
            foreach (DeviceSaver d in devices)
            {
                if (d.DeviceID == deviceID)
                {
                    d.ElementIDList.Clear();
                }
            }
            
        }
        
        public virtual bool isCheckedDevice(int devID)
        {
            DeviceSaver dev = devices.Where(d => d.DeviceID == devID).FirstOrDefault();
            if (dev != null ) return true;
            return false;
        }

        public virtual bool isCheckedElement(int devID, int elementID)
        {
            DeviceSaver dev = devices.Where(d => d.DeviceID == devID).FirstOrDefault();
            if (dev != null)
            {
                // Selecting the device rather than the int keeps element ID 0 from being read as a
                // miss, since FirstOrDefault on ints returns 0 when nothing matches.
                DeviceSaver ds = dev.ElementIDList.Where(f => f == elementID).Select(f=>dev).FirstOrDefault();
                if (ds != null) return true;
            }
            return false;
        }
    }

    [Serializable]
    public class DevicesSaverAdmin : DevicesSaver
    {


        /// <summary>
        /// Admin selection counts every device as checked, whatever the stored list holds.
        /// </summary>
        public override bool isCheckedDevice(int devID)
        {
            return true;
        }

        public override bool isCheckedElement(int devID, int elementID)
        {
            return true;
        }

 
    }
}
