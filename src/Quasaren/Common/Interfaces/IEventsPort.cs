/*
 * Holds the port number used for device events.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IEventsPort
    {
        int EventPort { get; set; }

    }
}
