using Quasaren.Vss.Enums;

namespace Quasaren.Common.Enums.LogSystem
{
    /// <summary>
    /// The priority a log row of a type gets when its caller names none of its own. The export's
    /// information rows are Medium, as the record export logs them; its errors High, as the AVI
    /// export logs its failures.
    /// </summary>
    public static class DefaultPriority
    {
        public const Priority defPriorityAVIEXPORT_CAMERA_INFO = Priority.Medium;
        public const Priority defPriorityAVIEXPORT_CAMERA_ERROR = Priority.High;
    }
}
