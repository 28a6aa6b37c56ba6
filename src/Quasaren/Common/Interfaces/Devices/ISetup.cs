/*
 * Base setup contract whose only member reloads configuration and returns a ReturnCode.
 */
using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ISetup
    {
        ReturnCode ReloadConfiguration();

    }
}
