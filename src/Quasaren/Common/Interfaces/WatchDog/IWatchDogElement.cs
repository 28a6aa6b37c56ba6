/*
 * Contract for an element that the watchdog can start and whose status it can read and set.
 */
namespace Quasaren.Common.Interfaces.WatchDog;

public interface IWatchDogElement
{
    Quasaren.Common.Enums.WatchDog.WatchDogStatusElement WatchDogStat { get; set; }

    void WatchDogStart();
}
