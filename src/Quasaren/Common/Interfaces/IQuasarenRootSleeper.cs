/*
 * Exposes only the three user inactivity events, apart from the rest of the root.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IQuasarenRootSleeper
    {
        UserIsSleepingEvent UserIsSleepingEvt { get; }
        UserIsNotSleepingEvent UserIsNotSleepingEvt { get; }
        UserClickedBadButtonEvent UserClickedBadButtonEvt { get; }
    }
}
