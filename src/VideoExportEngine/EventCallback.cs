/*
 * Carries one event's type, code and text details to an event callback.
 */
using VideoExportEngine.Enums;

namespace VideoExportEngine
{
    public class EventCallback
    {
        public EventType Type { get; set; }
        public EventCode Code { get; set; }
        public string Details { get; set; }
    }
}
