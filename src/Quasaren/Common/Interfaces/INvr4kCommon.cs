/*
 * Two settable flags, one for dynamic stream-state updates and one for a single update of
 * recordings info.
 */
namespace Quasaren.Common.Interfaces
{
    public interface INvr4kCommon
    {
        bool IsDynamicUpdateStreamStateActive { get; set; }

        bool AllowToUpdateRecordingsInfoOnce { get; set; }
    }
}
