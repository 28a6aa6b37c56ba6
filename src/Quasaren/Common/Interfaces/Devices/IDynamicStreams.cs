/*
 * Adds streams by name and removes them by their stream object, with Count and MaxCount beside.
 */
namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDynamicStreams
    {
        int Count { get; }
        int MaxCount { get; }

        bool AddStream(string name);
        void RemoveStream(ICameraStream stream);
    }
}
