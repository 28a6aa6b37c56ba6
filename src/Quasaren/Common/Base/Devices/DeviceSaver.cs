/*
 * Serializable pair of a device id and a list of integer element ids, both with get and set
 * access. The list starts empty rather than null, so callers can add to it directly, and its
 * setter replaces the whole list.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;

namespace Quasaren.Common.Base.Devices
{
    [Serializable]
    public class DeviceSaver
    {
        private int deviceID;

        public int DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        private List<int> elementIdList = new List<int>();

        public DeviceSaver()
        {
        }
        public DeviceSaver(int devID)
        {
            deviceID = devID;
        }
        public List<int> ElementIDList
        {
            get { return elementIdList; }
            set { elementIdList = value; }
        }
    }

}
