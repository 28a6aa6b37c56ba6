// A plain stand-in for the TV cameras' search, which runs over the vendor's IP tool SDK (TvSdk, and
// TvSdkx86 for a 32-bit process); the SDK's search calls are not in the tree (see stubs/TvSdk), so it
// finds no device.
using Quasaren.Common.Base.Devices;

namespace Quasaren.Devices.TV
{
    public class _TvSearch : DeviceSearch
    {
        public override string DeviceSeriesInfo => string.Empty;
    }

    public class _TvSearchx86 : _TvSearch
    {
    }
}
