/*
 * Fields of one log entry: log type, priority, device type, confirmation, logged-in user, source
 * device and object, note, image path, event subtype and event state. ILogSystem.AddDeviceLog
 * takes such an entry.
 */
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Users;

namespace Quasaren.Common.Interfaces
{
    public interface ILog
    {
        LogType LogType { get; set; }

        Vss.Enums.Priority Priority { get; set; }
        DevTypes DevType { get; set; }
        Confirm Confirm { get; set; }
        ICurrentLogin CurrentLogin { get; set; }
        Devices.IDevice Parent { get; set; }
        IQuasarenObject QuasarenObj { get; set; }
        string Note { get; set; }
        string ImagePath { get; set; }
        int EventSubtype { get; set; }
        Vss.Enums.EventState EventSate { get; set; }
    }
}
