/*
 * Watchdog element with a single StartFormUpdate method.
 */
using Quasaren.Common.Interfaces.WatchDog;

namespace Quasaren.Common.Interfaces.Update
{
    public interface IUpdate_Engine : IWatchDogElement
    {
        void StartFormUpdate();
    }
}
