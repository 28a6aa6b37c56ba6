using System;
using Quasaren.Common.Base;

namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Base of the series-level entries (Models_8000: NVIP_5000, NVIP_8000), which stand for any
    /// model of the series rather than one model.
    /// </summary>
    [Serializable]
    public abstract class WelrinixSeriesDevice : WelrinixDevice
    {
        public WelrinixSeriesDevice(QuasarenObject owner, int channels) : base(owner, channels)
        {
        }
    }
}
