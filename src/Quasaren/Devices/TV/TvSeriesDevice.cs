using System;
using Quasaren.Common.Base;

namespace Quasaren.Devices.TV
{
    /// <summary>
    /// Base of the series-level entries (NVIP_3000, NVIP_6000): a TvDevice with two streams and no
    /// owner, which the series classes build with the parameterless constructor.
    /// </summary>
    [Serializable]
    public abstract class TvSeriesDevice : TvDevice
    {
        public TvSeriesDevice()
            : base(null, 2)
        {
        }
    }
}
