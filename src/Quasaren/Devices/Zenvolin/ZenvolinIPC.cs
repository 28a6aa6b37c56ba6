/*
 * Abstract IPC model that sets its device type to IPC1100 and a fixed display name.
 */
using Quasaren.Common.Enums;
using System;

namespace Quasaren.Devices.Zenvolin
{
    [Serializable]
    public abstract class ZenvolinIPC : ZenvolinVS1CHLite
    {
        public ZenvolinIPC()
            : base()
        {
            Type = DeviceType.IPC1100;
            Name = "ZENVOLIN IPC";
        }
    }
}
