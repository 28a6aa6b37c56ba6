/*
 * Abstract IPC4000 model with one digital input and one output, whose default camera has PTZ
 * turned off.
 */
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using System;

namespace Quasaren.Devices.Zenvolin
{
    [Serializable]
    public abstract class ZenvolinIPC4000 : ZenvolinVS1CHLite
    {
        public ZenvolinIPC4000()
            : base()
        {
            Type = DeviceType.IPC4000;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.IPC4000];
            CreateDIO(1, 1);
        }
        /// <summary>
        /// The base camera is changed only when it supports PTZ; any other camera is returned
        /// unchanged.
        /// </summary>
        protected override ICamera CreateDefaultCamera()
        {
            var result = base.CreateDefaultCamera();
            if (result is Quasaren.Common.Interfaces.PTZ.ICameraPTZ)
            {
                ((Quasaren.Common.Interfaces.PTZ.ICameraPTZ)result).EnabledPtz = false;
            }
            return result;
        }

    }
}
