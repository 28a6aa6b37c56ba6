using System;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Base of the thermal models of the first generation (NVIP_T500XH_1P, NVIP_T51_DPT_2).
    /// </summary>
    [Serializable]
    public abstract class WelrinixThermalDevice : WelrinixDevice, IThermalExtras
    {
        public WelrinixThermalDevice(QuasarenObject owner, int channels) : base(owner, channels)
        {
        }
    }
}
