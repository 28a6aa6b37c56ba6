/*
 * Lets an advanced setup view fetch a StreamConfiguration through a single call.
 */
namespace Quasaren.Common.Interfaces.Devices
{
    public interface ICameraAdvancedSetup
    {
        StreamConfiguration GetStreamConfiguration();
    }
}
