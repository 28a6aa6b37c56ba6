/*
 * Motion alarm states with fixed codes 1–4: alarm start, update and end, plus a single pulsed
 * event.
 */
namespace Quasaren.Devices.Welnolio.Events
{
    /// <summary>
    /// VCA motion status.
    /// </summary>
    public enum VCA_Status
    {
        AlarmStarted = 1,
        AlarmUpdate = 2,
        AlarmEnded = 3,
        PulsedEvent = 4,
    }
}
