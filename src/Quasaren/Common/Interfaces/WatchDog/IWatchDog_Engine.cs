/*
 * Watchdog engine contract: initialised through IInit, started and stopped with success flags, and
 * holding a settable device container, DevicesIp.
 */
namespace Quasaren.Common.Interfaces.WatchDog;

public interface IWatchDog_Engine : IInit
{
    public Quasaren.Common.Enums.WatchDog.WatchDogStatus WatchDogStatus { get; }
    bool Start();
    bool Stop();
    public Quasaren.Common.Interfaces.Devices.IDevicesContainer DevicesIp { get; set; }
}
