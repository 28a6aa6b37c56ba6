/*
 * Read-only capture filter class id as a Guid, plus a friendly name.
 */
using System;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IVideoCaptureDSFilter
    {
        Guid CaptureFilterCLSID { get; }

        string FriendlyName { get; }

    }
}
